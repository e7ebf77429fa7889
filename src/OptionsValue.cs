using System.IO;
using System.Windows.Forms;
using System.Drawing;
using iDBFShow.Helper;
using iDBFShow.Properties;

namespace iDBFShow
{
    /// <summary>
    /// Process-wide settings. Window size, position and yes/no flags are kept as strings and must
    /// be parsed before use.
    /// </summary>
    public static class OptionsValue
    {
        /// <summary>
        /// Static, so a single writer and reader serve the whole program.
        /// </summary>
        public static StreamWriter writer; // писатель в конфиг файл
        public static StreamReader reader; // читатель конфига

        /// <summary>
        /// Размер окна программы
        /// </summary>

        public static string width = "0";
        public static string height = "0";

        /// <summary>
        /// Положение окна программы
        /// </summary>
        public static string positionX = "0";
        public static string positionY = "0";

        /// <summary>
        /// Настройка обновления программы
        /// </summary>
        public static string update = "http";
        public static string updatePath = "http://update-server.example/update/";
        /// <summary>
        /// These switches are text flags with "no" as the off value, not bools.
        /// </summary>
        public static string useProxy = "no";
        public static string addressProxy = "";
        public static string portProxy = "";
        public static string useProxyLogin = "no";
        public static bool useDefaultHeaderSize = false;
        public static string proxyLogin = "";
        public static string proxyPass = "";

        /// <summary>
        /// Настройка внешнего вида таблицы
        /// </summary>

        public static string columnsWidthType = "";
        public static string fontFamily = "";
        public static string fontSize = "";
        public static string alignNumbersRight = "";

        /// <summary>
        /// Настройка кодировки по умолчанию для вновь открываемого файла
        /// </summary>
        public static bool optionsUseDefaultEncoding = false;
        public static string optionsDefaultEncodingName = "";
        public static string codePageHeaderName = "866 - Russian OEM";

        /// <summary>
        /// Настройка цвета полей
        /// </summary>
        public static Color colorFloat = Color.Navy;
        public static Color colorNumeric = Color.Navy;
        public static Color colorDouble = Color.Navy;
        public static Color colorInteger = Color.Navy;
        public static Color colorChar = Color.Black;
        public static Color colorBool = Color.Green;
        public static Color colorDate = Color.Purple;
        public static Color colorDateTime = Color.Purple;
        public static Color colorCurrency = Color.Navy;

        /// <summary>
        /// Настройка цвета для удаленных записей и активной строки
        /// </summary>
        public static Color colorDeletedRecords;
        public static Color colorActiveRow = Color.WhiteSmoke;
    }
}
