/*
 * Tool dialogs for modifying data, encrypting and removing duplicates. Each one lists the table's
 * columns, and on confirmation stores its inputs in form fields. The checked columns are then
 * passed to dbShow and the matching background job is started. DoWork reads these fields on the
 * worker thread, and WorkDone reports the duplicate count.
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
        /// Set on the form thread before the job starts and read by DoWork while the job runs.
        /// </summary>
        private string cryptKey; // ключ для 'crypt'
        private FuzzyAlgoritm fuzzyAlgoritm; // алгоритм и порог для 'deleteDuplicateFuzzy'
        private double fuzzyLimit;
        /// <summary>
        /// Written by DoWork and shown by WorkDone in its message.
        /// </summary>
        private int duplicatesCount; // сколько дубликатов помечено

        private void модификацияДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormModifyData form = new FormModifyData();
            // Modification and encryption offer only CHAR columns. Duplicate removal offers every
            // column.
            ListColumns(form.listFields, true);
            form.ShowDialog();
            if (!form.goModify) return;
            modifyFunction = form.function;
            RunColumnsJob(form.listFields, NameWorkForBackroundThread.modify);
        }

        private void шифрованиеДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCrypt form = new FormCrypt();
            ListColumns(form.listFields, true);
            form.ShowDialog();
            if (!form.goCrypt) return;
            cryptKey = form.textKey.Text;
            RunColumnsJob(form.listFields, NameWorkForBackroundThread.crypt);
        }

        private void удалитьДубликатыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDuplicates form = new FormDuplicates();
            ListColumns(form.listFields, false);
            form.ShowDialog();
            if (!form.goDelete) return;
            fuzzyAlgoritm = form.algoritm;
            fuzzyLimit = form.limit;
            // The algorithm and limit are stored every time. The fuzzy flag chooses between the
            // fuzzy and exact duplicate jobs.
            RunColumnsJob(form.listFields, form.fuzzy ? NameWorkForBackroundThread.deleteDuplicateFuzzy : NameWorkForBackroundThread.deleteDuplicate);
        }

        /// <summary>
        /// Колонки таблицы в список диалога (только CHAR, если onlyChar)
        /// </summary>
        private void ListColumns(ListView list, bool onlyChar)
        {
            for (int i = 0; i < dbShow.GetCountColumns; i++)
                if (!onlyChar || dbShow.GetColumnType(i) == "CHAR")
                {
                    ListViewItem item = list.Items.Add(dbShow.GetColumnName(i));
                    item.ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
                    item.SubItems.Add(dbShow.GetColumnType(i));
                }
        }

        /// <summary>
        /// Отмеченные колонки - в dbShow, и запуск фоновой работы
        /// </summary>
        private void RunColumnsJob(ListView list, NameWorkForBackroundThread job)
        {
            // If no column is checked, only a message is shown and no job is started.
            if (list.CheckedItems.Count == 0)
            {
                MessageBox.Show("Не отмечено ни одного поля");
                return;
            }
            // The dialog list's CheckedItems collection is handed to dbShow as it is, before the
            // job is started.
            dbShow.collectionColumnsForModify = list.CheckedItems;
            RunJob(job);
        }
    }
}
