using System;
using System.IO;
using System.Text;
using System.Globalization;

namespace iDBFShow.Database.DBF
{
    partial class DBF
    {
        //буква типа поля по имени из диалогов и GetColumnType
        public static char TypeChar(string type)
        {
            int i = Array.IndexOf(typeNames, type == "LOGICAL" ? "BOOL" : type);
            return i < 0 ? 'C' : tips[i];
        }

        //наименьший и наибольший размер поля, наибольшее число знаков после запятой
        public static int[] Limits(char tip, bool vfp)
        {
            int i = Math.Max(tips.IndexOf(tip), 0);
            int size = new[] { 1, 1, 1, 8, 1, vfp ? 4 : 10, 4, 8, 8, 8, 8 }[i];
            return new[] { size, i == 0 ? 254 : i < 3 ? 20 : size, i == 1 || i == 2 || i == 7 || i == 8 ? 15 : i == 9 ? 4 : 0 };
        }

        /// <summary>
        /// Таблица file вида type с полями fields: в поле i значения поля src[i] этой таблицы (-1 - пусто),
        /// переведённые в новый тип, с признаком удаления и memo. Файл пишется рядом и заменяет прежний
        /// </summary>
        public void Rewrite(string file, TypeDbf type, Column[] fields, int[] src)
        {
            string tmp = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), Guid.NewGuid().ToString("N") + ".dbf");
            Create(tmp, type, codePage_, Array.ConvertAll(fields, c => new string(c.name).TrimEnd('\0')), Array.ConvertAll(fields, c => c.tip),
                Array.ConvertAll(fields, c => (int)c.sizeBin), Array.ConvertAll(fields, c => (int)c.zpt));
            DBF d = new DBF();
            d.OpenFile(tmp);
            d.OpenMemo(true);
            d.codePage_ = codePage_;
            d.fileStreamDB.Seek(d.headerSize, SeekOrigin.Begin);
            for (int r = 0; r < countRows; r++)
            {
                byte[] rec = new byte[d.recordSize];
                rec[0] = IsDeleted(r) ? (byte)'*' : (byte)' ';
                for (int j = 0; j < fields.Length; j++)
                    d.ConvertBytes(j, src[j] < 0 ? "" : GetValue(r, src[j])).CopyTo(rec, d.columns[j].pos);
                d.fileStreamDB.Write(rec, 0, rec.Length);
            }
            d.Truncate(countRows);
            d.Close();

            bool self = string.Compare(Path.GetFullPath(file), Path.GetFullPath(fileName), true) == 0;
            if (self) Close();
            foreach (string x in new[] { "fpt", "dbt" })
            {
                if (File.Exists(Path.ChangeExtension(file, x))) File.Delete(Path.ChangeExtension(file, x));
                if (File.Exists(Path.ChangeExtension(tmp, x))) File.Move(Path.ChangeExtension(tmp, x), Path.ChangeExtension(file, x));
            }
            File.Delete(file);
            File.Move(tmp, file);
            if (self) OpenFile(file);
        }

        //байты значения для поля; что не переводится в тип поля - пустое
        byte[] ConvertBytes(int column, string value)
        {
            char t = columns[column].tip;
            decimal m;
            if (t == 'D' && value.Length > 10) value = value.Substring(0, 10);
            if (t == 'I' && TryNumber(value, out m)) value = Math.Round(m).ToString(CultureInfo.InvariantCulture);
            try
            {
                return FieldBytes(column, value);
            }
            catch (FormatException)
            {
                return FieldBytes(column, "");
            }
        }
    }
}
