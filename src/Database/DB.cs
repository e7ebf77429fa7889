/*
 * Holds the file stream, access mode, sizes and code page that every table format shares, and
 * turns field bytes and texts into display strings. A format subclass opens its file through
 * InitFile and implements the abstract members. ParseValue decodes raw field bytes by the field's
 * type letter, using codePage_ for character fields and the Julian helpers for dates. The static
 * helpers read numbers with either decimal separator, code page numbers from option names, and
 * logical values from typed text.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;

namespace iDBFShow.Database
{
    /// <summary>
    /// Общая основа форматов таблиц (DBF, TXT, MEM)
    /// </summary>
    abstract class DB
    {
        protected FileStream fileStreamDB = null;
        protected FileAccessMode fileAccessMode = FileAccessMode.Read;
        public int countRows = 0;
        public int countColumns = 0;
        public int countRowsLow = 0;
        //кодовая страница текста таблицы
        public int codePage_ = OptionsValue.optionsUseDefaultEncoding ? CodePageFromName(OptionsValue.optionsDefaultEncodingName, 1251) : 1251;

        public abstract void OpenFile(string FileName);
        public abstract string GetSupportMenu();
        public abstract string GetColumnType(int ColumnPosition);
        public abstract void Close();
        public abstract int GetColumnIndexByName(string ColumnName);
        public abstract void SetValue(int Row, int Column, string Value, string ColumnType);
        public abstract void SetColumnName(int ColumnPosition, string ColumnName);
        public abstract string GetColumnName(int ColumnPosition);
        public abstract string GetValue(int Row, int Column);
        public abstract string GetVersion();
        public abstract void DeleteRow(int RowIndex, bool UnDelete);

        public virtual int GetColumnSize(int ColumnPosition) { return 0; }
        public virtual int GetColumnZpt(int ColumnPosition) { return 0; }
        public virtual bool IsDeleted(int Row) { return false; }
        public virtual void AddRow() { }
        /// <summary>
        /// Only the code page number is kept here; the byte argument is left to subclasses.
        /// </summary>
        public virtual void SetCodePage(int codePageByte, int codePage) { codePage_ = codePage; }
        public FileAccessMode GetFileAccessMode() { return fileAccessMode; }

        /// <summary>
        /// Открытие на чтение/запись, а если нельзя - только на чтение
        /// </summary>
        public void InitFile(string FileName)
        {
            // The read-write open lets other processes only read. On any failure the file opens
            // read-only while others may still write, and fileAccessMode records which open
            // succeeded. If the second open also fails, its exception reaches the caller.
            try
            {
                fileStreamDB = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                fileAccessMode = FileAccessMode.ReadWrite;
            }
            catch (Exception)
            {
                fileStreamDB = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                fileAccessMode = FileAccessMode.Read;
            }
        }

        //пункты меню, доступные для любого формата
        public string GetSupportMenuStandart()
        {
            return "create;open;close;exit;line;gotorecord;findcolumn;find;findnext;filtr;removefiltr;sort;summ;countvalue;countunique;stat;group;columns;";
        }

        //номер кодовой страницы из строки вида "866 - Russian OEM"
        public static int CodePageFromName(string name, int def)
        {
            int n;
            // Takes the text before the first hyphen, so "866 - Russian OEM" gives 866; a name
            // without a leading number gives def.
            return int.TryParse(name.Split('-')[0].Trim(), out n) ? n : def;
        }

        //число из текста поля, с точкой или запятой
        public static bool TryNumber(string value, out decimal m)
        {
            // A comma becomes a dot before an invariant parse, so " 3,75 " gives 3.75. Float
            // allows an exponent but no group separators, so "1,234.5" becomes "1.234.5" and
            // fails.
            return decimal.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out m);
        }

        public static bool TryNumber(string value, out double d)
        {
            return double.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        public static DateTime JulianToDate(double jd)
        {
            // Day 2440588 lands exactly on the base date, and each unit is one day, so a fraction
            // carries the time of day.
            return new DateTime(1970, 1, 1).AddDays(jd - 2440588);
        }

        public static int DateToJulian(DateTime d)
        {
            // The time of day is dropped, so this undoes JulianToDate only for whole days.
            return (d.Date - new DateTime(1970, 1, 1)).Days + 2440588;
        }

        //виды даты и даты-времени, которые принимает запись поля DBF и MEM (их же проверяет Заполнить)
        public static readonly string[] dateForms = { "dd.MM.yyyy", "d.M.yyyy", "yyyyMMdd" },
            dateTimeForms = { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy H:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "d.M.yyyy" };

        //логическое значение из текста поля: T, Y, Д, TRUE - истина; F, N, Н, FALSE - ложь; пусто - null
        public static bool? ParseLogical(string t)
        {
            string u = t.ToUpper();
            // The index is taken in "TYДFNН": 0 to 2 mean true, 3 to 5 mean false, and 6 stands
            // for empty. For example "д" upper-cases to Д at 2 and "n" gives N at 4, while "X" or
            // "yes" gives -1 and throws. Only a truly empty string gives null; a single space
            // throws.
            int n = t == "" ? 6 : u == "TRUE" ? 0 : u == "FALSE" ? 3 : u.Length == 1 ? "TYДFNН".IndexOf(u[0]) : -1;
            if (n < 0) throw new FormatException("Логическое значение: T или F");
            return n < 3 ? true : n < 6 ? (bool?)false : null;
        }

        /// <summary>
        /// Значение поля из байтов файла в текст
        /// </summary>
        public string ParseValue(char tip, byte[] bytes, int size)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            // s is an ASCII view trimmed of spaces and nulls, used for types stored as text.
            // Character fields are decoded again with the table code page.
            string s = Encoding.ASCII.GetString(bytes, 0, size).Trim(' ', '\0');
            switch (tip)
            {
                case 'C':
                    // Only trailing padding is removed, so leading spaces in the text are kept.
                    return Encoding.GetEncoding(codePage_).GetString(bytes, 0, size).TrimEnd(' ', '\0');
                case 'D':
                    // в MEM дата - юлианский день в double
                    if (size == 8 && (bytes[7] == 0x41 || bytes[7] == 0))
                    {
                        // An eight-byte field whose last byte is 0x41 or zero is read as a double
                        // day number, and values below 1 mean no date.
                        double jd = BitConverter.ToDouble(bytes, 0);
                        return jd < 1 ? "" : JulianToDate(jd).ToString("dd.MM.yyyy", ci);
                    }
                    // A text date must be eight characters in yyyyMMdd order; anything else, such
                    // as a blank, is returned as it is.
                    if (s.Length != 8) return s;
                    return s.Substring(6, 2) + "." + s.Substring(4, 2) + "." + s.Substring(0, 4);
                case 'L':
                    // Both the byte values 1 and 0 and letter flags are accepted; any other byte,
                    // such as a space or '?', gives an empty value.
                    if (bytes[0] == 1 || "TtYy".IndexOf((char)bytes[0]) >= 0) return "T";
                    if (bytes[0] == 0 || "FfNn".IndexOf((char)bytes[0]) >= 0) return "F";
                    return "";
                case 'M':
                    // A four-byte memo field is shown as its Int32 value, and wider ones as their
                    // trimmed text.
                    return size == 4 ? BitConverter.ToInt32(bytes, 0).ToString() : s;
                case 'I':
                case 'A':
                    return BitConverter.ToInt32(bytes, 0).ToString();
                case 'B':
                case 'O':
                    return BitConverter.ToDouble(bytes, 0).ToString(ci);
                case 'Y':
                    // The Int64 is divided by 10000, so a stored 15000 shows as 1.5.
                    return (BitConverter.ToInt64(bytes, 0) / 10000m).ToString(ci);
                case 'T':
                    // The first four bytes are a day number and the next four are milliseconds
                    // added to that day; a zero day means empty.
                    int day = BitConverter.ToInt32(bytes, 0);
                    if (day == 0) return "";
                    return JulianToDate(day).AddMilliseconds(BitConverter.ToInt32(bytes, 4)).ToString("dd.MM.yyyy HH:mm:ss", ci);
                default:
                    return s;
            }
        }
    }
}
