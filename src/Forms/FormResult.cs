/*
 * Shows a result table in the listView1 inherited from FormStructure, with one column per header
 * and one row per string array.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Таблица результата (статистика, группировка): заголовки колонок и строки
    /// </summary>
    public class FormResult : FormStructure
    {
        public FormResult(string title, string[] headers, List<string[]> rows)
        {
            Text = title;
            foreach (string h in headers) listView1.Columns.Add(h);
            foreach (string[] r in rows) listView1.Items.Add(new ListViewItem(r));
            // Width -2 sizes each column to fit both its header and its contents.
            foreach (ColumnHeader c in listView1.Columns) c.Width = -2;
        }
    }
}
