using System.IO;
using System.Text;

namespace XLSExportDemo
{
    /// <summary>
    /// Книга XLS (BIFF5) из одного листа: BOF, кодовая страница, ячейки-строки LABEL, EOF
    /// </summary>
    public class ExcelWriter
    {
        private BinaryWriter writer;
        private Encoding encoding;
        private int codePage;

        public ExcelWriter(Stream stream, int codePage)
        {
            writer = new BinaryWriter(stream);
            encoding = Encoding.GetEncoding(codePage);
            this.codePage = codePage;
        }

        // запись BIFF: номер, длина, данные
        private void WriteRecord(int id, params ushort[] data)
        {
            writer.Write((ushort)id);
            writer.Write((ushort)(data.Length * 2));
            foreach (ushort u in data) writer.Write(u);
        }

        public void BeginWrite()
        {
            WriteRecord(0x0809, 0x0500, 0x0010, 0, 0);
            WriteRecord(0x0042, (ushort)codePage);
        }

        public void WriteCell(int row, int col, string value)
        {
            byte[] b = encoding.GetBytes(value);
            writer.Write((ushort)0x0204);
            writer.Write((ushort)(8 + b.Length));
            writer.Write((ushort)row);
            writer.Write((ushort)col);
            writer.Write((ushort)0);
            writer.Write((ushort)b.Length);
            writer.Write(b);
        }

        public void EndWrite()
        {
            WriteRecord(0x000A);
            writer.Flush();
        }
    }
}
