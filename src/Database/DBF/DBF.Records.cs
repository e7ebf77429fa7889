using System;
using System.IO;

namespace iDBFShow.Database.DBF
{
    partial class DBF
    {
        /// <summary>
        /// Сжатие: помеченные на удаление записи убираются из файла
        /// </summary>
        public void Pack()
        {
            int j = 0;
            for (int i = 0; i < countRows; i++)
            {
                byte[] r = ReadRecord(i);
                if (r[0] == '*') continue;
                if (i != j) WriteRecord(j, r);
                j++;
            }
            Truncate(j);
        }

        /// <summary>
        /// Оставить первые n записей: счётчик в заголовке, 0x1A за последней, длина файла
        /// </summary>
        public void Truncate(int n)
        {
            header.recordsCount = countRows = n;
            fileStreamDB.Seek(4, SeekOrigin.Begin);
            fileStreamDB.Write(BitConverter.GetBytes(n), 0, 4);
            fileStreamDB.Seek(RecordOffset(n), SeekOrigin.Begin);
            fileStreamDB.WriteByte(0x1A);
            fileStreamDB.SetLength(RecordOffset(n) + 1);
            fileStreamDB.Flush();
        }

        /// <summary>
        /// Перемешать записи в файле, step - после каждой записи
        /// </summary>
        public void Mix(Action step)
        {
            Random rnd = new Random();
            for (int i = countRows - 1; i > 0; i--, step())
            {
                int j = rnd.Next(i + 1);
                // обмен в finally: отмена (Thread.Abort) не прерывает его на середине
                try
                {
                }
                finally
                {
                    byte[] r = ReadRecord(i);
                    WriteRecord(i, ReadRecord(j));
                    WriteRecord(j, r);
                }
            }
        }
    }
}
