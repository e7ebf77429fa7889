/*
 * Sort settings: a list of column names, and one column's name, index and direction.
 */
namespace iDBFShow
{
    public struct SortedColumns
    {
        public string[] columnName;
    }

    public struct SortingColumn
    {
        public string columnName;
        public int columnIndex;
        public SortingType type;
    }
}
