using System.IO;
using System.Text;

namespace XLSExportDemo
{
    /// <summary>
    /// Книга XLS из одного листа: BOF (версия 0: простые записи ячеек, не BIFF5), кодовая страница, ячейки-строки LABEL, EOF
    /// </summary>
    public class ExcelWriter
    {
        private BinaryWriter writer;
        private Encoding encoding;

        public ExcelWriter(Stream stream, int codePage)
        {
            writer = new BinaryWriter(stream);
            encoding = Encoding.GetEncoding(codePage);
        }

        // запись BIFF: номер, длина, числа data, затем байты text
        private void WriteRecord(int id, byte[] text, params ushort[] data)
        {
            writer.Write((ushort)id);
            writer.Write((ushort)(data.Length * 2 + text.Length));
            foreach (ushort u in data) writer.Write(u);
            writer.Write(text);
        }

        public void BeginWrite()
        {
            WriteRecord(0x0809, new byte[0], 0, 0x0010, 0, 0);
            WriteRecord(0x0042, new byte[0], (ushort)encoding.CodePage);
        }

        public void WriteCell(int row, int col, string value)
        {
            byte[] b = encoding.GetBytes(value);
            WriteRecord(0x0204, b, (ushort)row, (ushort)col, 0, (ushort)b.Length);
        }

        public void EndWrite()
        {
            WriteRecord(0x000A, new byte[0]);
            writer.Flush();
        }
    }
}
