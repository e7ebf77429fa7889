using System.IO;

namespace XLSExportDemo
{
    // TODO(issue 8)
    public class ExcelWriter
    {
        public ExcelWriter(Stream stream, int codePage)
        {
        }

        public void BeginWrite()
        {
        }

        public void WriteCell(int row, int col, string value)
        {
        }

        public void EndWrite()
        {
        }
    }
}
