/*
 * Record-level commands: delete and recall, pack, truncate, fill, filters on deleted records and
 * column text changes. Long operations go through RunJob, which shows the progress panel and
 * starts the worker on a named job. Operations run directly on dbShow call WorkDone(none)
 * afterwards to refresh the view. The worker receives only a job name, so the modify_column job
 * reads its column and function from the fields set just before it starts. Dialog-driven commands
 * check their input and return early, so no job starts on invalid input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// Written just before the job starts and read by it, so they must not change while a job
        /// is running.
        /// </summary>
        private int modifyColumn; // колонка и функция для 'modify_column'
        private FunctionForModify modifyFunction; // и для 'modify'

        private void RunJob(NameWorkForBackroundThread job)
        {
            // The progress panel is shown before the worker starts.
            ShowPanelWithProgressBar();
            worker.SetJobName = job;
            worker.Run();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            if (dbShow == null || grid.SelectedCells.Count == 0) return;
            // SelectedCells can hold several cells per row, so rows are de-duplicated; e.g. cells
            // in rows 2, 2 and 5 give [2, 5], in the order they are met.
            List<int> rows = new List<int>();
            foreach (DataGridViewCell c in grid.SelectedCells)
                if (!rows.Contains(c.RowIndex)) rows.Add(c.RowIndex);
            dbShow.DeleteSelected(rows.ToArray());
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Goes through the toolbar button's enabled state, so the Delete key works only when
            // the button does.
            if (e.KeyCode == Keys.Delete && toolStripButtonDelete.Enabled) toolStripButtonDelete_Click(sender, e);
        }

        /// <summary>
        /// Диалог удаления/восстановления, затем фоновая работа job
        /// </summary>
        private void RunDeleteRecall(NameWorkForBackroundThread job, string title)
        {
            FormDeleteRecall f = new FormDeleteRecall();
            f.Text = title;
            for (int i = 0; i < dbShow.GetCountColumns; i++) f.comboBoxColumns.Items.Add(dbShow.GetColumnName(i));
            // The end of the range defaults to the row count, and to at least 1 for an empty
            // table.
            f.numericEnd.Value = Math.Max(dbShow.GetCurrentCountRows(), 1);
            f.ShowDialog();
            if (!f.ok) return;
            // A null condition means no job can run. The message depends on the range flag: if it
            // is set the range has no records, otherwise the chosen column is missing.
            if (dbShow.DeleteRecallCondition() == null)
            {
                MessageBox.Show(DeleteRecallRecord.diapason ? "Диапазон не содержит записей" : "Нет колонки " + DeleteRecallRecord.field, title);
                return;
            }
            RunJob(job);
        }

        private void удалениеЗаписейToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunDeleteRecall(NameWorkForBackroundThread.delete, "Удаление записей");
        }

        private void восстановлениеЗаписейToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunDeleteRecall(NameWorkForBackroundThread.recall, "Восстановление записей");
        }

        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunJob(NameWorkForBackroundThread.deleteAll);
        }

        private void восстановитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunJob(NameWorkForBackroundThread.recallAll);
        }

        private void инверрироватьУдалениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunJob(NameWorkForBackroundThread.invertDelete);
        }

        private void сжатьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Packing runs directly, only after a Yes, and then the view is refreshed.
            if (MessageBox.Show("Удалить из файла помеченные на удаление записи?", "Сжать файл", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            dbShow.Pack();
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void очиститьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Удалить из файла все записи?", "Очистить файл", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Truncate(0) is used only by this confirmed "clear file" command; the truncate dialog
            // below rejects values under 1.
            dbShow.Truncate(0);
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void усечениеФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAddRecords f = new FormAddRecords();
            f.Text = "Усечение файла";
            f.label.Text = "Оставить записей:";
            f.ShowDialog();
            if (!f.goGo) return;
            // At least one record must be kept, e.g. 0 is rejected here and does not clear the
            // file.
            if (f.value < 1)
            {
                MessageBox.Show("Оставить можно не меньше одной записи", f.Text);
                return;
            }
            dbShow.Truncate(f.value);
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void толькоУдалённыеФайлыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunJob(NameWorkForBackroundThread.only_deleted);
        }

        private void неПоказыватьУдаленныеЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunJob(NameWorkForBackroundThread.hide_deleted);
        }

        private void показатьВсеЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "Show all" only drops the filter; deleted-record marks stay as they are.
            dbShow.filteredRecords = null;
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void зполнитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormFill f = new FormFill();
            f.columnType = new string[dbShow.GetCountColumns];
            for (int i = 0; i < dbShow.GetCountColumns; i++)
            {
                f.columnType[i] = dbShow.GetColumnType(i);
                f.columnsComboBox.Items.Add(dbShow.GetColumnName(i));
                f.comboBoxUslovieColumns.Items.Add(dbShow.GetColumnName(i));
            }
            // Preselects the current cell's column, or the first column when there is no current
            // cell.
            f.columnsComboBox.SelectedIndex = grid.CurrentCell == null ? 0 : grid.CurrentCell.ColumnIndex;
            // The row range defaults to 1 through the current row count and can be changed in the
            // dialog.
            f.min = 1;
            f.max = dbShow.GetCurrentCountRows();
            f.ShowDialog();
            if (!f.goFill) return;
            // The lookup runs every time, but a missing column counts only when a condition is
            // used.
            int col = dbShow.GetColumnIndexByName(f.comboBoxUslovieColumns.Text);
            if (f.useUslovie && col < 0)
            {
                MessageBox.Show("Нет колонки " + f.comboBoxUslovieColumns.Text, f.Text);
                return;
            }
            try
            {
                // null value means no constant is given, and null condition means all rows in the
                // range.
                dbShow.Fill(f.selectedColumnIndex, f.useConst ? f.value : null, f.min, f.max,
                    f.useUslovie ? dbShow.Condition(col, f.comboBoxUslovie.Text, f.textBoxUslovieValue.Text, f.checkNoCase.Checked) : null);
            }
            catch (FormatException ex)
            {
                // Format errors are shown, but the view is still refreshed afterwards.
                MessageBox.Show(ex.Message, f.Text);
            }
            WorkDone(NameWorkForBackroundThread.none);
        }

        private void выровнятьПоПравомуКраюToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.RightAlign);
        }

        private void удалитьПробелыСлеваToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.TrimStart);
        }

        private void удалитьВсеПробелыToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.RemoveSpaces);
        }

        private void вВерхнийРегистрToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.Upper);
        }

        private void вНижнийРегистрToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.Lower);
        }

        private void перевернутьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.Reverse);
        }

        private void properCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunBackgroundModifyProcess(FunctionForModify.ProperCase);
        }

        /// <summary>
        /// Функция модификации для всей колонки текущей ячейки в фоне ('modify_column')
        /// </summary>
        public void RunBackgroundModifyProcess(FunctionForModify function)
        {
            // The column comes from the current cell, which must exist.
            modifyColumn = grid.CurrentCell.ColumnIndex;
            modifyFunction = function;
            RunJob(NameWorkForBackroundThread.modify_column);
        }
    }
}
