/*
 * Writes a new table file that has field descriptors but no records. It builds the header and one
 * 32-byte descriptor per field, then writes the 0x0D terminator, the Visual FoxPro padding where
 * needed, and 0x1A. Before writing, it deletes any .dbt or .fpt file with the same name, so
 * OpenMemo later finds no stale memo file.
 */
using System;
using System.IO;
using System.Text;

namespace iDBFShow.Database.DBF
{
    partial class DBF
    {
        /// <summary>
        /// Новый пустой DBF с полями names (типы tips, размеры sizes, знаки после запятой zpts);
        /// в dBase нет типов Visual FoxPro: числа пишутся в N, дата-время - в D
        /// </summary>
        public static void Create(string fileName, TypeDbf type, int codePage, string[] names, char[] tips, int[] sizes, int[] zpts)
        {
            bool fox = type == TypeDbf.VisualFoxPro, memo = Array.IndexOf(tips, 'M') >= 0;
            Header h = new Header();
            // These first-byte values match the GetVersion labels: Visual FoxPro, or dBase IV or
            // dBase III, each with or without memo depending on whether any type is M.
            h.byte1 = fox ? (byte)0x30 : type == TypeDbf.DbaseIV ? (memo ? (byte)0x8B : (byte)0x04) : memo ? (byte)0x83 : (byte)0x03;
            h.haveIndex = (byte)(fox && memo ? 2 : 0);
            h.yy = (byte)(DateTime.Now.Year - 1900);
            h.mm = (byte)DateTime.Now.Month;
            h.dd = (byte)DateTime.Now.Day;
            h.headerSize = (short)HeaderSize(names.Length, fox);
            h.codePage = (byte)CodePageLookup(codePage, false);
            MemoryStream ms = new MemoryStream();
            // Offsets start at 1 because byte 0 of each record is the delete flag. For example,
            // fields C(10) and N(5) get offsets 1 and 11, and recordSize becomes 16.
            int pos = 1;
            for (int i = 0; i < names.Length; i++)
            {
                // Outside Visual FoxPro, I, B, O and Y are stored as N, and T as D. The caller's
                // tips, sizes and zpts arrays are changed in place, so afterwards they hold what
                // was actually written.
                int k = fox ? -1 : "IBOYT".IndexOf(tips[i]);
                if (k >= 0)
                {
                    tips[i] = k == 4 ? 'D' : 'N';
                    sizes[i] = k == 4 ? 8 : k == 0 ? 11 : 20;
                    zpts[i] = k == 0 || k == 4 ? 0 : 4;
                }
                // A Visual FoxPro memo field holds a 4-byte binary block number; a dBase memo
                // field holds the block number as 10 characters of text.
                if (tips[i] == 'M') sizes[i] = fox ? 4 : 10;
                byte[] f = NameBytes(names[i]);
                f[11] = (byte)tips[i];
                BitConverter.GetBytes(pos).CopyTo(f, 12);
                f[16] = (byte)sizes[i];
                f[17] = (byte)zpts[i];
                pos += sizes[i];
                ms.Write(f, 0, 32);
            }
            h.recordSize = (short)pos;
            ms.WriteByte(0x0D);
            if (fox) ms.Write(new byte[263], 0, 263);
            ms.WriteByte(0x1A);
            // прежний memo-файл с тем же именем не нужен
            File.Delete(Path.ChangeExtension(fileName, "dbt"));
            File.Delete(Path.ChangeExtension(fileName, "fpt"));
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                fs.Write(ToBytes(h), 0, 32);
                ms.WriteTo(fs);
            }
        }
    }
}
