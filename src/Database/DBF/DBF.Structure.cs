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
            int i = Array.IndexOf(new[] { "CHAR", "NUMERIC", "FLOAT", "DATE", "LOGICAL", "BOOL", "MEMO", "INTEGER", "DOUBLE", "CURRENCY", "DATETIME" }, type);
            return i < 0 ? 'C' : "CNFDLLMIOYT"[i];
        }

        //наименьший и наибольший размер поля, наибольшее число знаков после запятой
        public static int[] Limits(char tip, bool vfp)
        {
            int i = Math.Max("CNFDLMIOBYT".IndexOf(tip), 0);
            int size = new[] { 1, 1, 1, 8, 1, vfp ? 4 : 10, 4, 8, 8, 8, 8 }[i];
            return new[] { size, i == 0 ? 254 : i < 3 ? 20 : size, i == 1 || i == 2 || i == 7 || i == 8 ? 15 : i == 9 ? 4 : 0 };
        }

        /// <summary>
        /// Таблица file вида type с полями fields: в поле i значения поля src[i] этой таблицы (-1 - пусто),
        /// переведённые в новый тип, с признаком удаления и memo. Файл пишется рядом и заменяет прежний
        /// </summary>
        public void Rewrite(string file, TypeDbf type, Column[] fields, int[] src)
        {
            bool vfp = type == TypeDbf.VisualFoxPro, memo = false;
            string tmp = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), Guid.NewGuid().ToString("N") + ".dbf");
            Encoding e = Encoding.GetEncoding(CodePageFromName(OptionsValue.codePageHeaderName, 866));
            MemoryStream ms = new MemoryStream();
            ms.Write(new byte[32], 0, 32);
            int size = 1;
            for (int i = 0; i < fields.Length; i++)
            {
                Column c = fields[i];
                // в dBase нет типов Visual FoxPro: числа - в N, дата-время - в D
                int k = vfp ? -1 : "IBOYT".IndexOf(c.tip);
                if (k >= 0)
                {
                    c.tip = k == 4 ? 'D' : 'N';
                    c.sizeBin = (byte)(k == 4 ? 8 : k == 0 ? 11 : 20);
                    c.zpt = (byte)(k == 0 || k == 4 ? 0 : 4);
                }
                if (c.tip == 'M') c.sizeBin = (byte)(vfp ? 4 : 10);
                memo |= c.tip == 'M';
                byte[] n = e.GetBytes(new string(c.name).TrimEnd('\0'));
                c.name = new char[11];
                c.displacement = size;
                c.pos = 0;
                size += c.sizeBin;
                byte[] b = ToBytes(c);
                Array.Copy(n, b, Math.Min(n.Length, 10));
                ms.Write(b, 0, 32);
            }
            ms.WriteByte(0x0D);
            if (vfp) ms.Write(new byte[263], 0, 263);
            Header h = header;
            h.byte1 = (byte)(vfp ? 0x30 : type == TypeDbf.DbaseIV ? (memo ? 0x8B : 0x04) : memo ? 0x83 : 0x03);
            h.haveIndex = (byte)(vfp && memo ? 2 : 0);
            h.yy = (byte)(DateTime.Now.Year - 1900);
            h.mm = (byte)DateTime.Now.Month;
            h.dd = (byte)DateTime.Now.Day;
            h.recordsCount = countRows;
            h.headerSize = (short)ms.Length;
            h.recordSize = (short)size;
            ms.Position = 0;
            ms.Write(ToBytes(h), 0, 32);
            File.WriteAllBytes(tmp, ms.ToArray());

            DBF d = new DBF();
            d.OpenFile(tmp);
            d.OpenMemo(true);
            d.codePage_ = codePage_;
            d.fileStreamDB.Seek(d.headerSize, SeekOrigin.Begin);
            for (int r = 0; r < countRows; r++)
            {
                byte[] rec = new byte[size];
                rec[0] = IsDeleted(r) ? (byte)'*' : (byte)' ';
                for (int j = 0; j < fields.Length; j++)
                    d.ConvertBytes(j, src[j] < 0 ? "" : GetValue(r, src[j])).CopyTo(rec, d.columns[j].pos);
                d.fileStreamDB.Write(rec, 0, size);
            }
            d.fileStreamDB.WriteByte(0x1A);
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
            if (t == 'I' && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out m)) value = Math.Round(m).ToString(CultureInfo.InvariantCulture);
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
