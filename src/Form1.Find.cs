/*
 * Handles search and filtering over the open table. Every path copies its settings into shared
 * state and then hands a named job to RunJob for the background worker. Search and single-cell
 * filters use the static SimplyFilterRecord fields, the filter dialog uses the filterConditions
 * array, and dbShow.findRow and findColumn set where a scan begins. The formFind instance is kept
 * between calls, so "find next" reuses the last query without reopening the dialog. Removing a
 * filter skips the worker: it clears dbShow.filteredRecords and calls WorkDone directly.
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
        /// Stays null until the first search, and its goFind flag shows whether the last dialog was
        /// confirmed.
        /// </summary>
        private FormFind formFind; // последний поиск, для Найти далее
        private FilterOneRecord[] filterConditions; // условия для big_filter

        //поиск с выбором из формы поиска, начиная после ячейки findRow, findColumn
        private void RunFind(NameWorkForBackroundThread job)
        {
            // Index 0 is the "all columns" entry added first in the list, so choosing it stores an
            // empty field name instead of a column name.
            SimplyFilterRecord.field = formFind.columnsComboBox.SelectedIndex > 0 ? formFind.columnsComboBox.Text : "";
            SimplyFilterRecord.value = formFind.value;
            SimplyFilterRecord.useLike = formFind.useLike.Checked;
            SimplyFilterRecord.useStrict = formFind.cbUseStrict.Checked;
            SimplyFilterRecord.ignoreCase = formFind.DontUseRegister.Checked;
            RunJob(job);
        }

        private void найтиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formFind == null) formFind = new FormFind();
            // Remembers the previous column choice before the list is rebuilt for the table that
            // is open now.
            string column = formFind.columnsComboBox.Text;
            formFind.columnsComboBox.Items.Clear();
            formFind.columnsComboBox.Items.Add("Все колонки");
            for (int i = 0; i < dbShow.GetCountColumns; i++) formFind.columnsComboBox.Items.Add(dbShow.GetColumnName(i));
            // IndexOf returns -1 when the new table has no column of that name, and Math.Max turns
            // that into 0, the all-columns entry.
            formFind.columnsComboBox.SelectedIndex = Math.Max(formFind.columnsComboBox.Items.IndexOf(column), 0);
            // Cleared before showing the dialog, so closing it without confirming leaves goFind
            // false and makes find next reopen the dialog.
            formFind.goFind = false;
            formFind.ShowDialog();
            if (!formFind.goFind) return;
            // Row 0 and column -1 place the start just before the first cell, so a scan that
            // begins after this position still checks cell (0,0).
            dbShow.findRow = 0;
            dbShow.findColumn = -1;
            RunFind(NameWorkForBackroundThread.find);
        }

        private void найтиДалееToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // без прошлого поиска - обычный поиск
            if (formFind == null || !formFind.goFind)
            {
                найтиToolStripMenuItem_Click(this, null);
                return;
            }
            // Find next continues after the current cell; with no current cell it starts from the
            // same spot as a fresh search.
            dbShow.findRow = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex;
            dbShow.findColumn = grid.CurrentCell == null ? -1 : grid.CurrentCell.ColumnIndex;
            RunFind(NameWorkForBackroundThread.findnext);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            найтиToolStripMenuItem_Click(this, null);
        }

        private void фильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormFilter formFilter = new FormFilter();
            for (int i = 0; i < dbShow.GetCountColumns; i++) formFilter.columnsComboBox.Items.Add(dbShow.GetColumnName(i));
            formFilter.columnsComboBox.SelectedIndex = 0;
            formFilter.ShowDialog();
            if (!formFilter.goFilter) return;
            // The checks below run on the copied array, and the first failing condition stops the
            // whole filter before any job starts.
            filterConditions = formFilter.conditions.ToArray();
            for (int i = 0; i < filterConditions.Length; i++)
            {
                FilterOneRecord f = filterConditions[i];
                // The column type decides below whether a value is required; the write goes into
                // the array element.
                filterConditions[i].typeColumn = dbShow.GetColumnType(f.positionColumn);
                // Numeric columns need a non-blank value, and a second non-blank value when the
                // condition uses two, e.g. a range with an empty upper bound is rejected.
                if (Design.IsNumeric(filterConditions[i].typeColumn) && (f.colValue.Trim() == "" || f.have2value && f.colValue2.Trim() == ""))
                {
                    MessageBox.Show("Не задано значение для числовой колонки " + f.colName, "Фильтр");
                    return;
                }
            }
            // The previous filter is cleared before big_filter runs.
            dbShow.filteredRecords = null;
            RunJob(NameWorkForBackroundThread.big_filter);
        }

        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            if (dbShow != null) фильтрToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Фильтр показанных строк по выделенной ячейке
        /// </summary>
        private void CellFilter(string uslovie)
        {
            // Assumes there is a current cell; its column index maps directly to the table column
            // because the grid has one column per table column, in order.
            DataGridViewCell cell = grid.CurrentCell;
            SimplyFilterRecord.field = dbShow.GetColumnName(cell.ColumnIndex);
            SimplyFilterRecord.type = dbShow.GetColumnType(cell.ColumnIndex);
            SimplyFilterRecord.value = dbShow.GetValue(cell.RowIndex, cell.ColumnIndex);
            // The operator string passes through unchanged, including the non-comparison "Вкл"
            // option.
            SimplyFilterRecord.uslovie = uslovie;
            RunJob(NameWorkForBackroundThread.filter);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            CellFilter("=");
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            CellFilter("<>");
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            CellFilter(">");
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            CellFilter("<");
        }

        private void вклToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CellFilter("Вкл");
        }

        private void убратьФильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit before the view is reset to all records.
            grid.EndEdit();
            dbShow.filteredRecords = null;
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void убратьФильтрToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            убратьФильтрToolStripMenuItem_Click(this, null);
        }
    }
}
