/*
 * Links a second table to the main one. The first table's grid sits above grid2, and grid2 shows
 * only the second table's records that match the key value of the current main row. button3_Click
 * asks for the two key columns, builds grid2's columns once, moves the main grid into the split
 * panel and subscribes the handlers. After that, each change of the current main cell reads the
 * key and starts the filterTable2 job on the worker. button4_Click undoes all of this and closes
 * dbShow2. linkShow records which main table the link belongs to, so opening a different main
 * table closes the link on the next cell change.
 */
using System;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Helper;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// linkColumn indexes dbShow and linkColumn2 indexes dbShow2, both as chosen in the link
        /// dialog.
        /// </summary>
        private int linkColumn, linkColumn2; // ключи таблиц
        /// <summary>
        /// null means "not queried yet", so the next cell change always runs the query.
        /// </summary>
        private string linkValue; // ключ, по которому отобран grid2
        private DBShow linkShow;
        private string sort2Name;
        /// <summary>
        /// Tracks grid2's sort column and direction, separate from the main grid's sort state.
        /// </summary>
        private SortingType sort2Type = SortingType.NONE;

        /// <summary>
        /// Связать таблицы: вторая таблица в grid2, записи по ключу текущей записи
        /// </summary>
        private void связатьТаблицыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog() != DialogResult.OK) return;
            // Any existing link is torn down before the new second table replaces dbShow2.
            button4_Click(this, null);
            dbShow2 = new DBShow();
            try
            {
                dbShow2.LoadFile(openFileDialog2.FileName);
            }
            catch (Exception ex)
            {
                dbShow2 = null;
                MessageBox.Show(ex.Message);
                return;
            }
            // Asks for the key columns; if that dialog is cancelled the panel stays hidden.
            button3_Click(this, null);
            // Releases the just-loaded second table when the link dialog was cancelled and the
            // panel never opened.
            if (!splitContainer1.Visible) button4_Click(this, null);
        }

        //смена записи: отбор записей второй таблицы
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dbShow != linkShow)
            {
                //открыта другая таблица - связь закрывается
                BeginInvoke(new MethodInvoker(delegate { button4_Click(this, null); }));
                return;
            }
            // Changes that happen while the worker is busy are ignored, so the key read here and
            // the filterTable2 job never overlap another background job.
            if (grid.CurrentCell == null || worker.ThreadState == ThreadState.Busy) return;
            string value = dbShow.GetValue(grid.CurrentCell.RowIndex, linkColumn);
            // Moving within the same key, e.g. across columns of one row or between rows that
            // share a key, does not run the query again.
            if (value == linkValue) return;
            linkValue = value;
            // Empties grid2 before the query job starts.
            grid2.RowCount = 0;
            worker.SetJobName = NameWorkForBackroundThread.filterTable2;
            worker.Run();
        }

        private void grid2_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Guards against rows beyond the second table's current count, which is left
            // unreported.
            if (e.RowIndex < dbShow2.GetCurrentCountRows()) e.Value = dbShow2.GetValue(e.RowIndex, e.ColumnIndex);
        }

        private void grid2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = NotEditable(dbShow2);
        }

        private void grid2_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only format errors are caught and shown; the edit is then not stored.
                dbShow2.SetValue(e.RowIndex, e.ColumnIndex, Convert.ToString(e.Value));
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //сортировка grid2: по возрастанию, повторный щелчок - по убыванию
        private void grid2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || worker.ThreadState == ThreadState.Busy) return;
            DataGridViewColumn column = grid2.Columns[e.ColumnIndex];
            // Toggles: a repeat click on the column sorted ascending gives descending, and any
            // other click gives ascending. For example A, A, A gives ASC, DESC, ASC, and a click
            // on B after that gives ASC.
            sort2Type = sort2Name == column.Name && sort2Type == SortingType.ASC ? SortingType.DESC : SortingType.ASC;
            sort2Name = column.Name;
            // Columns use programmatic sort mode, so the grid does not draw sort glyphs itself;
            // old glyphs are cleared and only the clicked column is marked.
            foreach (DataGridViewColumn c in grid2.Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
            column.HeaderCell.SortGlyphDirection = sort2Type == SortingType.ASC ? SortOrder.Ascending : SortOrder.Descending;
            dbShow2.SortValue(sort2Name, sort2Type);
            grid2.Refresh();
        }

        private void grid2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            LimitInput(dbShow2, grid2.CurrentCell.ColumnIndex, e.Control);
        }

        private void grid2_KeyUp(object sender, KeyEventArgs e)
        {
            if (grid2.CurrentCell != null) ShowCellStatus(dbShow2, grid2);
        }

        //Связать: выбор ключей, grid2 под основным гридом
        private void button3_Click(object sender, EventArgs e)
        {
            FormLinkTables form = new FormLinkTables();
            for (int i = 0; i < dbShow.GetCountColumns; i++) form.cbField1.Items.Add(dbShow.GetColumnName(i));
            for (int i = 0; i < dbShow2.GetCountColumns; i++) form.cbField2.Items.Add(dbShow2.GetColumnName(i));
            form.ShowDialog();
            if (!form.goLink) return;
            linkColumn = form.cbField1.SelectedIndex;
            linkColumn2 = form.cbField2.SelectedIndex;
            linkShow = dbShow;
            // Resetting the key makes the call at the end of this method query grid2 even if the
            // key is unchanged.
            linkValue = null;
            // Columns and handlers are added only while the panel is hidden, so linking again with
            // the panel open keeps grid2's columns and does not subscribe twice.
            if (!splitContainer1.Visible)
            {
                for (int i = 0; i < dbShow2.GetCountColumns; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = column.HeaderText = dbShow2.GetColumnName(i);
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.DefaultCellStyle.ForeColor = Design.GetColorByTypeColumn(dbShow2.GetColumnType(i));
                    grid2.Columns.Add(column);
                }
                // Moves the main grid into the upper split panel; button4_Click moves it back onto
                // the form.
                splitContainer2.Panel1.Controls.Add(grid);
                splitContainer1.Visible = true;
                grid2.CellValueNeeded += grid2_CellValueNeeded;
                grid.CurrentCellChanged += grid_CurrentCellChanged;
            }
            // Fills grid2 at once for the current row, without waiting for the cursor to move.
            grid_CurrentCellChanged(this, null);
        }

        //Закрыть вторую таблицу и панель связи
        private void button4_Click(object sender, EventArgs e)
        {
            // Does nothing while the worker is busy, and then the panel and dbShow2 stay open.
            if (worker.ThreadState == ThreadState.Busy) return;
            if (splitContainer1.Visible)
            {
                // The unsubscriptions mirror the subscriptions made in button3_Click, so a later
                // link subscribes only once.
                grid.CurrentCellChanged -= grid_CurrentCellChanged;
                grid2.CellValueNeeded -= grid2_CellValueNeeded;
                grid2.RowCount = 0;
                grid2.Columns.Clear();
                splitContainer1.Visible = false;
                Controls.Add(grid);
                grid.BringToFront();
                sort2Type = SortingType.NONE;
            }
            if (dbShow2 != null) dbShow2.CloseDB();
            dbShow2 = null;
        }
    }
}
