/*
 * Reads and edits a DBF table in place through fileStreamDB. OpenFile calls ReadHeader, which
 * parses the header and field descriptors and caches offsets, sizes and the code page; OpenFile
 * then checks those values against the file length and opens the memo file. GetValue and SetValue
 * locate a field at RecordOffset(row) plus the column's pos and convert it with ParseValue or
 * FieldBytes. Memo fields store only a block number, which ReadMemo follows and WriteMemo
 * produces. Every write is flushed at once, and all text goes through codePage_.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace iDBFShow.Database.DBF
{
    /// <summary>
    /// Таблица DBF (dBase III, dBase IV, Visual FoxPro) с memo-файлом .dbt или .fpt
    /// </summary>
    partial class DBF : DB
    {
        public Header header;
        public Column[] columns;
        /// <summary>
        /// headerSize comes from ReadHeader, either from the header or recomputed by HeaderSize,
        /// and every record offset is measured from it.
        /// </summary>
        public int headerSize; // начало записей в файле
        public int recordSize;
        public TypeDbf typeDbf;
        public string fileName;
        /// <summary>
        /// Set by OpenMemo; it stays None when the table has no M field, and memoStream then stays
        /// null.
        /// </summary>
        public MemoType memoType = MemoType.None;
        public FileStream memoStream = null;
        /// <summary>
        /// 512 is used only until OpenMemo reads the real block size from the memo header.
        /// </summary>
        public int memoBlockSize = 512;

        //пары: байт кодовой страницы в заголовке, кодовая страница
        public static readonly int[] codePages = { 0x01, 437, 0x02, 850, 0x03, 1252, 0x04, 10000, 0x08, 865, 0x26, 866, 0x57, 1251, 0x58, 1252, 0x59, 1252,
            0x64, 852, 0x65, 866, 0x66, 865, 0x67, 861, 0x6A, 737, 0x6B, 857, 0x78, 950, 0x79, 949, 0x7A, 936, 0x7B, 932, 0x7C, 874, 0x7D, 1255,
            0x7E, 1256, 0x96, 10007, 0xC8, 1250, 0xC9, 1251, 0xCA, 1254, 0xCB, 1253, 0xCC, 1257, 0xFE, 65001 };

        //буквы типов полей и их имена из GetColumnType (DOUBLE - O и B)
        const string tips = "CNFDLMIOBYT";
        /// <summary>
        /// Indexes match tips letter for letter, so O and B both report DOUBLE.
        /// </summary>
        static readonly string[] typeNames = { "CHAR", "NUMERIC", "FLOAT", "DATE", "BOOL", "MEMO", "INTEGER", "DOUBLE", "DOUBLE", "CURRENCY", "DATETIME" };

        //по байту заголовка (byByte) кодовая страница, иначе байт (последний: 0x65 для 866, 0xC9 для 1251); нет в списке - 866 и 0
        public static int CodePageLookup(int value, bool byByte)
        {
            // k picks which element of a pair is compared. Because the scan runs from the end, the
            // last matching pair wins. For example, CodePageLookup(1252, false) meets 0x59 before
            // 0x58 and 0x03, and returns 0x59.
            int k = byByte ? 0 : 1;
            for (int i = codePages.Length - 2; i >= 0; i -= 2)
                if (codePages[i + k] == value) return codePages[i + 1 - k];
            return byByte ? 866 : 0;
        }

        /// <summary>
        /// The array stays pinned while the runtime copies it into a new T, so it must hold at
        /// least Marshal.SizeOf(T) bytes.
        /// </summary>
        public static T ToStruct<T>(byte[] b)
        {
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            T t = (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T));
            h.Free();
            return t;
        }

        /// <summary>
        /// The reverse of ToStruct: the bytes are marshalled into a freshly allocated buffer of
        /// exactly the struct's size.
        /// </summary>
        public static byte[] ToBytes(object o)
        {
            byte[] b = new byte[Marshal.SizeOf(o)];
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            Marshal.StructureToPtr(o, h.AddrOfPinnedObject(), false);
            h.Free();
            return b;
        }

        /// <summary>
        /// Reads four bytes most significant first; bytes 00 00 01 02 give 258. FPT memo headers
        /// store their numbers this way.
        /// </summary>
        static int BigEndian(byte[] b, int i)
        {
            return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
        }

        /// <summary>
        /// BitConverter gives the host's byte order; reversing it yields big-endian on a
        /// little-endian machine.
        /// </summary>
        static byte[] BigEndian(int n)
        {
            byte[] b = BitConverter.GetBytes(n);
            Array.Reverse(b);
            return b;
        }

        //имя поля в кодировке заголовка из настроек
        static char[] NameChars(byte[] b)
        {
            Encoding e = Encoding.GetEncoding(CodePageFromName(OptionsValue.codePageHeaderName, 866));
            // The name is cut at its first NUL and padded with NULs to 11 characters, so any bytes
            // after the terminator are dropped.
            return e.GetString(b, 0, 11).Split('\0')[0].PadRight(11, '\0').ToCharArray();
        }

        //описание поля с именем до 10 байт, остальное нули
        static byte[] NameBytes(string name)
        {
            // At most 10 name bytes are copied, so byte 10 stays zero as the terminator. The type,
            // offset and size bytes are filled in by the caller.
            byte[] b = new byte[32], e = Encoding.GetEncoding(CodePageFromName(OptionsValue.codePageHeaderName, 866)).GetBytes(name);
            Array.Copy(e, b, Math.Min(e.Length, 10));
            return b;
        }

        //начало записей: заголовок, поля, 0x0D (у Visual FoxPro ещё 263 байта)
        static int HeaderSize(int fields, bool fox)
        {
            // The 33 is the 32-byte header plus the 0x0D terminator. For example, 3 fields give
            // 129, or 392 in Visual FoxPro.
            return 33 + 32 * fields + (fox ? 263 : 0);
        }

        //байты e в поле размера size, остаток - пробелы
        public static byte[] Padded(byte[] e, int size)
        {
            byte[] b = new byte[size];
            // Input longer than size is cut off; shorter input is padded with spaces, which DBF
            // uses for empty text.
            for (int i = 0; i < size; i++) b[i] = i < e.Length ? e[i] : (byte)0x20;
            return b;
        }

        public override void OpenFile(string FileName)
        {
            fileName = FileName;
            InitFile(FileName);
            ReadHeader();
            // не таблица: число записей, размер заголовка или записи невозможны, записи за концом файла
            int fields = 1;
            foreach (Column c in columns) fields += c.sizeBin;
            // RecordOffset(countRows) is where the last record ends, so a table whose records
            // would run past the end of the file is rejected.
            if (countRows < 0 || recordSize < fields || headerSize < HeaderSize(countColumns, false) || RecordOffset(countRows) > fileStreamDB.Length)
                throw new FormatException("Файл не является таблицей DBF");
            // The memo file is opened only after validation; a missing memo file is not created
            // here.
            OpenMemo(false);
        }

        /// <summary>
        /// Чтение заголовка и описаний полей
        /// </summary>
        public void ReadHeader()
        {
            byte[] b = new byte[32];
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            fileStreamDB.Read(b, 0, 32);
            header = ToStruct<Header>(b);
            byte v = header.byte1;
            // Bytes 0x30–0x32 mean Visual FoxPro, and 0x04, 0x43, 0x63, 0x8B and 0xCB mean dBase
            // IV, as named in GetVersion; anything else is treated as dBase III.
            typeDbf = v >= 0x30 && v <= 0x32 ? TypeDbf.VisualFoxPro : "\u0004\u0043\u0063\u008B\u00CB".IndexOf((char)v) >= 0 ? TypeDbf.DbaseIV : TypeDbf.DbaseIII;
            List<Column> list = new List<Column>();
            int disp = 1;
            // Descriptors are read until the 0x0D terminator or a short read at the end of the
            // file, so a missing terminator only ends the list.
            while (fileStreamDB.Read(b, 0, 32) == 32 && b[0] != 0x0D)
            {
                Column c = ToStruct<Column>(b);
                c.name = NameChars(b);
                // Each field's pos is where it starts inside the record, counted from 1 after the
                // delete flag.
                c.pos = disp;
                disp += c.sizeBin;
                list.Add(c);
            }
            columns = list.ToArray();
            countColumns = columns.Length;
            // The ushort casts keep sizes above 32767 from turning negative.
            headerSize = OptionsValue.useDefaultHeaderSize ? HeaderSize(countColumns, typeDbf == TypeDbf.VisualFoxPro) : (ushort)header.headerSize;
            recordSize = (ushort)header.recordSize;
            countRows = header.recordsCount;
            // The code page is taken from the header byte unless the options say to keep the
            // default encoding; an unknown byte gives 866.
            if (!OptionsValue.optionsUseDefaultEncoding) codePage_ = CodePageLookup(header.codePage, true);
        }

        /// <summary>
        /// Открытие memo-файла рядом с таблицей, create - создать, если его нет
        /// </summary>
        void OpenMemo(bool create)
        {
            // Tables without M fields never touch a memo file.
            if (Array.FindIndex(columns, c => c.tip == 'M') < 0) return;
            string m = Path.ChangeExtension(fileName, "fpt"), d = Path.ChangeExtension(fileName, "dbt");
            // An existing .fpt is always used. Otherwise .dbt is used if it exists or the table is
            // not Visual FoxPro, so a Visual FoxPro table with neither file gets a new .fpt.
            if (!File.Exists(m) && (File.Exists(d) || typeDbf != TypeDbf.VisualFoxPro)) m = d;
            memoType = m == d ? MemoType.DBT : MemoType.MEMO;
            if (!File.Exists(m))
            {
                // When reading, a missing memo file leaves memoStream null, and ReadMemo then
                // returns empty text.
                if (!create) return;
                byte[] h = new byte[512];
                if (memoType == MemoType.MEMO)
                {
                    // The new FPT header sets the next free block to 8 (big-endian at offset 0)
                    // and the block size to 64 (bytes 6–7). Since 8 × 64 = 512, the first data
                    // block starts right after this 512-byte header.
                    h[3] = 8;
                    h[7] = 64;
                }
                else
                {
                    // The new DBT header sets the next free block to 1 (little-endian at offset
                    // 0). For dBase IV, bytes 20–21 read as a little-endian Int16 become 0x0200 =
                    // 512, the block size.
                    h[0] = 1;
                    h[16] = 3;
                    if (typeDbf == TypeDbf.DbaseIV) h[21] = 2;
                }
                File.WriteAllBytes(m, h);
            }
            // The memo file gets the same access mode as the table. Writers let others only read
            // it; readers let others write.
            memoStream = fileAccessMode == FileAccessMode.ReadWrite ? new FileStream(m, FileMode.Open, FileAccess.ReadWrite, FileShare.Read)
                : new FileStream(m, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] b = new byte[22];
            memoStream.Read(b, 0, 22);
            short bs = BitConverter.ToInt16(b, 20);
            // FPT takes its block size from bytes 6–7, big-endian. dBase IV uses the Int16 at 20
            // when it is positive. Every other case uses 512.
            memoBlockSize = memoType == MemoType.MEMO ? b[6] << 8 | b[7] : typeDbf == TypeDbf.DbaseIV && bs > 0 ? bs : 512;
        }

        string ReadMemo(int block)
        {
            // Block 0 or a negative block means the field has no memo; WriteMemo returns 0 for
            // empty text.
            if (block <= 0 || memoStream == null) return "";
            // For example, block 3 with 512-byte blocks starts at 1536.
            long off = (long)block * memoBlockSize;
            byte[] b = new byte[8];
            memoStream.Seek(off, SeekOrigin.Begin);
            memoStream.Read(b, 0, 8);
            int len = -1;
            // FPT keeps the data length big-endian in bytes 4–7. A dBase block that starts with
            // the marker written by WriteMemo stores its length including the 8-byte header, hence
            // the −8. Any other block leaves len at −1.
            if (memoType == MemoType.MEMO) len = BigEndian(b, 4);
            else if (BitConverter.ToInt32(b, 0) == 0x0008FFFF) len = BitConverter.ToInt32(b, 4) - 8;
            if (len < 0)
            {
                // dBase III: текст до 0x1A
                MemoryStream ms = new MemoryStream();
                // Blocks without a length header are read from their start until 0x1A or the end
                // of the file.
                memoStream.Seek(off, SeekOrigin.Begin);
                int c;
                while ((c = memoStream.ReadByte()) >= 0 && c != 0x1A) ms.WriteByte((byte)c);
                b = ms.ToArray();
            }
            else
            {
                // A length that would run past the end of the file gives empty text instead of a
                // short read. The stream is already positioned just after the 8-byte header.
                if (off + 8 + len > memoStream.Length) return "";
                b = new byte[len];
                memoStream.Read(b, 0, len);
            }
            return Encoding.GetEncoding(codePage_).GetString(b);
        }

        /// <summary>
        /// Дописывает текст новым блоком в конец memo-файла, возвращает номер блока
        /// </summary>
        int WriteMemo(string value)
        {
            // Empty text writes nothing and returns 0, which ReadMemo treats as no memo.
            if (value == "") return 0;
            if (memoStream == null) OpenMemo(true);
            byte[] d = Encoding.GetEncoding(codePage_).GetBytes(value);
            byte[] b = new byte[4];
            memoStream.Seek(0, SeekOrigin.Begin);
            memoStream.Read(b, 0, 4);
            bool fpt = memoType == MemoType.MEMO;
            // The first four bytes hold the next free block: big-endian in FPT, little-endian in
            // DBT. New text always goes there, and blocks of older values are never reused.
            int next = fpt ? BigEndian(b, 0) : BitConverter.ToInt32(b, 0);
            // Only dBase III blocks have no 8-byte header; they end with two 0x1A bytes instead.
            int head = fpt || typeDbf == TypeDbf.DbaseIV ? 8 : 0;
            // The +2 leaves room for the dBase III terminators, and the size is rounded up to
            // whole blocks. For example, 100 bytes in an FPT with 64-byte blocks gives 8 + 100 + 2
            // = 110, which rounds up to 128 bytes, or two blocks.
            byte[] blk = new byte[(head + d.Length + 2 + memoBlockSize - 1) / memoBlockSize * memoBlockSize];
            if (fpt)
            {
                BigEndian(1).CopyTo(blk, 0);
                BigEndian(d.Length).CopyTo(blk, 4);
            }
            else if (head == 8)
            {
                BitConverter.GetBytes(0x0008FFFF).CopyTo(blk, 0);
                BitConverter.GetBytes(d.Length + 8).CopyTo(blk, 4);
            }
            else blk[d.Length] = blk[d.Length + 1] = 0x1A;
            d.CopyTo(blk, head);
            memoStream.Seek((long)next * memoBlockSize, SeekOrigin.Begin);
            memoStream.Write(blk, 0, blk.Length);
            // Continuing that example, a next free block of 8 moves to 10, and the text starts at
            // offset 512.
            int n = next + blk.Length / memoBlockSize;
            memoStream.Seek(0, SeekOrigin.Begin);
            memoStream.Write(fpt ? BigEndian(n) : BitConverter.GetBytes(n), 0, 4);
            memoStream.Flush();
            // The returned number is what FieldBytes stores in the memo field.
            return next;
        }

        public long RecordOffset(int recordNumber)
        {
            // The long multiplication keeps large tables from overflowing int. For example,
            // headerSize 129 and recordSize 16 put record 2 at 161.
            return headerSize + (long)recordNumber * recordSize;
        }

        //вся запись вместе с признаком удаления
        public byte[] ReadRecord(int recordNumber)
        {
            byte[] r = new byte[recordSize];
            fileStreamDB.Seek(RecordOffset(recordNumber), SeekOrigin.Begin);
            fileStreamDB.Read(r, 0, recordSize);
            return r;
        }

        public void WriteRecord(int recordNumber, byte[] record)
        {
            fileStreamDB.Seek(RecordOffset(recordNumber), SeekOrigin.Begin);
            // record must hold at least recordSize bytes. Only fixed-length bytes are written
            // here; countRows does not change.
            fileStreamDB.Write(record, 0, recordSize);
            fileStreamDB.Flush();
        }

        public void SaveHeader(Header h)
        {
            fileStreamDB.Seek(0, SeekOrigin.Begin);
            fileStreamDB.Write(ToBytes(h), 0, 32);
            fileStreamDB.Flush();
            // Reading the header back makes the cached columns, sizes and counts match what is now
            // on disk.
            ReadHeader();
        }

        public override void SetCodePage(int codePageByte, int codePage)
        {
            header.codePage = (byte)codePageByte;
            SaveHeader(header);
            // codePage_ is set after SaveHeader because ReadHeader may replace it with the header
            // lookup. Setting it last makes the caller's code page win.
            codePage_ = codePage;
        }

        public override string GetSupportMenu()
        {
            return GetSupportMenuStandart() + "saveas;import;import2;export;comparestruct;comparefield;structfile;saveorder;fill;addrecord;addrows;dublerecord;"
                + "replace;deleterecords;recallrecords;allrecords;zapfile;clearfile;truncatefile;splitfile;showdeletedrecords;hidedeletedrecords;showallrecords;"
                + "mix;codepage;encoding;modify;crypt;deleteduplicates;jointable;mathematic;editheader";
        }

        public override string GetColumnType(int ColumnPosition)
        {
            // An index out of range gives ERR; an unknown type letter gives UNKNOWN.
            if (ColumnPosition < 0 || ColumnPosition >= countColumns) return "ERR";
            int i = tips.IndexOf(columns[ColumnPosition].tip);
            return i < 0 ? "UNKNOWN" : typeNames[i];
        }

        public override int GetColumnSize(int ColumnPosition)
        {
            return columns[ColumnPosition].sizeBin;
        }

        public override int GetColumnZpt(int ColumnPosition)
        {
            return columns[ColumnPosition].zpt;
        }

        public override void Close()
        {
            if (memoStream != null) memoStream.Close();
            if (fileStreamDB != null) fileStreamDB.Close();
            // Nulling both streams makes a second Close do nothing.
            memoStream = fileStreamDB = null;
        }

        public override int GetColumnIndexByName(string ColumnName)
        {
            // The comparison ignores case and returns the first match.
            for (int i = 0; i < countColumns; i++)
                if (string.Compare(GetColumnName(i), ColumnName, true) == 0) return i;
            return -1;
        }

        public override string GetColumnName(int ColumnPosition)
        {
            return new string(columns[ColumnPosition].name).TrimEnd('\0');
        }

        public override void SetColumnName(int ColumnPosition, string ColumnName)
        {
            byte[] b = NameBytes(ColumnName);
            // Descriptor i starts at 32 + 32·i. Only the 11 name bytes are rewritten, so the type,
            // offset and size stay as they were.
            fileStreamDB.Seek(32 + 32 * ColumnPosition, SeekOrigin.Begin);
            fileStreamDB.Write(b, 0, 11);
            fileStreamDB.Flush();
            columns[ColumnPosition].name = NameChars(b);
        }

        public override string GetValue(int Row, int Column)
        {
            Column c = columns[Column];
            byte[] b = new byte[c.sizeBin];
            fileStreamDB.Seek(RecordOffset(Row) + c.pos, SeekOrigin.Begin);
            fileStreamDB.Read(b, 0, b.Length);
            string s = ParseValue(c.tip, b, b.Length);
            int block;
            // For memo fields, the parsed text is taken as a block number; text that is not a
            // number leaves block at 0 and gives empty text.
            if (c.tip != 'M') return s;
            int.TryParse(s, out block);
            return ReadMemo(block);
        }

        /// <summary>
        /// Байты поля из введённого текста; FormatException, если значение не подходит типу.
        /// Memo пишется в memo-файл, в поле - номер блока
        /// </summary>
        public byte[] FieldBytes(int Column, string Value)
        {
            Column c = columns[Column];
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Parsing uses the trimmed text, but memo and unknown types store Value exactly as
            // given.
            string t = Value.Trim(), s = null;
            byte[] b = null;
            decimal m = 0;
            double d = 0;
            int n = 0;
            DateTime dt = DateTime.MinValue;
            bool empty = t == "";
            bool isNum = TryNumber(t, out m);
            switch (c.tip)
            {
                case 'N':
                case 'F':
                    if (!empty && !isNum) throw new FormatException("Значение не является числом");
                    // The number is formatted with zpt decimals and right-aligned. For example,
                    // 3.14159 with zpt 2 and size 6 becomes "  3.14". Empty input gives all
                    // spaces.
                    s = empty ? "" : m.ToString("F" + c.zpt, ci);
                    if (s.Length > c.sizeBin) throw new FormatException("Число не помещается в поле");
                    s = s.PadLeft(c.sizeBin);
                    break;
                case 'D':
                    if (!empty && !DateTime.TryParseExact(t, dateForms, ci, DateTimeStyles.None, out dt))
                        throw new FormatException("Неверная дата");
                    // A date is always 8 characters, and an empty date becomes spaces through
                    // Padded.
                    s = empty ? "" : dt.ToString("yyyyMMdd", ci);
                    break;
                case 'L':
                    bool? l = ParseLogical(t);
                    // Input that ParseLogical cannot read is stored as a space, with no error.
                    s = l == null ? " " : l.Value ? "T" : "F";
                    break;
                case 'I':
                    if (!empty && !int.TryParse(t, NumberStyles.Integer, ci, out n)) throw new FormatException("Значение не является целым числом");
                    // Empty input leaves n at 0, so the field becomes four zero bytes.
                    b = BitConverter.GetBytes(n);
                    break;
                case 'B':
                case 'O':
                    if (!empty && !TryNumber(t, out d)) throw new FormatException("Значение не является числом");
                    b = BitConverter.GetBytes(d);
                    break;
                case 'Y':
                    if (!empty && !isNum) throw new FormatException("Значение не является числом");
                    // Currency is stored as a 64-bit integer scaled by 10000; 12.34 becomes
                    // 123400.
                    b = BitConverter.GetBytes((long)Math.Round(m * 10000));
                    break;
                case 'T':
                    if (!empty && !DateTime.TryParseExact(t, dateTimeForms, ci, DateTimeStyles.None, out dt))
                        throw new FormatException("Неверные дата и время");
                    b = new byte[8];
                    if (!empty)
                    {
                        // The first four bytes hold the Julian day and the last four the
                        // milliseconds since midnight; an empty value stays all zero.
                        BitConverter.GetBytes(DateToJulian(dt)).CopyTo(b, 0);
                        BitConverter.GetBytes((int)dt.TimeOfDay.TotalMilliseconds).CopyTo(b, 4);
                    }
                    break;
                case 'M':
                    // Every call appends a new memo block, even when the text has not changed.
                    n = WriteMemo(Value);
                    // A 4-byte field takes the block number in binary; otherwise it is text
                    // aligned right, and block 0 becomes spaces.
                    if (c.sizeBin == 4) b = BitConverter.GetBytes(n);
                    else s = n == 0 ? "" : n.ToString().PadLeft(c.sizeBin);
                    break;
                default:
                    s = Value;
                    break;
            }
            // Binary types return their bytes directly; text is encoded with codePage_ and padded
            // or cut to the field size.
            return b ?? Padded(Encoding.GetEncoding(codePage_).GetBytes(s), c.sizeBin);
        }

        /// <summary>
        /// Запись значения поля сразу в файл
        /// </summary>
        public override void SetValue(int Row, int Column, string Value, string ColumnType)
        {
            // A FormatException from FieldBytes is thrown before anything is written to the table.
            byte[] b = FieldBytes(Column, Value == null ? "" : Value);
            fileStreamDB.Seek(RecordOffset(Row) + columns[Column].pos, SeekOrigin.Begin);
            fileStreamDB.Write(b, 0, b.Length);
            fileStreamDB.Flush();
        }

        public override bool IsDeleted(int Row)
        {
            fileStreamDB.Seek(RecordOffset(Row), SeekOrigin.Begin);
            // '*' marks a deleted record; any other first byte counts as live.
            return fileStreamDB.ReadByte() == '*';
        }

        public override void DeleteRow(int RowIndex, bool UnDelete)
        {
            fileStreamDB.Seek(RecordOffset(RowIndex), SeekOrigin.Begin);
            // A space clears the mark, so the record shows as live again.
            fileStreamDB.WriteByte(UnDelete ? (byte)' ' : (byte)'*');
            fileStreamDB.Flush();
        }

        /// <summary>
        /// Пустая запись в конец файла
        /// </summary>
        public override void AddRow()
        {
            // The record is all spaces, including a blank delete flag.
            byte[] r = Padded(new byte[0], recordSize);
            // Binary fields are zeroed so they read as zero rather than as space bytes.
            foreach (Column c in columns)
                if ("IBOYT".IndexOf(c.tip) >= 0 || (c.tip == 'M' && c.sizeBin == 4)) Array.Clear(r, c.pos, c.sizeBin);
            // The new record goes right after the last one, at index countRows; Truncate is then
            // called with the count increased by one.
            WriteRecord(countRows, r);
            Truncate(countRows + 1);
        }

        public override string GetVersion()
        {
            switch (header.byte1)
            {
                case 0x02: return "FoxBASE";
                case 0x03: return "dBase III / FoxPro без memo";
                case 0x04: return "dBase IV без memo";
                case 0x30: return "Visual FoxPro";
                case 0x31: return "Visual FoxPro с автоинкрементом";
                case 0x32: return "Visual FoxPro с полями Varchar/Varbinary";
                case 0x43: return "dBase IV SQL таблица";
                case 0x63: return "dBase IV SQL системный файл";
                case 0x83: return "FoxBASE+/dBase III PLUS с memo";
                case 0x8B: return "dBase IV с memo";
                case 0xCB: return "dBase IV SQL таблица с memo";
                case 0xF5: return "FoxPro 2.x с memo";
                case 0xFB: return "FoxBASE с memo";
                // Unknown first bytes are shown as two hex digits.
                default: return "Неизвестный тип DBF (0x" + header.byte1.ToString("X2") + ")";
            }
        }
    }
}
