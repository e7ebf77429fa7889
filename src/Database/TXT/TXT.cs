/*
 * Shows a delimited text file as a table without loading it: a side file in TEMP holds one 8-byte
 * start offset per row, and values are read by seeking between consecutive offsets. OpenFile picks
 * the decoder from codepage, ReadFile takes column names from the first line, and
 * FindAllNewRowsSeparator builds the offset index. GetValue, SetValue and DeleteRow find row
 * bounds through RowOffset; the edits rewrite the file tail and rebuild the index. ColumnFormat
 * and Separator need to be set before OpenFile, because both ReadFile and the index build read
 * them.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace iDBFShow.Database.TXT
{
    class TXT : DB
    {
        public bool cheeter = false;

        StreamReader reader = null;

        byte[] tmp_buf = null;
        /// <summary>
        /// Tab by default; set through Separator before the file is opened.
        /// </summary>
        private char separator = '\u0009';   //TAB
        string[] tmp_lines = null;
        string tmp_line = null;
        StreamWriter debugFs = null;
        /// <summary>
        /// Column names from ReadFile; with ColumnFormat NONE every entry stays null.
        /// </summary>
        string[] columns = null;
        private TXT_COLUMN_FORMAT columnFormat = TXT_COLUMN_FORMAT.NONE;
        public delegate void ReadingFile();
        public event ReadingFile onReadingFile;
        /// <summary>
        /// Chooses only the reader used for the column line and the row scan; GetValue and SetValue
        /// decode with codePage_.
        /// </summary>
        public TXT_CODEPAGE codepage = TXT_CODEPAGE.Win1251;

        /// <summary>
        /// Row-offset index, created or truncated at the same TEMP path when the object is
        /// constructed.
        /// </summary>
        FileStream tmpfile = new FileStream(System.Environment.GetEnvironmentVariable("TEMP") + "\\dbfShowtxt.tmp", System.IO.FileMode.Create);
        private byte[] buf = new byte[7];

        /// <summary>
        /// Reads the offset stored for row index at byte 8*index of the index file; an index whose
        /// entry starts past the end of the index returns 0.
        /// </summary>
        public long RowOffset(int index)
        {
            if (8 * index > tmpfile.Length) { return 0; }
            tmpfile.Seek(8 * index, SeekOrigin.Begin);
            tmpfile.Read(buf, 0, 7);
            return BitConverter.ToUInt32(buf, 0);
        }
        public override string GetSupportMenu()
        {
            return GetSupportMenuStandart() + "comparestruct;structfile;fill;modify;crypt;codepage;encoding;export";
        }

        /// <summary>
        /// Read in ReadFile and in the index scan, so changes take effect only when the file is
        /// next read.
        /// </summary>
        public TXT_COLUMN_FORMAT ColumnFormat { get { return this.columnFormat; } set { this.columnFormat = value; } }
        public char Separator { get { return this.separator; } set { this.separator = value; } }

        public override void OpenFile(string FileName)
        {
            InitFile(FileName);

            //выяснить кодировку файла, по-умолчанию 1251
            if (codepage == TXT_CODEPAGE.UTF8)
                reader = new StreamReader(fileStreamDB, System.Text.Encoding.UTF8);
            else if (codepage == TXT_CODEPAGE.KOI8)
                reader = new StreamReader(fileStreamDB, Encoding.GetEncoding(20866));
            else
                reader = new StreamReader(fileStreamDB, Encoding.GetEncoding(1251));
            // ReadLine in ReadFile buffers ahead, which is why the scan that follows reseeks the
            // stream and discards the reader's buffer.
            ReadFile();
        }

        public void ReadFile()
        {
            string[] firstRow;
            string tmpRow = reader.ReadLine() ?? ""; //пустой файл - одна пустая колонка
            firstRow = tmpRow.Split(separator);
            // The column count comes from the first line only; in a later row with fewer fields,
            // GetValue returns "ERR" for the missing ones.
            countColumns = firstRow.Length;
            columns = new string[firstRow.Length];
            for (int j = 0; j <= firstRow.Length - 1; j++)
            {
                if (columnFormat == TXT_COLUMN_FORMAT.NoHeader)
                {
                    // Without a header line, columns are named N0, N1, N2 and so on.
                    columns[j] = "N" + Convert.ToString(j);
                }
                else if (columnFormat == TXT_COLUMN_FORMAT.FirstRowIsHeader)
                {
                    columns[j] = firstRow[j];
                }
            }
            FindAllNewRowsSeparator();
        }

        /// <summary>
        /// Scans the whole file character by character and writes the offset after each line feed
        /// that lies outside double quotes. This lets quoted fields hold line breaks. A last line
        /// without a line feed ends at the end of the file.
        /// </summary>
        public void FindAllNewRowsSeparator()
        {
            bool doublequotes = false;
            int offsetCount = 0;
            // Without a header row, offset 0 goes first, so row 0 is the first line; with a
            // header, the first entry is the offset after the header's line feed.
            if (columnFormat != TXT_COLUMN_FORMAT.FirstRowIsHeader)
            {
                buf = BitConverter.GetBytes((long)0);
                tmpfile.Write(buf, 0, 8);
                offsetCount++;
            }
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            reader.DiscardBufferedData();
            int rw = 0;

            while (fileStreamDB.Position < fileStreamDB.Length)
            {
                if (fileStreamDB.ReadByte() == 10 || fileStreamDB.ReadByte() == 13)
                {
                    rw++; //с первым переходом строки
                    if (fileStreamDB.ReadByte() == 10 || fileStreamDB.ReadByte() == 13) rw++;	//если есть еще
                    break;
                }
            }

            // Rewinds the stream and drops the reader's buffer so the character scan starts at
            // byte 0.
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            reader.DiscardBufferedData();
            long prevRow = 0;
            int q = 10;
            char[] one = new char[1];
            while (reader.EndOfStream == false)
            {
                // prevRow counts bytes: each character adds its length in the reader's encoding
                // (a surrogate pair is 4 bytes in UTF-8, 2 for each half), a BOM included.
                q = reader.Read();
                one[0] = (char)q;
                // E.g. "é" adds 2 under UTF-8 but 1 under code page 1251, so prevRow stays a byte
                // offset into the file.
                prevRow += char.IsSurrogate(one[0]) ? 2 : reader.CurrentEncoding.GetByteCount(one);
                // Each double quote flips the state, so a doubled "" inside a quoted field leaves
                // it unchanged.
                if (q == 34 && doublequotes == false) doublequotes = true;
                else if (q == 34 & doublequotes == true) doublequotes = false;
                // Only line feeds end rows; in CRLF text the CR stays inside the preceding row's
                // bytes.
                if (q == 10)
                {
                    if (doublequotes == false)
                    {
                        buf = BitConverter.GetBytes(prevRow);
                        tmpfile.Write(buf, 0, 8);
                        offsetCount++;
                    }
                }
            }
            // For "a\nb" without a header the entries are 0, 2 and 3, giving countRows 2; "h\na\n"
            // with a header gives 2 and 4, i.e. one row.
            if (q != 10 || offsetCount == 0) //последняя строка без перевода строки - тоже запись; у пустого файла - конец строки заголовка
            {
                buf = BitConverter.GetBytes(prevRow);
                tmpfile.Write(buf, 0, 8);
                offsetCount++;
            }
            // Above 30,000,000 rows the grid is limited to 30,000,000 while countRowsLow keeps the
            // real count.
            if (offsetCount > 30000000)
            {
                System.Windows.Forms.MessageBox.Show("В файле обнаружено " + offsetCount + " что слишком много. Будет отображено всего 30 000 000 записей.\nВсе манипулции проводимые с файлом (в т.ч. и экспорт) производятся над всеми записями в файле, а не только над теми что на экране");
                countRowsLow = offsetCount - 1;
                countRows = 30000000;
            }
            else countRows = offsetCount - 1;
        }

        /// <summary>
        /// Builds the index from ReadLine lengths in characters plus the line-break width br taken
        /// from the first break, which matches byte offsets only for one-byte characters and
        /// uniform line endings.
        /// </summary>
        public void FindAllNewRowsSeparatorOld()
        {
            int offsetCount = 0;
            if (columnFormat != TXT_COLUMN_FORMAT.FirstRowIsHeader)
            {
                buf = BitConverter.GetBytes((long)0);
                tmpfile.Write(buf, 0, 8);
                offsetCount++;
            }
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            reader.DiscardBufferedData();
            int br = 0;

            while (fileStreamDB.Position < fileStreamDB.Length)
            {
                if (fileStreamDB.ReadByte() == 10 || fileStreamDB.ReadByte() == 13)
                {
                    br++; //с первым переходом строки
                    if (fileStreamDB.ReadByte() == 10 || fileStreamDB.ReadByte() == 13) br++;	//если есть еще
                    break;
                }
            }

            fileStreamDB.Seek(0, SeekOrigin.Begin);
            reader.DiscardBufferedData();
            long prevRow = 0;
            string tmpRow = "";
            while (reader.EndOfStream == false)
            {
                tmpRow = reader.ReadLine();
                prevRow += tmpRow.Length + br;
                buf = BitConverter.GetBytes(prevRow);
                tmpfile.Write(buf, 0, 8);
                offsetCount++;

            }
            if (offsetCount > 30000000)
            {
                System.Windows.Forms.MessageBox.Show("В файле обнаружено " + offsetCount + " что слишком много. Будет отображено всего 30 000 000 записей.\nВсе манипулции проводимые с файлом (в т.ч. и экспорт) производятся над всеми записями в файле, а не только над теми что на экране");
                countRowsLow = offsetCount - 1;
                countRows = 30000000;
            }
            else countRows = offsetCount - 1;
        }
        /// <summary>
        /// Byte-level variant: records the stream position after each LF byte, with no quote
        /// handling.
        /// </summary>
        public void FindAllNewRowsSeparator2()
        {
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            int offsetCount = 0;
            bool flag = false;
            if (columnFormat != TXT_COLUMN_FORMAT.FirstRowIsHeader)
            {
                buf = BitConverter.GetBytes((long)0);
                tmpfile.Write(buf, 0, 8);
                offsetCount++;
            }
            while (fileStreamDB.Position < fileStreamDB.Length)
            {
                if (fileStreamDB.ReadByte() == 10)
                {
                    if ((columnFormat != TXT_COLUMN_FORMAT.FirstRowIsHeader) || ((columnFormat == TXT_COLUMN_FORMAT.FirstRowIsHeader) & (flag == true)))
                    {
                        buf = BitConverter.GetBytes(fileStreamDB.Position);
                        tmpfile.Write(buf, 0, 8);
                        offsetCount++;
                    }
                    else if ((columnFormat == TXT_COLUMN_FORMAT.FirstRowIsHeader) && (flag == false))
                    {
                        buf = BitConverter.GetBytes(fileStreamDB.Position);
                        // The offset argument indexes buf, not the file; with a header,
                        // offsetCount is 0 here, so the header's end is written as the first entry
                        // without being counted.
                        tmpfile.Write(buf, offsetCount * 8, 8);
                        flag = true;
                    }
                }
            }
            if (offsetCount > 30000000)
            {
                System.Windows.Forms.MessageBox.Show("В файле обнаружено " + offsetCount + " что слишком много. Будет отображено всего 30 000 000 записей.\nВсе манипулции проводимые с файлом (в т.ч. и экспорт) производятся над всеми записями в файле, а не только над теми что на экране");
                countRows = 30000000;
            }
            else countRows = offsetCount - 1;
        }

        public override string GetColumnType(int ColumnPosition)
        {
            // Every column is plain text.
            return "CHAR";
        }
        public override void Close()
        {
            // The index file is closed before the data stream, and a later OpenFile on this object
            // would have no index file.
            if (tmpfile != null)
            {
                tmpfile.Close();
                tmpfile.Dispose();
                tmpfile = null;
            }
            if (reader != null)
            {
                reader.Close();
                // DiscardBufferedData on a closed reader may throw; the exception is swallowed so
                // the remaining cleanup still runs.
                try
                {
                    reader.DiscardBufferedData();
                }
                catch (Exception) { }
                reader.Dispose();
                reader = null;
            }
            if (fileStreamDB != null)
            {
                fileStreamDB.Close();
                fileStreamDB.Dispose();
                fileStreamDB = null;
            }
        }

        public override int GetColumnIndexByName(string ColumnName)
        {
            for (int i = 0; i <= countColumns - 1; i++)
            {
                // Both sides are uppercased, so the lookup ignores case.
                if (columns[i].ToUpper() == ColumnName.ToUpper())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Replaces one field of the row with the whole new value. When the row's length changes, the
        /// rest of the file is moved and the row index rebuilt. A field the row lacks is left alone.
        /// </summary>
        public override void SetValue(int Row, int Column, string Value, string ColumnType)
        {
            // The row's bytes run up to the next row's start and so include its line break.
            long len = RowOffset(Row + 1) - RowOffset(Row);
            tmp_buf = new byte[len];
            fileStreamDB.Seek(RowOffset(Row), SeekOrigin.Begin);
            fileStreamDB.Read(tmp_buf, 0, Convert.ToInt32(len));
            tmp_line = Encoding.GetEncoding(codePage_).GetString(tmp_buf);
            int fieldStart = -1;
            // Walks to the separator that ends field Column-1 (it may stand at position 0). For column 0, fieldStart becomes 0.
            for (int i = 1; i <= Column; i++)
            {
                fieldStart = tmp_line.IndexOf(separator, fieldStart + 1);
                if (fieldStart < 0) return;
            }
            // For "a\tbb\tc\r\n" and Column 1 the loop stops at index 1, so fieldStart is 2,
            // fieldEnd 4 and "bb" is replaced.
            fieldStart++;
            int fieldEnd = tmp_line.IndexOf(separator, fieldStart);
            // The last field ends before the CR/LF so the line break survives the edit.
            if (fieldEnd < 0) fieldEnd = tmp_line.TrimEnd('\r', '\n').Length;
            int fieldLength = fieldEnd - fieldStart;
            tmp_line = tmp_line.Remove(fieldStart, fieldLength);
            tmp_line = tmp_line.Insert(fieldStart, Value);
            // хвост файла за строкой сдвигается к изменённой строке
            byte[] rest = new byte[fileStreamDB.Length - RowOffset(Row) - len];
            // The stream stands right after the row because of the Read above, so this reads
            // exactly the file's tail.
            fileStreamDB.Read(rest, 0, rest.Length);
            fileStreamDB.Seek(RowOffset(Row), SeekOrigin.Begin);
            tmp_buf = Encoding.GetEncoding(codePage_).GetBytes(tmp_line);
            fileStreamDB.Write(tmp_buf, 0, tmp_buf.Length);
            fileStreamDB.Write(rest, 0, rest.Length);
            // Cuts off the leftover bytes when the row got shorter.
            fileStreamDB.SetLength(fileStreamDB.Position);
            fileStreamDB.Flush();
            // If the byte length is unchanged, every stored offset is still valid and the rebuild
            // is skipped.
            if (tmp_buf.Length == len) return;
            // The index is emptied and rebuilt from scratch, since every later offset has moved.
            tmpfile.SetLength(0);
            FindAllNewRowsSeparator();
        }

        public override void SetColumnName(int ColumnPosition, string ColumnName)
        {
            //NoTXT
        }

        public override string GetColumnName(int ColumnPosition)
        {
            return columns[ColumnPosition];
        }

        /// <summary>
        /// Reads the bytes between this row's start and the next row's start, drops line feeds and
        /// carriage returns and splits on the separator. A missing column returns "ERR".
        /// </summary>
        public override string GetValue(int Row, int Column)
        {
            // A negative length (the next entry reads as 0) returns an empty string.
            long len = RowOffset(Row + 1) - RowOffset(Row);
            if (len < 0)
                return "";
            else
            {
                tmp_buf = new byte[len];
                fileStreamDB.Seek(RowOffset(Row), SeekOrigin.Begin);
                fileStreamDB.Read(tmp_buf, 0, Convert.ToInt32(len));
                tmp_line = Encoding.GetEncoding(codePage_).GetString(tmp_buf);
                // Line breaks are stripped everywhere in the row, including inside quoted fields,
                // and quotes are kept in the returned text.
                tmp_line = tmp_line.Replace("\n", "").Replace("\r", "");
                tmp_lines = tmp_line.Split(separator);
                if ((tmp_lines.Length - 1) >= Column)
                    return tmp_lines[Column];
                else return "ERR";
            }
        }

        public override string GetVersion()
        {
            return "Файл с разделителями";
        }

        public override void DeleteRow(int RowIndex, bool UnDelete)
        {
            // Removes the bytes from RowOffset(RowIndex-1) to RowOffset(RowIndex), the row stored
            // under entry RowIndex-1, by moving the tail back over it.
            if (RowIndex != countRows)
            {
                long l = fileStreamDB.Length - RowOffset(RowIndex);
                tmp_buf = new byte[l];
                fileStreamDB.Seek(RowOffset(RowIndex), SeekOrigin.Begin);
                fileStreamDB.Read(tmp_buf, 0, Convert.ToInt32(l));
                fileStreamDB.Seek(RowOffset(RowIndex - 1), SeekOrigin.Begin);
                fileStreamDB.Write(tmp_buf, 0, tmp_buf.Length);
                // For "a\nb\nc\n" without a header (entries 0, 2, 4, 6), RowIndex 2 moves "c\n" to
                // offset 2, leaving "a\nc\n" of length 4.
                fileStreamDB.SetLength(RowOffset(RowIndex - 1) + l);
            }
            else fileStreamDB.SetLength(RowOffset(RowIndex - 1));
            fileStreamDB.Flush();
            // The rebuild below sets countRows again from the new index.
            countRows--;
            tmpfile.SetLength(0); // индекс строк пишется заново
            FindAllNewRowsSeparator();
        }

    }
}
