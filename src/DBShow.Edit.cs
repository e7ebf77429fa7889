/*
 * Transforms the text of field values and copies whole records. ModifyValue maps a value through
 * one FunctionForModify choice, and Translit spells Cyrillic letters in Latin using the paired
 * translit table. DuplicateRow copies the raw bytes of a record into a new last record, and it
 * requires the open table to be a DBF.
 */
using System;
using System.Globalization;
using iDBFShow.Database.DBF;

namespace iDBFShow
{
    public partial class DBShow
    {
        /// <summary>
        /// Entries come in pairs: each even index holds a lower-case Cyrillic letter, and the next
        /// odd index holds its Latin spelling, which is empty for letters that are dropped.
        /// </summary>
        static readonly string[] translit = { "а", "a", "б", "b", "в", "v", "г", "g", "д", "d", "е", "e", "ё", "yo", "ж", "zh", "з", "z", "и", "i",
            "й", "y", "к", "k", "л", "l", "м", "m", "н", "n", "о", "o", "п", "p", "р", "r", "с", "s", "т", "t", "у", "u", "ф", "f", "х", "kh",
            "ц", "ts", "ч", "ch", "ш", "sh", "щ", "shch", "ъ", "", "ы", "y", "ь", "", "э", "e", "ю", "yu", "я", "ya" };

        /// <summary>
        /// Применить функцию модификации к значению поля размера size
        /// </summary>
        public static string ModifyValue(string value, FunctionForModify function, int size)
        {
            switch (function)
            {
                // Only this case uses size: "ab " with size 5 becomes "   ab".
                case FunctionForModify.RightAlign: return value.Trim().PadLeft(size);
                case FunctionForModify.Upper: return value.ToUpper();
                case FunctionForModify.Lower: return value.ToLower();
                case FunctionForModify.Trim: return value.Trim();
                case FunctionForModify.TrimEnd: return value.TrimEnd();
                case FunctionForModify.TrimStart: return value.TrimStart();
                case FunctionForModify.RemoveSpaces: return value.Replace(" ", "");
                case FunctionForModify.Reverse:
                    // Trailing padding is removed first, so it does not end up at the front of the
                    // reversed text.
                    char[] chars = value.TrimEnd().ToCharArray();
                    Array.Reverse(chars);
                    return new string(chars);
                // The value is lowered first because ToTitleCase leaves words written entirely in
                // capitals unchanged.
                case FunctionForModify.ProperCase: return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());
                case FunctionForModify.Translit:
                    string result = "";
                    foreach (char c in value)
                    {
                        // Each character is looked up in lower case. A hit at an odd index is a
                        // Latin letter that equals some spelling, such as "a", so it is kept, and
                        // a miss keeps the character as well.
                        int i = Array.IndexOf(translit, Char.ToLower(c).ToString());
                        // Capital letters get a capitalised spelling, so "Ж" becomes "Zh". Letters
                        // with an empty spelling are dropped in both cases, which is why the
                        // capital branch checks for emptiness before indexing [0].
                        if (i < 0 || i % 2 == 1) result += c;
                        else if (Char.IsUpper(c) && translit[i + 1] != "") result += Char.ToUpper(translit[i + 1][0]) + translit[i + 1].Substring(1);
                        else result += translit[i + 1];
                    }
                    return result;
            }
            // Any function not handled above returns the value unchanged.
            return value;
        }

        /// <summary>
        /// Транслитерация значения ячейки
        /// </summary>
        public void Translit(int row, int column)
        {
            SetValue(row, column, ModifyValue(GetValue(row, column), FunctionForModify.Translit, GetColumnSize(column)));
        }

        /// <summary>
        /// Копия записи в конец файла
        /// </summary>
        public void DuplicateRow(int row)
        {
            DBF dbf = (DBF)db;
            // The record is read before AddRow so the bytes come from the original row; the
            // appended record is then the last one, countRows - 1.
            byte[] r = dbf.ReadRecord(GetRecordNumber(row));
            AddRow();
            dbf.WriteRecord(dbf.countRows - 1, r);
        }
    }
}
