/*
 * Static classes that hold shared parameters for code-page conversion, value replacement, simple
 * record filtering and export. Each field keeps its value for the whole process, so settings
 * persist between uses until overwritten.
 */
namespace iDBFShow
{
    public static class ConvertOptions
    {
        /// <summary>
        /// ActiveCodePage and NewCodePage have no initializer and start at 0.
        /// </summary>
        public static int ActiveCodePage;
        public static int NewCodePage;
        public static bool ChangeFileEncode = false;
    }

    public static class ReplaceOperation
    {
        // данные для замены значений поля
        public static string findValue = "";
        public static string ReplaceValue = "";
        public static bool ignoreCase = true;
        public static bool useStrict = false;
        public static bool useLike = true;

    }


    public static class SimplyFilterRecord
    {
        // данные для фильтра записей по полю
        public static string field = "";
        public static string value = "";
        public static string uslovie = "=";
        /// <summary>
        /// uslovie and type both start as =.
        /// </summary>
        public static string type = "=";
        public static bool ignoreCase = true;
        public static bool useStrict = false;
        public static bool useLike = true;
        
    }

    /// <summary>
    /// Параметры экспорта в другие форматы
    /// </summary>
    public static class ExportOptions
    {
        public static string FileName = "";
        public static string FilterName = "";
        public static bool openAfterExport = false;
        public static bool skipDeleted = false;
        public static char separator = ';';
        /// <summary>
        /// codePage starts at 0 and separator at a semicolon.
        /// </summary>
        public static int codePage = 0;

        /// <summary>
        /// The three column arrays are null until assigned, so readers need them set first.
        /// </summary>
        public static int[] columnsList; // список номеров колонок
        public static int[] columnsSize; // список размера колонок
        public static string[] columnsType; // список типов колонок
        /// <summary>
        /// start and end default to 0.
        /// </summary>
        public static int start;
        public static int end;
        public static bool firstLineColumnsName = false;
        public static bool onlyHeader = false;

        public static string typeDBF = "DBASEIII"; // Тип DBF файла
    }
}
