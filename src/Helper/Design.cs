/*
 * Maps a field type name to the display colour stored in OptionsValue and tells numeric types
 * apart. Both match exact upper-case names only.
 */
using System.Drawing;

namespace iDBFShow.Helper
{
    /// <summary>
    /// Цвета колонок по типу поля из настроек
    /// </summary>
    public static class Design
    {
        public static Color GetColorByTypeColumn(string type)
        {
            switch (type)
            {
                case "FLOAT": return OptionsValue.colorFloat;
                case "NUMERIC": return OptionsValue.colorNumeric;
                case "DOUBLE": return OptionsValue.colorDouble;
                case "INTEGER": return OptionsValue.colorInteger;
                case "CHAR": return OptionsValue.colorChar;
                case "BOOL": return OptionsValue.colorBool;
                case "DATE": return OptionsValue.colorDate;
                case "DATETIME": return OptionsValue.colorDateTime;
                case "CURRENCY": return OptionsValue.colorCurrency;
            }
            // Unlisted types fall back to black, including lower-case spellings. The
            // deleted-record and active-row colours are never returned here.
            return Color.Black;
        }

        /// <summary>
        /// Числовой ли тип поля
        /// </summary>
        public static bool IsNumeric(string type)
        {
            // This is the numeric subset of the coloured types; CHAR, BOOL, DATE and DATETIME are
            // excluded.
            return type == "NUMERIC" || type == "FLOAT" || type == "DOUBLE" || type == "INTEGER" || type == "CURRENCY";
        }
    }
}
