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
            progress.Value = 0;
            procent.Text = "0%";
            if (dbShow != null) dbShow.count_modify_record_now = 0;
            panelWork.Visible = true;
            panelWork.BringToFront();
            grid.Enabled = false; // грид не читает и не пишет таблицу, пока работает фоновый поток
            Application.DoEvents();
        }

        /// <summary>
        /// Прогресс работы фонового потока (вызывается таймером)
        /// </summary>
        public void ShowProgress()
        {
            if (dbShow == null) return;
            operationName.Text = "Выполняется: " + worker.SetJobName;
            int count = Math.Max(dbShow.GetCurrentCountRows(), 1);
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
                    dbShow.DeleteRows(dbShow.DeleteRecallCondition(), job == NameWorkForBackroundThread.recall, false);
                    break;
                case NameWorkForBackroundThread.deleteAll:
                case NameWorkForBackroundThread.recallAll:
                case NameWorkForBackroundThread.invertDelete:
                    dbShow.DeleteRows(null, job == NameWorkForBackroundThread.recallAll, job == NameWorkForBackroundThread.invertDelete);
                    break;
                case NameWorkForBackroundThread.only_deleted:
                case NameWorkForBackroundThread.hide_deleted:
                    dbShow.ShowDeleted(job == NameWorkForBackroundThread.only_deleted);
                    break;
                case NameWorkForBackroundThread.mix:
                    dbShow.Mix();
                    break;
                case NameWorkForBackroundThread.modify_column:
                    dbShow.ModifyColumn(modifyColumn, modifyFunction);
                    break;

                // поиск и фильтры
                case NameWorkForBackroundThread.find: // TODO(issue 5)
                    break;

                // статистика
                case NameWorkForBackroundThread.stat: // TODO(issue 6)
                    break;

                // импорт и экспорт
                case NameWorkForBackroundThread.append: // TODO(issue 8)
                    break;

                // инструменты
                case NameWorkForBackroundThread.modify: // TODO(issue 9)
                    break;

                // математика, сравнение, связь таблиц
                case NameWorkForBackroundThread.mathematic: // TODO(issue 10)
                    break;
            }
        }

        /// <summary>
        /// Окончание работы: прячем панель, обновляем грид и строку состояния
        /// </summary>
        public void WorkDone(NameWorkForBackroundThread job)
        {
            panelWork.Visible = false;
            grid.Enabled = true;
            if (dbShow == null) return;
            grid.RowCount = dbShow.GetCurrentCountRows();
            grid.Refresh();
            UpdateStatus();
            switch (job)
            {
                // записи

                // поиск и фильтры

                // статистика

                // импорт и экспорт

                // инструменты

                // математика, сравнение, связь таблиц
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
