/*
 * Handlers for the settings, site and about menu items. The settings dialog is offered the
 * code-page entries of toolStripMenuItem2. Once it is confirmed, the options are saved and
 * reapplied to the grid, and the grid's rows are rebuilt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// пункт меню настройки
        /// </summary>
        private void настройкиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The code-page list is copied out of the toolStripMenuItem2 items, so the settings
            // dialog gets its own array rather than the menu's item collection.
            object[] codePages = new object[toolStripMenuItem2.Items.Count];
            toolStripMenuItem2.Items.CopyTo(codePages, 0);
            FormSettings formSettings = new FormSettings(codePages);
            formSettings.ShowDialog();
            // goSave is true only when the dialog was confirmed. Closing it any other way saves
            // nothing and leaves the grid as it is.
            if (formSettings.goSave)
            {
                new Options().SaveOptions();
                ApplyGridOptions();
                // строки пересоздаются с новой высотой под шрифт
                int rows = grid.RowCount;
                grid.RowCount = 0;
                grid.RowCount = rows;
            }
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            настройкиToolStripMenuItem1_Click(this, null);
        }

        /// <summary>
        /// пункт меню сайт: адрес сервера обновлений без пути
        /// </summary>
        private void сайтToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // GetLeftPart(UriPartial.Authority) keeps only the scheme, host and port and drops
                // the path and query. A malformed updatePath throws here, and so does a failure in
                // Process.Start, and both are caught below.
                Process.Start(new Uri(OptionsValue.updatePath).GetLeftPart(UriPartial.Authority));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось открыть сайт: " + ex.Message);
            }
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(VERSION + "\nПросмотр и редактирование таблиц DBF, TXT, CSV и MEM", "О программе");
        }
    }
}
