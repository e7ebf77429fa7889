/*
 * Header clicks and the column-level statistics commands. A left click sorts the table in dbShow
 * by a single column, and the header painter draws that column's direction arrow. A right click on
 * a header shows the column menu, and the grid's own context menu is suppressed there. The sum,
 * count and unique-value commands act on the table column of the first selected cell. The full
 * statistics run as a background "stat" job whose result is shown by ShowStat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Helper;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// Cleared before the job starts and filled by DoWork on the background thread. WorkDone
        /// reads it on the form thread only after the job has finished.
        /// </summary>
        private List<RecordStat> recordStat; // результат задачи stat

        /// <summary>
        /// Левый щелчок по заголовку - сортировка (повторный - по убыванию), правый - меню колонки
        /// </summary>
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string name = grid.Columns[e.ColumnIndex].Name;
            if (e.Button == MouseButtons.Right)
            {
                // The right-clicked column's name is remembered for the column menu, where the
                // hide command reads it.
                activeColumnHeaderClick = name;
                contextMenuColumn.Show(Cursor.Position);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            // ExistsColumns gives the position of this grid column in sortingColumns, or a
            // negative value if it is not sorted.
            int i = SortingColumns.ExistsColumns(e.ColumnIndex);
            SortingColumn column = new SortingColumn { columnName = name, columnIndex = e.ColumnIndex, type = SortingType.ASC };
            // Only a column already sorted ascending switches to descending. Any other click,
            // including one on a column sorted descending, sorts ascending. So repeated clicks go
            // ASC, DESC, ASC.
            if (i >= 0 && SortingColumns.sortingColumns[i].type == SortingType.ASC) column.type = SortingType.DESC;
            // Only one sort column is ever kept, so sorting by a new column drops the previous
            // one.
            SortingColumns.sortingColumns.Clear();
            SortingColumns.sortingColumns.Add(column);
            dbShow.SortValue(name, column.type);
            // Refresh makes the virtual grid reread its rows in the new order and repaint the
            // header arrows.
            grid.Refresh();
        }

        //стрелка направления сортировки в заголовке колонки
        private void grid_HeaderPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells qualify, which have RowIndex -1. The top-left corner cell has
            // ColumnIndex -1 and is excluded.
            int i = e.RowIndex == -1 && e.ColumnIndex >= 0 ? SortingColumns.ExistsColumns(e.ColumnIndex) : -1;
            if (i < 0) return;
            Image image = imageList1.Images[SortingColumns.sortingColumns[i].type == SortingType.ASC ? "up.png" : "down.png"];
            // The default header is painted first and the arrow is drawn on top of it. The arrow
            // sits 2 px from the right edge and is centred vertically. For a 24 px cell and a 16
            // px image it lands 4 px below the top.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            e.Graphics.DrawImage(image, e.CellBounds.Right - image.Width - 2, e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2);
            // Handled stops the grid from painting the header again over the arrow.
            e.Handled = true;
        }

        //над заголовком колонки вместо меню грида открывается меню колонки
        private void contextMenuGrid_Opening(object sender, CancelEventArgs e)
        {
            Point p = grid.PointToClient(Cursor.Position);
            // Over a header the grid menu is cancelled, leaving the right click to
            // grid_ColumnHeaderMouseClick, which shows the column menu.
            e.Cancel = grid.HitTest(p.X, p.Y).Type == DataGridViewHitTestType.ColumnHeader;
        }

        private void сохранитьСортировкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Once the order is written to the file the sort marker no longer applies, so it is
            // cleared. The undo history is dropped together with it.
            dbShow.SaveOrder();
            SortingColumns.sortingColumns.Clear();
            UndoRedo.Clear();
            grid.RowCount = dbShow.GetCurrentCountRows();
            grid.Refresh();
            UpdateStatus();
        }

        private void toolStripButtonSaveOrder_Click(object sender, EventArgs e)
        {
            // The button only works when a table is open and it is a DBF file.
            if (dbShow != null && dbShow.FileType == FileType.DBF) сохранитьСортировкуToolStripMenuItem_Click(sender, e);
        }

        //колонка выделенной ячейки, -1 - нет выделения
        private int SelectedColumn()
        {
            // The first selected cell is used. Its grid column is looked up by name, so the result
            // is the table's column index, not the grid's.
            if (dbShow == null || grid.SelectedCells.Count <= 0) return -1;
            return dbShow.GetColumnIndexByName(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name);
        }

        private void суммаЗначенийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int column = SelectedColumn();
            if (column < 0) return;
            string name = dbShow.GetColumnName(column);
            // Only types that Design.IsNumeric accepts are summed. Other columns get an
            // explanatory message instead.
            if (!Design.IsNumeric(dbShow.GetColumnType(column)))
                MessageBox.Show("Колонка " + name + " не числовая, сумму посчитать нельзя", "Сумма значений");
            else
                MessageBox.Show("Сумма значений колонки " + name + ": " + dbShow.Sum(column), "Сумма значений");
        }

        private void суммаЗначенийToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            суммаЗначенийToolStripMenuItem_Click(sender, e);
        }

        private void количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int column = SelectedColumn();
            if (column < 0) return;
            // The value is read from the table at the selected row, and CountValue counts the
            // records in that column that hold the same value.
            string value = dbShow.GetValue(grid.SelectedCells[0].RowIndex, column);
            MessageBox.Show("Записей со значением \"" + value + "\" в колонке " + dbShow.GetColumnName(column) + ": "
                + dbShow.CountValue(column, value), "Количество записей");
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem_Click(sender, e);
        }

        private void количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int column = SelectedColumn();
            if (column < 0) return;
            MessageBox.Show("Уникальных значений в колонке " + dbShow.GetColumnName(column) + ": " + dbShow.CountUnique(column), "Количество уникальных");
        }

        private void количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem_Click(sender, e);
        }

        private void статистикаToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dbShow == null) return;
            // Clearing the field first means WorkDone shows the window only if this run actually
            // produced a result.
            recordStat = null;
            RunJob(NameWorkForBackroundThread.stat);
        }

        //окно статистики: у чисел мин, макс, среднее, сумма, у дат - самая ранняя и поздняя
        private void ShowStat()
        {
            // Non-numeric columns show their earliest and latest dates and leave average and sum
            // empty. Every row has six cells, matching the six headers.
            List<string[]> rows = recordStat.Select(s => !Design.IsNumeric(s.type)
                ? new[] { s.name, s.type, s.minDate, s.maxDate, "", "" }
                : new[] { s.name, s.type, s.min.ToString(), s.max.ToString(), s.avg.ToString(), s.sum.ToString() }).ToList();
            new FormResult("Статистика", new[] { "Колонка", "Тип", "Минимум", "Максимум", "Среднее", "Сумма" }, rows).ShowDialog();
        }
    }
}
