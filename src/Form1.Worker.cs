/*
 * The background-job cycle. ShowPanelWithProgressBar covers and disables the grid. A timer calls
 * ShowProgress while DoWork runs the chosen table operation off the form thread. WorkDone then
 * restores the grid, refreshes the row count and status, and shows any job-specific result.
 * Results cross between threads through form fields such as recordStat and duplicatesCount, which
 * are written in DoWork and read in WorkDone.
 */
using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// Показать панель с прогресс баром поверх грида
        /// </summary>
        public void ShowPanelWithProgressBar()
        {
            // Any cell edit in progress is committed before the grid is disabled.
            grid.EndEdit();
            progress.Value = 0;
            procent.Text = "0%";
            // The counter is reset so that the first progress reading starts from zero.
            if (dbShow != null) dbShow.count_modify_record_now = 0;
            panelWork.Visible = true;
            panelWork.BringToFront();
            grid.Enabled = false; // грид не читает и не пишет таблицу, пока работает фоновый поток
            // DoEvents lets the panel paint before the job starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Прогресс работы фонового потока (вызывается таймером)
        /// </summary>
        public void ShowProgress()
        {
            if (dbShow == null) return;
            operationName.Text = "Выполняется: " + worker.SetJobName;
            // The row count is at least 1, so an empty table cannot cause a division by zero.
            int count = Math.Max(dbShow.GetCurrentCountRows(), 1);
            // For example, 250 of 1000 rows gives 25. The result is capped at 100, and the line
            // below raises a negative value to 0.
            int value = Math.Min(dbShow.count_modify_record_now * 100 / count, 100);
            progress.Value = Math.Max(value, 0);
            procent.Text = progress.Value + "%";
        }

        /// <summary>
        /// Работа фонового потока (выполняется не в потоке формы)
        /// </summary>
        public void DoWork(NameWorkForBackroundThread job)
        {
            switch (job)
            {
                // записи
                case NameWorkForBackroundThread.delete:
                case NameWorkForBackroundThread.recall:
                    // Delete and recall share DeleteRows with the delete/recall condition. The
                    // second argument is true only for recall.
                    dbShow.DeleteRows(dbShow.DeleteRecallCondition(), job == NameWorkForBackroundThread.recall, false);
                    break;
                case NameWorkForBackroundThread.deleteAll:
                case NameWorkForBackroundThread.recallAll:
                case NameWorkForBackroundThread.invertDelete:
                    // A null condition covers all records. The third argument is true only for
                    // inverting the deletion marks.
                    dbShow.DeleteRows(null, job == NameWorkForBackroundThread.recallAll, job == NameWorkForBackroundThread.invertDelete);
                    break;
                case NameWorkForBackroundThread.only_deleted:
                case NameWorkForBackroundThread.hide_deleted:
                    // The argument is true for showing only deleted records and false for hiding
                    // them.
                    dbShow.ShowDeleted(job == NameWorkForBackroundThread.only_deleted);
                    break;
                case NameWorkForBackroundThread.mix:
                    dbShow.Mix();
                    break;
                case NameWorkForBackroundThread.modify_column:
                    dbShow.ModifyColumn(modifyColumn, modifyFunction);
                    break;

                // поиск и фильтры
                case NameWorkForBackroundThread.find:
                case NameWorkForBackroundThread.findnext:
                    dbShow.Find();
                    break;
                case NameWorkForBackroundThread.replace:
                    dbShow.Replace();
                    break;
                case NameWorkForBackroundThread.filter:
                    dbShow.SimplyFilter();
                    break;
                case NameWorkForBackroundThread.big_filter:
                    dbShow.Filter(filterConditions);
                    break;
                case NameWorkForBackroundThread.globalFilter:
                    dbShow.GlobalFilter();
                    break;

                // статистика
                case NameWorkForBackroundThread.stat:
                    recordStat = dbShow.Stat();
                    break;

                // импорт и экспорт
                case NameWorkForBackroundThread.append:
                    dbShow.AppendFiles(false);
                    break;
                case NameWorkForBackroundThread.appendTo:
                    dbShow.AppendFiles(true);
                    break;
                case NameWorkForBackroundThread.exportHTML:
                    dbShow.ExportHTML();
                    break;
                case NameWorkForBackroundThread.exportSQL:
                    dbShow.ExportSQL();
                    break;
                case NameWorkForBackroundThread.exportXLS:
                    dbShow.ExportXLS();
                    break;
                case NameWorkForBackroundThread.exportXLSX:
                    dbShow.ExportXLSX();
                    break;
                case NameWorkForBackroundThread.exportDBF:
                    dbShow.ExportDBF();
                    break;

                // инструменты
                case NameWorkForBackroundThread.modify:
                    dbShow.ModifyColumns(modifyFunction);
                    break;
                case NameWorkForBackroundThread.crypt:
                    dbShow.Crypt(cryptKey);
                    break;
                case NameWorkForBackroundThread.convert:
                    dbShow.ConvertCodePage();
                    break;
                case NameWorkForBackroundThread.deleteDuplicate:
                case NameWorkForBackroundThread.deleteDuplicateFuzzy:
                    // The count is kept for the message in WorkDone.
                    duplicatesCount = dbShow.DeleteDuplicates(job == NameWorkForBackroundThread.deleteDuplicateFuzzy, fuzzyAlgoritm, fuzzyLimit);
                    break;

                // математика, сравнение, связь таблиц
                case NameWorkForBackroundThread.mathematic:
                    dbShow.Mathematic();
                    break;
                case NameWorkForBackroundThread.compareField:
                    dbShow.CompareFieldRecords(dbShow2, compareField);
                    break;
                case NameWorkForBackroundThread.filterTable2:
                    dbShow2.FilterTable2(linkColumn2, linkValue);
                    // Sorting is applied after filtering the second table only if a sort type is
                    // set.
                    if (sort2Type != SortingType.NONE) dbShow2.SortValue(sort2Name, sort2Type);
                    break;
            }
        }

        /// <summary>
        /// Окончание работы: прячем панель, обновляем грид и строку состояния
        /// </summary>
        public void WorkDone(NameWorkForBackroundThread job)
        {
            // The panel and grid are restored before the null check, so the form is usable again
            // even when no table is open.
            panelWork.Visible = false;
            grid.Enabled = true;
            if (dbShow == null) return;
            // Many jobs change the number of visible rows, for example filters and deletions, so
            // the virtual grid's row count is reread.
            grid.RowCount = dbShow.GetCurrentCountRows();
            grid.Refresh();
            UpdateStatus();
            UpdateUndoRedo();
            switch (job)
            {
                // записи

                // поиск и фильтры
                case NameWorkForBackroundThread.find:
                case NameWorkForBackroundThread.findnext:
                    // A negative findRow means nothing was found. Otherwise the grid's indexer
                    // takes the column first, then the row.
                    if (dbShow.findRow < 0) MessageBox.Show("Значение не найдено", "Поиск");
                    else grid.CurrentCell = grid[dbShow.findColumn, dbShow.findRow];
                    break;
                case NameWorkForBackroundThread.replace:
                    MessageBox.Show("Заменено значений: " + dbShow.replaced, "Замена");
                    break;

                // статистика
                case NameWorkForBackroundThread.stat:
                    // recordStat stays null if the job produced no result, and then no window is
                    // shown.
                    if (recordStat != null) ShowStat();
                    break;

                // импорт и экспорт
                case NameWorkForBackroundThread.exportHTML:
                case NameWorkForBackroundThread.exportSQL:
                case NameWorkForBackroundThread.exportXLS:
                case NameWorkForBackroundThread.exportXLSX:
                case NameWorkForBackroundThread.exportDBF:
                    OpenExported();
                    break;

                // инструменты
                case NameWorkForBackroundThread.deleteDuplicate:
                case NameWorkForBackroundThread.deleteDuplicateFuzzy:
                    MessageBox.Show("Помечено на удаление дубликатов: " + duplicatesCount);
                    break;

                // математика, сравнение, связь таблиц
                case NameWorkForBackroundThread.compareField:
                    button4_Click(this, null); // вторая таблица закрывается
                    break;
                case NameWorkForBackroundThread.filterTable2:
                    // The second grid is resized to match the filtered second table.
                    grid2.RowCount = dbShow2.GetCurrentCountRows();
                    grid2.Refresh();
                    grid_CurrentCellChanged(this, null); // запись успела смениться
                    break;
            }
        }

        /// <summary>
        /// Кнопка отмены на панели прогресса
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            worker.Cancel();
        }
    }
}
