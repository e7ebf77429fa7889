/*
 * Reads a MEM variable file, a run of 32-byte headers each followed by its value bytes, and shows
 * it as a table with one column per variable. OpenFile resets the working buffers and ReadFile
 * walks the file once, recording for each variable and array element the offset of its value
 * bytes. GetValue and SetValue seek back to those offsets in the shared stream, so values are
 * always read from and written to disk directly and OpenFile must run first. Scalar variables live
 * in row 0 and array elements spread down the rows, so the row count comes from the longest array.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace iDBFShow.Database.MEM
{
    class MEM : DB
    {
        StreamReader reader = null;

        /// <summary>
        /// Reused 32-byte buffer for every variable and array-element header, matching the
        /// MEMRecord layout.
        /// </summary>
        byte[] header;
        byte[] buffer;
        /// <summary>
        /// column and column_a are reused structs; List.Add copies a struct, so earlier entries
        /// keep their values, but the array list is a reference and is therefore replaced on every
        /// pass.
        /// </summary>
        MEMColumn column;
        MEMColumn column_a;
        MEMRecord tmp_column;

        List<MEMColumn> columns;

        public override string GetSupportMenu()
        {
            // The MEM menu keys are appended to the standard keys as one semicolon-separated
            // string.
            return GetSupportMenuStandart() + "comparestruct;structfile;fill;modify;crypt;codepage;encoding";
        }

        #region MapFile

        public override void OpenFile(string FileName)
        {
            //Открытие файла, инициализация и заполнение файла
            InitFile(FileName);
            header = new byte[32];
            tmp_column = new MEMRecord();
            column = new MEMColumn();
            column_a = new MEMColumn();
            columns = new List<MEMColumn>();
            // ReadFile needs the buffers and the empty list created above, and reads from the
            // stream InitFile opened.
            ReadFile();
        }
        #endregion
        public override int GetColumnSize(int ColumnPosition)
        {
            // Returns the length used for reading, which for D, A and N variables is the size
            // forced in ReadFile rather than the header's.
            return columns[ColumnPosition].sizeBin;
        }
        /// <summary>
        /// Убрать нули в строке
        /// </summary>
        public string RemoveNullInString(string value)
        {
            return value.Replace("\0", "");
        }
        /// <summary>
        /// Reads 32-byte variable headers and their values until the end of the file or a 0x1A
        /// byte. countRows becomes the largest array length, with a minimum of 1.
        /// </summary>
        public void ReadFile()
        {
            countRows = 0;
            // Starts at 1 so a file without arrays still shows one row of scalars.
            int maxi = 1;
            bool stopIt = false;
            while (!stopIt)
            {
                fileStreamDB.Read(header, 0, 32);
                // The buffer is pinned so PtrToStructure can copy it into MEMRecord; the handle is
                // freed at once.
                GCHandle handle = GCHandle.Alloc(header, GCHandleType.Pinned);
                tmp_column = (MEMRecord)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MEMRecord));
                handle.Free();

                column.array = new List<MEMColumn>();
                column.name = new string(tmp_column.name);
                // Names are NUL-padded to 11 bytes; the padding is stripped so lookups by name
                // match.
                column.name = column.name.Replace("\0", "");

                column.sizeBin = tmp_column.sizeBin;
                column.tip = tmp_column.tip;
                // Position is now just past the header, i.e. the first value byte.
                column.pos = fileStreamDB.Position;

                //Переопределение по материалам в интернете
                if (column.tip == 'D')
                {
                    // Dates are 8-byte doubles (SetValue writes a Julian day), arrays carry a
                    // 4-byte element count, and N values are 8-byte doubles.
                    column.sizeBin = 8;
                }
                if (column.tip == 'A')
                    column.sizeBin = 4;
                if (column.tip == 'N')
                {
                    // Retyped to 'O' so GetColumnType reports DOUBLE and SetValue writes a double.
                    column.tip = 'O';
                    column.sizeBin = 8;
                }
                column.zpt = tmp_column.zpt;
                byte[] dataval = new byte[(int)column.sizeBin];
                fileStreamDB.Read(dataval, 0, (int)column.sizeBin);

                // ParseValue gets the header's original type, so a top-level N variable is decoded
                // as 'N' here while GetValue later passes 'O'.
                column.value = ParseValue(tmp_column.tip, dataval, column.sizeBin);

                if (column.tip == 'A')
                {
                    // A negative element count is treated as an empty array.
                    if (Convert.ToInt32(column.value) < 0) column.value = "0";
                    //Каждый элемент массива занимает как минимум 32 байта заголовка
                    long maxElements = (fileStreamDB.Length - fileStreamDB.Position) / 32;
                    if (maxElements < 0) maxElements = 0;
                    // Caps the count to what the remaining bytes could hold: with 100 bytes left a
                    // count of 1000 becomes 100/32 = 3.
                    if (Convert.ToInt32(column.value) > maxElements) column.value = Convert.ToString(maxElements);
                    column.array = new List<MEMColumn>(Convert.ToInt32(column.value));
                    // Each element is its own header plus value, read in sequence right after the
                    // array's count.
                    for (int i = 0; i <= Convert.ToInt32(column.value) - 1; i++)
                    {
                        fileStreamDB.Read(header, 0, 32);
                        handle = GCHandle.Alloc(header, GCHandleType.Pinned);
                        tmp_column = (MEMRecord)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MEMRecord));
                        handle.Free();

                        // Element names keep their NUL padding, unlike top-level names.
                        column_a.name = new string(tmp_column.name);
                        column_a.sizeBin = tmp_column.sizeBin;
                        column_a.tip = tmp_column.tip;
                        column_a.pos = fileStreamDB.Position;

                        // Here tmp_column.tip is also changed, so elements of type N are decoded
                        // with 'O' both now and in GetValue.
                        if (tmp_column.tip == 'N')
                        {
                            tmp_column.tip = column_a.tip = 'O';
                            column_a.sizeBin = 8;
                        }
                        // An element that is itself an array reads only its 4-byte value here.
                        if (tmp_column.tip == 'A') column_a.sizeBin = 4;
                        column_a.zpt = tmp_column.zpt;
                        dataval = new byte[(int)column_a.sizeBin];
                        fileStreamDB.Read(dataval, 0, (int)column_a.sizeBin);

                        column_a.value = ParseValue(tmp_column.tip, dataval, column_a.sizeBin);
                        column.array.Add(column_a);

                    }
                    // Tracks the longest array; it becomes countRows.
                    if (maxi < Convert.ToInt32(column.value)) maxi = Convert.ToInt32(column.value);

                }
                columns.Add(column);
                // At end of stream the scan stops; otherwise one byte is peeked: 0x1A ends the
                // file, any other byte is stepped back over so it starts the next header.
                if (fileStreamDB.Position >= fileStreamDB.Length)
                    stopIt = true;
                else
                {
                    if (fileStreamDB.ReadByte() == 0x1A)
                        stopIt = true;
                    else fileStreamDB.Position--;
                }

            }
            countColumns = columns.Count;
            countRows = maxi;
        }

        public override string GetColumnType(int ColumnPosition)
        {
            // Out-of-range positions and columns without a name return "ERR" instead of throwing.
            if (ColumnPosition > columns.Count - 1) return "ERR";
            if (ColumnPosition < 0) return "ERR";
            if (columns[ColumnPosition].name == null) return "ERR";
            if (columns[ColumnPosition].tip == 'A') return "ARRAY";
            if (columns[ColumnPosition].tip == 'C') return "CHAR";
            if (columns[ColumnPosition].tip == 'D') return "DATE";
            if (columns[ColumnPosition].tip == 'N') return "NUMERIC";
            if (columns[ColumnPosition].tip == 'M') return "MEMO";
            if (columns[ColumnPosition].tip == 'L') return "BOOL";
            if (columns[ColumnPosition].tip == 'F') return "FLOAT";
            if (columns[ColumnPosition].tip == 'T') return "DATETIME";
            if (columns[ColumnPosition].tip == 'I') return "INTEGER";
            if (columns[ColumnPosition].tip == 'Y') return "CURRENCY";
            if (columns[ColumnPosition].tip == 'O') return "DOUBLE";
            if (columns[ColumnPosition].tip == 'B') return "DOUBLE";
            return "UNKNOWN";
        }
        public override void Close()
        {
            //Закрытие File
            if (fileStreamDB != null)
            {
                fileStreamDB.Close();
                fileStreamDB.Dispose();
                fileStreamDB = null;
            }
        }
        public override int GetColumnIndexByName(string ColumnName)
        {
            string name;
            for (int i = 0; i <= countColumns - 1; i++)
            {
                // Only the stored name is uppercased, so callers must pass the name already in
                // upper case.
                name = columns[i].name.ToUpper();
                if (name == ColumnName)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Writes the value in place over the variable's (or array element's) bytes in the form
        /// ParseValue reads: text in the table's code page, zero-padded or cut to the variable's
        /// length; a number as a double; a date as its Julian day in a double; a logical as 1 or 0.
        /// Scalar columns ignore any row except 0, and arrays a row past their end, as GetValue returns "[NO]" there.
        /// </summary>
        public override void SetValue(int Row, int Column, string Value, string ColumnType)
        {
            // Scalars accept only row 0 and arrays only an existing element, e.g. row 5 of a
            // 3-element array returns without writing.
            if (columns[Column].tip != 'A' ? Row != 0 : Row >= columns[Column].array.Count) return;
            // A copy of the target; only its tip, sizeBin and pos are used.
            MEMColumn c = columns[Column].tip == 'A' ? columns[Column].array[Row] : columns[Column];
            // Trimmed text feeds the numeric, date and logical cases; the text case below writes
            // the untrimmed Value.
            string t = Value == null ? "" : Value.Trim();
            double d = 0;
            DateTime dt = DateTime.MinValue;
            // Zero-filled to the variable's size; the O and D cases replace it with the 8 bytes of
            // a double, matching the 8 set in ReadFile.
            byte[] b = new byte[c.sizeBin];
            switch (c.tip)
            {
                case 'O':
                    // Empty input leaves d at 0, so a blank number is stored as 0.0.
                    if (t != "" && !TryNumber(t, out d)) throw new FormatException("Значение не является числом");
                    b = BitConverter.GetBytes(d);
                    break;
                case 'D':
                    if (t != "" && !DateTime.TryParseExact(t, dateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                        throw new FormatException("Неверная дата");
                    // A blank date is stored as 0.0.
                    b = BitConverter.GetBytes(t == "" ? 0.0 : DateToJulian(dt));
                    break;
                case 'L':
                    // Only the first byte is set; any further bytes stay zero.
                    b[0] = (byte)(ParseLogical(t) == true ? 1 : 0);
                    break;
                default:
                    byte[] e = Encoding.GetEncoding(codePage_).GetBytes(Value ?? "");
                    // Shorter text is zero-padded, longer text cut: "abc" in a 10-byte variable
                    // gives 3 bytes and 7 zeros.
                    Array.Copy(e, b, Math.Min(e.Length, b.Length));
                    break;
            }
            fileStreamDB.Seek(c.pos, SeekOrigin.Begin);
            // Exactly sizeBin bytes are written over the value, so headers and the file length
            // never change.
            fileStreamDB.Write(b, 0, c.sizeBin);
            fileStreamDB.Flush();
        }
        public override void SetColumnName(int ColumnPosition, string ColumnName)
        {

        }
        public override string GetColumnName(int ColumnPosition)
        {
            return columns[ColumnPosition].name;
        }
        /// <summary>
        /// For array columns, Row indexes into the elements; a row past a shorter (or empty) array
        /// returns "[NO]", as scalar columns do for any row except 0.
        /// </summary>
        public override string GetValue(int Row, int Column)
        {
            if (columns[Column].tip == 'A')
            {
                // Rows past this array's end show "[NO]".
                if (Row >= columns[Column].array.Count) return "[NO]";
                byte[] dataval = new byte[(int)columns[Column].array[Row].sizeBin];
                fileStreamDB.Seek(columns[Column].array[Row].pos, SeekOrigin.Begin);
                fileStreamDB.Read(dataval, 0, (int)columns[Column].array[Row].sizeBin);
                return ParseValue(columns[Column].array[Row].tip, dataval, columns[Column].array[Row].sizeBin);
            }
            else
            {
                // A scalar has a value only in row 0.
                if (Row != 0) return "[NO]";
                byte[] dataval = new byte[(int)columns[Column].sizeBin];
                fileStreamDB.Seek(columns[Column].pos, SeekOrigin.Begin);
                fileStreamDB.Read(dataval, 0, (int)columns[Column].sizeBin);
                return ParseValue(columns[Column].tip, dataval, columns[Column].sizeBin);
            }
        }


        public override string GetVersion()
        {
            return "Файл переменных MEM";
        }

        public override void DeleteRow(int RowIndex, bool UnDelete)
        {
        }
    }
}
