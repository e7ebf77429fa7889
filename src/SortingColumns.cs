/*
 * Holds one shared list of the columns chosen for sorting and finds a column's position in it by
 * index.
 */
using System.Collections.Generic;

namespace iDBFShow
{
    public static class SortingColumns
    {
        /// <summary>
        /// Существует ли столбец в массиве сортированных
        /// </summary>
        public static int ExistsColumns(int index)
        {
            // Returns the list position of the first entry whose columnIndex equals index, or -1
            // when none does.
            for (int i = 0; i <= sortingColumns.Count - 1; i++)
                if (sortingColumns[i].columnIndex == index)
                    return i;
            return -1;
            
        }

        /// <summary>
        /// Иманы колонок по которым нужно сосртировать
        /// </summary>
        public static List<SortingColumn> sortingColumns = new List<SortingColumn>();
    }
}
