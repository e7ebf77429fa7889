using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // TODO(issue 6)
        }

        private void сохранитьСортировкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void toolStripButtonSaveOrder_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void суммаЗначенийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void суммаЗначенийToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void количествоЗаписейСоЗначениемВВыделеннойЯчейкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void количествоУникальныйЗаписейПоСтолбцуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void количествоУникальныхЗначенийПоСтолбцуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }

        private void статистикаToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 6)
        }
    }
}
