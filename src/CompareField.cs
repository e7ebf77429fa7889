/*
 * Static fields hold the current field-comparison settings (mode, field, value, column indexes and
 * separator) for any caller to read or change. CompareField describes paired columns of two tables
 * as parallel arrays of names, positions, types and comparers.
 */
using System.Windows.Forms;

namespace iDBFShow
{
    public static class CompareFieldOptions
    {
        public static Type_CompareFiled type_compare;
        public static string field;
        public static string value;
        public static int[] columns;
        public static string razd;
    }
    public struct CompareField{
        public int countFields;
        public string[] columnName;
        public string[] columnNameTable2;
        public string[] comparer;
        public int[] columnPos;
        public int[] columnPosTable2;
        public string[] columnType;
        public string[] columnTypeTable2;
    }
    public enum Type_CompareFiled { Delete, Count, Value };

}
