using System;
using System.IO;
using System.Reflection;
using System.Text;
using iDBFShow;

// формы Mono и статические поля (UndoRedo, txtColumnFormat) не терпят параллельных тестов
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DbfEditor.Tests
{
    /// <summary>
    /// Маленькие таблицы для тестов: пустой DBF пишется байтами, записи - через DBShow
    /// </summary>
    public static class TestTables
    {
        /// <summary>
        /// Every call gets its own folder under the temp directory, so a table and its memo file
        /// never clash with another test's, even though the file is always named t plus the
        /// extension.
        /// </summary>
        public static string NewPath(string ext)
        {
            string dir = Path.Combine(Path.GetTempPath(), "dbftests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "t" + ext);
        }

        /// <summary>
        /// fields: "NAME C 10 0"; rows: значения по полям; codePageByte: байт кодовой страницы (0x26 = 866)
        /// </summary>
        public static string Dbf(bool visualFox, string[] fields, params string[][] rows)
        {
            // Writes a table with the given fields and no records as raw bytes, then fills the
            // rows through DBShow. For the three fields of SortTests the header is 32 + 3·32 + 1 =
            // 129 bytes and a record is 1 + 8 + 8 + 8 = 25 bytes.
            string path = NewPath(".dbf");
            MemoryStream ms = new MemoryStream();
            // The record size starts at 1 for the deletion flag byte. The FoxPro form adds 263
            // zero bytes after the field terminator.
            int headerSize = 32 + 32 * fields.Length + 1 + (visualFox ? 263 : 0), recordSize = 1;
            byte[] h = new byte[32];
            h[0] = visualFox ? (byte)0x30 : (byte)0x03;
            // Bytes 1 to 3 are the header date, and byte 29 is the code page byte.
            h[1] = 124; h[2] = 5; h[3] = 1; h[29] = 0x26;
            ms.Write(h, 0, 32);
            foreach (string f in fields)
            {
                // A field spec splits into name, type letter, length and decimals; only the first
                // letter of the type is used.
                string[] p = f.Split(' ');
                byte[] d = new byte[32];
                Encoding.ASCII.GetBytes(p[0]).CopyTo(d, 0);
                d[11] = (byte)p[1][0];
                // Byte 12 holds the field's offset inside the record, which is the running record
                // size before this field's length is added.
                BitConverter.GetBytes(recordSize).CopyTo(d, 12);
                d[16] = Convert.ToByte(p[2]);
                d[17] = Convert.ToByte(p[3]);
                recordSize += d[16];
                ms.Write(d, 0, 32);
            }
            // 0x0D ends the field list and 0x1A marks the end of the file, since there are no
            // records yet.
            ms.WriteByte(0x0D);
            if (visualFox) ms.Write(new byte[263], 0, 263);
            ms.WriteByte(0x1A);
            byte[] b = ms.ToArray();
            // Header and record sizes are only known after the fields are laid out, so they are
            // patched into bytes 8 and 10 last.
            BitConverter.GetBytes((short)headerSize).CopyTo(b, 8);
            BitConverter.GetBytes((short)recordSize).CopyTo(b, 10);
            File.WriteAllBytes(path, b);
            DBShow db = new DBShow();
            db.LoadFile(path);
            for (int r = 0; r < rows.Length; r++)
            {
                db.AddRow();
                // Each row must be added before its cells are set, and missing trailing values
                // stay empty.
                for (int c = 0; c < rows[r].Length; c++) db.SetValue(r, c, rows[r][c]);
            }
            db.CloseDB();
            return path;
        }

        public static DBShow Open(string path)
        {
            DBShow db = new DBShow();
            db.LoadFile(path);
            return db;
        }

        // окно программы с открытой таблицей
        public static Form1 Form(string path)
        {
            // Menu items are set up before the file is loaded.
            Form1 form = new Form1();
            form.InitMenuItems();
            form.LoadFile(path);
            return form;
        }

        // закрытое поле окна
        public static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
