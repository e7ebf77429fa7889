/*
 * Wraps the open table, whether DBF, TXT/CSV or MEM, behind one set of calls used by the other
 * DBShow parts. LoadFile picks the reader by file extension and opens it, and only then replaces
 * db, FileType and currentFileName. Every row argument is a visible row, and GetRecordNumber maps
 * it to a file record through filteredRecords. count_modify_record_now is a progress counter that
 * the other partial files advance while they loop over rows.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using iDBFShow.Database;
using iDBFShow.Database.DBF;
using iDBFShow.Database.TXT;
using iDBFShow.Database.MEM;

namespace iDBFShow
{
    /// <summary>
    /// Работа с открытой таблицей независимо от её формата.
    /// Номер строки - строка на экране, через filteredRecords он переводится в номер записи в файле
    /// </summary>
    public partial class DBShow
    {
        internal DB db = null;
        public string currentFileName = "";
        public FileType FileType = FileType.NONE;
        //NONE - спросить пользователя, есть ли в первой строке TXT названия колонок
        public static TXT_COLUMN_FORMAT txtColumnFormat = TXT_COLUMN_FORMAT.NONE;
        public int count_modify_record_now = 0; // сколько записей обработано фоновой задачей
        public ListView.CheckedListViewItemCollection collectionColumnsForModify;
        public string[] appendFiles;
        public MathematicsOperation mathematicsOperation;
        //null - все записи по порядку, иначе номера показанных записей
        public List<int> filteredRecords = null;

        /// <summary>
        /// Открытие таблицы по расширению: .txt, .csv, .mem, остальное - DBF
        /// </summary>
        public void LoadFile(string fileName)
        {
            // Closes the previously open table before a new one is opened.
            CloseDB();
            string ext = Path.GetExtension(fileName).ToLower();
            DB d;
            // The extension is lowercased first, so "DATA.CSV" becomes ".csv" and maps to CSV; any
            // other extension, including none, is treated as DBF.
            FileType t = ext == ".txt" ? FileType.TXT : ext == ".csv" ? FileType.CSV : ext == ".mem" ? FileType.MEM : FileType.DBF;
            if (t == FileType.TXT || t == FileType.CSV)
            {
                TXT txt = new TXT();
                // CSV differs from TXT only by the ';' separator; TXT keeps the reader's default
                // separator.
                if (t == FileType.CSV) txt.Separator = ';';
                txt.ColumnFormat = txtColumnFormat;
                // The static txtColumnFormat fixes the header choice for every load; only NONE
                // makes each load ask with a Yes/No dialog.
                if (txtColumnFormat == TXT_COLUMN_FORMAT.NONE)
                    txt.ColumnFormat = MessageBox.Show("Первая строка файла содержит названия колонок?", Path.GetFileName(fileName),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? TXT_COLUMN_FORMAT.FirstRowIsHeader : TXT_COLUMN_FORMAT.NoHeader;
                d = txt;
            }
            else if (t == FileType.MEM) d = new MEM();
            else d = new DBF();
            // If OpenFile throws, the new reader is closed and the exception is rethrown, so db,
            // FileType and currentFileName are not assigned.
            try
            {
                d.OpenFile(fileName);
            }
            catch (Exception)
            {
                d.Close();
                throw;
            }
            db = d;
            FileType = t;
            currentFileName = fileName;
            // The filter is reset because the old table's record numbers mean nothing for the new
            // file.
            filteredRecords = null;
        }

        public int GetRecordNumber(int row)
        {
            // With filteredRecords [4, 9, 12], row 1 maps to record 9; without a filter, row and
            // record are the same.
            return filteredRecords == null ? row : filteredRecords[row];
        }

        public int GetCountColumns { get { return db.countColumns; } }
        public int CodePageID { get { return db.codePage_; } }

        public string GetColumnType(int column) { return db.GetColumnType(column); }
        public string GetColumnName(int column) { return db.GetColumnName(column); }
        public int GetColumnSize(int column) { return db.GetColumnSize(column); }
        public int GetColumnZpt(int column) { return db.GetColumnZpt(column); }
        /// <summary>
        /// Names are uppercased before the lookup, so "name" and "NAME" find the same column.
        /// </summary>
        public int GetColumnIndexByName(string name) { return db.GetColumnIndexByName(name.ToUpper()); }
        public int FindColumnPosByName(string name) { return GetColumnIndexByName(name); }
        public string GetValue(int row, int column) { return db.GetValue(GetRecordNumber(row), column); }
        public bool IsDeleted(int row) { return db.IsDeleted(GetRecordNumber(row)); }
        public string GetDBFileName() { return currentFileName; }
        public FileAccessMode GetFileAccesMode() { return db.GetFileAccessMode(); }
        public string GetVersion() { return db.GetVersion(); }
        public string GetSupportedMenu() { return db.GetSupportMenu(); }
        public Header GetHeader() { return ((DBF)db).header; }
        public void SaveHeader(Header header) { ((DBF)db).SaveHeader(header); }

        public int GetCurrentCountRows()
        {
            // This is the number of visible rows, which the loops in the other parts use as their
            // bound.
            return filteredRecords == null ? db.countRows : filteredRecords.Count;
        }

        //кодовая страница текстом "866 - Russian OEM"
        public string GetCodePage()
        {
            int cp = db.codePage_;
            // 866 and 1251 get fixed names; any other code page uses the .NET encoding name, so
            // Encoding.GetEncoding throws for a number it does not know.
            return cp + " - " + (cp == 866 ? "Russian OEM" : cp == 1251 ? "Russian Windows" : Encoding.GetEncoding(cp).EncodingName);
        }

        //запись байта кодовой страницы в заголовок и показ текста в ней
        public void SetCodePage(int codePageByte, int codePage)
        {
            db.SetCodePage(codePageByte, codePage);
        }

        //показ текста в другой кодовой странице без записи в файл
        public void ShowCodePage(int codePage)
        {
            // Only the in-memory code page changes, so the following reads decode the same bytes
            // differently.
            db.codePage_ = codePage;
        }

        /// <summary>
        /// Запись значения в файл; FormatException, если значение не подходит полю
        /// </summary>
        public void SetValue(int row, int column, string value)
        {
            // The column's current type is passed so that db can format the value for that field.
            db.SetValue(GetRecordNumber(row), column, value, db.GetColumnType(column));
        }

        public void DeleteRow(int row, bool undelete)
        {
            db.DeleteRow(GetRecordNumber(row), undelete);
        }

        public void AddRow()
        {
            db.AddRow();
            // The new record is the last in the file, index countRows - 1, and is added to an
            // active filter so that it stays visible.
            if (filteredRecords != null) filteredRecords.Add(db.countRows - 1);
        }

        public void CloseDB()
        {
            // db keeps referencing the closed table after this call.
            if (db != null) db.Close();
        }
    }
}
