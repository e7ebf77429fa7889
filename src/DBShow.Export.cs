/*
 * Writes records to several formats and copies records between tables. ExportRows picks record
 * indices from ExportOptions, and ExportLines lazily turns them into arrays of cell texts, headed
 * by column names when requested. The text, HTML, XLS and XLSX writers consume those arrays, and
 * ExportSQL walks ExportRows itself so it can format each value by type. CopyRows moves records by
 * column name and serves AppendFiles, ExportDbf after it creates a new DBF, and ExportDbfLike when
 * splitting a file. Every written record advances count_modify_record_now.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using iDBFShow.Database.DBF;
using iDBFShow.Helper;
using MiniExcelLibs;
using XLSExportDemo;

namespace iDBFShow
{
    public partial class DBShow
    {
        /// <summary>
        /// Строки rows таблицы src добавляются в конец dst, значения по именам полей
        /// </summary>
        public void CopyRows(DBShow src, DBShow dst, IEnumerable<int> rows)
        {
            // map[j] is the source column with the same name as destination column j. A negative
            // index means the source lacks that column, and it is not written.
            int[] map = new int[dst.GetCountColumns];
            for (int j = 0; j < map.Length; j++) map[j] = src.GetColumnIndexByName(dst.GetColumnName(j));
            foreach (int i in rows)
            {
                // The appended record is always the last one, so its shown index is the row count
                // minus one.
                dst.AddRow();
                int row = dst.GetCurrentCountRows() - 1;
                try
                {
                    for (int j = 0; j < map.Length; j++)
                        if (map[j] >= 0) dst.SetValue(row, j, src.GetValue(i, map[j]));
                }
                catch (FormatException)
                {
                    // Rows copied before the failing one stay in dst, and the exception is
                    // rethrown to the caller.
                    dst.Truncate(dst.GetRecordNumber(row)); // недописанная запись не остаётся
                    throw;
                }
                // The deletion mark is copied after the values are written.
                if (src.IsDeleted(i)) dst.DeleteRow(row, false);
                count_modify_record_now++;
            }
        }

        /// <summary>
        /// Записи файлов appendFiles добавляются в эту таблицу, при toOthers - показанные записи этой таблицы в них
        /// </summary>
        public void AppendFiles(bool toOthers)
        {
            foreach (string file in appendFiles)
            {
                DBShow other = new DBShow();
                other.LoadFile(file);
                try
                {
                    // With toOthers, each listed file receives all shown rows of this table;
                    // otherwise all rows of each file are appended here. The other table is closed
                    // even when copying fails, but records already added remain.
                    if (toOthers) CopyRows(this, other, Enumerable.Range(0, GetCurrentCountRows()));
                    else CopyRows(other, this, Enumerable.Range(0, other.GetCurrentCountRows()));
                }
                finally
                {
                    other.CloseDB();
                }
            }
        }

        //строки экспорта: диапазон start..end (с 1), без удалённых при skipDeleted
        public List<int> ExportRows()
        {
            List<int> rows = new List<int>();
            if (ExportOptions.onlyHeader) return rows;
            // start and end are one-based and inclusive: start 1 and end 3 give indices 0, 1 and
            // 2.
            for (int i = ExportOptions.start - 1; i < ExportOptions.end; i++)
                if (!ExportOptions.skipDeleted || !IsDeleted(i)) rows.Add(i);
            return rows;
        }

        //строки таблицы экспорта: названия колонок (если нужны), затем значения
        IEnumerable<string[]> ExportLines()
        {
            // Nothing is read until a writer enumerates, and the counter rises as each data line
            // is taken. The header is also produced for onlyHeader, where ExportRows returns no
            // rows.
            int[] cols = ExportOptions.columnsList;
            if (ExportOptions.firstLineColumnsName || ExportOptions.onlyHeader) yield return Array.ConvertAll(cols, GetColumnName);
            foreach (int i in ExportRows())
            {
                count_modify_record_now++;
                yield return Array.ConvertAll(cols, c => GetValue(i, c));
            }
        }

        /// <summary>
        /// Текст с разделителем separator в кодировке codePage
        /// </summary>
        public void ExportText()
        {
            // Values are joined with the separator character as they are, one line per record, and
            // any existing file is replaced.
            using (StreamWriter w = new StreamWriter(ExportOptions.FileName, false, Encoding.GetEncoding(ExportOptions.codePage)))
                foreach (string[] line in ExportLines()) w.WriteLine(string.Join(ExportOptions.separator.ToString(), line));
        }

        //текст для HTML: спецсимволы заменяются, остальное как есть в кодировке файла
        static string Html(string value)
        {
            // & is replaced first so the ampersands of the entities added next are not escaped a
            // second time.
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public void ExportHTML()
        {
            // The same encoding writes the bytes and names the meta charset, so a browser decodes
            // the page as it was written.
            Encoding e = Encoding.GetEncoding(ExportOptions.codePage);
            using (StreamWriter w = new StreamWriter(ExportOptions.FileName, false, e))
            {
                w.WriteLine("<html><head><meta charset=\"" + e.WebName + "\"><title>" + Html(Path.GetFileName(currentFileName)) +
                    "</title></head><body><table border=\"1\">");
                foreach (string[] line in ExportLines())
                    w.WriteLine("<tr><td>" + string.Join("</td><td>", Array.ConvertAll(line, Html)) + "</td></tr>");
                w.WriteLine("</table></body></html>");
            }
        }

        static string SqlType(string type, int size, int zpt)
        {
            // NUMERIC and FLOAT keep width and decimals, so size 10 with zpt 2 gives
            // NUMERIC(10,2). Any unlisted type becomes VARCHAR of the field size.
            switch (type)
            {
                case "NUMERIC":
                case "FLOAT": return "NUMERIC(" + size + "," + zpt + ")";
                case "INTEGER": return "INTEGER";
                case "DOUBLE":
                case "CURRENCY": return "FLOAT";
                case "DATE": return "DATE";
                case "DATETIME": return "TIMESTAMP";
                case "MEMO": return "TEXT";
            }
            return "VARCHAR(" + size + ")";
        }

        //числа без кавычек, даты в виде гггг-мм-дд, текст в кавычках (кавычки удваиваются)
        static string SqlValue(string type, string value)
        {
            bool date = type == "DATE" || type == "DATETIME";
            // Blank numbers and dates become NULL; blank text stays an empty quoted string.
            if (value.Trim() == "" && (date || Design.IsNumeric(type))) return "NULL";
            if (Design.IsNumeric(type)) return value.Trim();
            // A date shown as dd.MM.yyyy is rearranged to yyyy-MM-dd, and anything after the tenth
            // character, such as a time, is appended unchanged. Shorter values are quoted as they
            // are.
            if (date && value.Length >= 10) value = value.Substring(6, 4) + "-" + value.Substring(3, 2) + "-" + value.Substring(0, 2) + value.Substring(10);
            // Doubling quotes keeps the literal intact: it's becomes 'it''s'.
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// CREATE TABLE и по INSERT на запись; таблица названа по файлу
        /// </summary>
        public void ExportSQL()
        {
            // columnsType and columnsSize are parallel to columnsList, with index j for each
            // exported column; the decimal count comes from the table itself.
            int[] cols = ExportOptions.columnsList;
            string table = Path.GetFileNameWithoutExtension(currentFileName);
            string[] defs = new string[cols.Length];
            for (int j = 0; j < cols.Length; j++)
                defs[j] = GetColumnName(cols[j]) + " " + SqlType(ExportOptions.columnsType[j], ExportOptions.columnsSize[j], GetColumnZpt(cols[j]));
            // The INSERT prefix is built once and reused for every record.
            string insert = "INSERT INTO " + table + " (" + string.Join(", ", Array.ConvertAll(cols, GetColumnName)) + ") VALUES (";
            using (StreamWriter w = new StreamWriter(ExportOptions.FileName, false, Encoding.GetEncoding(ExportOptions.codePage)))
            {
                w.WriteLine("CREATE TABLE " + table + " (" + string.Join(", ", defs) + ");");
                foreach (int i in ExportRows())
                {
                    string[] values = new string[cols.Length];
                    for (int j = 0; j < cols.Length; j++) values[j] = SqlValue(ExportOptions.columnsType[j], GetValue(i, cols[j]));
                    w.WriteLine(insert + string.Join(", ", values) + ");");
                    count_modify_record_now++;
                }
            }
        }

        public void ExportXLS()
        {
            using (FileStream fs = new FileStream(ExportOptions.FileName, FileMode.Create))
            {
                // Cells are written between BeginWrite and EndWrite with zero-based row and column
                // numbers, and the header line, when present, takes row 0.
                ExcelWriter excel = new ExcelWriter(fs, CodePageID);
                excel.BeginWrite();
                int row = 0;
                foreach (string[] line in ExportLines())
                {
                    for (int j = 0; j < line.Length; j++) excel.WriteCell(row, j, line[j]);
                    row++;
                }
                excel.EndWrite();
            }
        }

        public void ExportXLSX()
        {
            // Each line becomes a dictionary keyed "0", "1" and so on in column order. The false
            // argument keeps these keys from being written as a header, because the column names
            // already come from ExportLines.
            MiniExcel.SaveAs(ExportOptions.FileName, ExportLines().Select(line =>
            {
                Dictionary<string, object> cells = new Dictionary<string, object>();
                for (int j = 0; j < line.Length; j++) cells.Add(j.ToString(), line[j]);
                return cells;
            }), false, overwriteFile: true);
        }

        /// <summary>
        /// Новый DBF типа type с колонками cols (типы tips, размеры sizes) и строками rows
        /// </summary>
        public void ExportDbf(string fileName, TypeDbf type, int[] cols, char[] tips, int[] sizes, IEnumerable<int> rows)
        {
            // The file is created with the names and decimal counts of the chosen source columns,
            // then opened as a table so CopyRows can fill it by name. It is closed even if copying
            // fails.
            DBF.Create(fileName, type, CodePageID, Array.ConvertAll(cols, GetColumnName), tips, sizes, Array.ConvertAll(cols, GetColumnZpt));
            DBShow dst = new DBShow();
            dst.LoadFile(fileName);
            try
            {
                CopyRows(this, dst, rows);
            }
            finally
            {
                dst.CloseDB();
            }
        }

        /// <summary>
        /// typeDBF is parsed as a TypeDbf name ignoring case; a text that is no such name makes
        /// Enum.Parse throw before any file is created.
        /// </summary>
        public void ExportDBF()
        {
            // неизвестный тип становится символьным
            ExportDbf(ExportOptions.FileName, (TypeDbf)Enum.Parse(typeof(TypeDbf), ExportOptions.typeDBF, true), ExportOptions.columnsList,
                Array.ConvertAll(ExportOptions.columnsType, DBF.TypeChar), ExportOptions.columnsSize, ExportRows());
        }

        /// <summary>
        /// Новый DBF той же структуры со строками rows (разбиение файла)
        /// </summary>
        public void ExportDbfLike(string fileName, IEnumerable<int> rows)
        {
            // The open table must be a DBF. Every column is exported with its own type, size and
            // decimals in the same order, so only the set of records differs.
            DBF d = (DBF)db;
            int[] cols = Enumerable.Range(0, GetCountColumns).ToArray();
            ExportDbf(fileName, d.typeDbf, cols, Array.ConvertAll(d.columns, c => c.tip), Array.ConvertAll(cols, GetColumnSize), rows);
        }

        //строки по значениям колонки column без учёта регистра, в порядке появления
        public Dictionary<string, List<int>> GroupRows(int column)
        {
            Dictionary<string, List<int>> groups = new Dictionary<string, List<int>>();
            for (int i = 0; i < GetCurrentCountRows(); i++)
            {
                // Keys are upper-cased, so "abc" and "ABC" share a group; each list holds row
                // indices in ascending order.
                string key = GetValue(i, column).ToUpper();
                if (!groups.ContainsKey(key)) groups.Add(key, new List<int>());
                groups[key].Add(i);
            }
            return groups;
        }
    }
}
