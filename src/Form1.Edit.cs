using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // TODO(issue 4)
        }

        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // TODO(issue 4)
        }

        private void grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // TODO(issue 4)
        }

        private void добавитьЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void дублироватьЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void перейтиКЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void копироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void вставитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void очиститьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void выровнятьПоПравомуКраюToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void удалитьПробелыСлеваToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void удалитьВсепробелыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void вВерхнийРегистрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void вНижнийРегистрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void перевернутьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        private void properCaseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 4)
        }

        public void prepareEditForm()
        {
            // TODO(issue 4)
        }
    }
}
