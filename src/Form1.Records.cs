using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // TODO(issue 3)
        }

        private void удалениеЗаписейToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void восстановлениеЗаписейToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void восстановитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void инверрироватьУдалениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void сжатьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void очиститьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void усечениеФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void толькоУдалённыеФайлыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void неПоказыватьУдаленныеЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void показатьВсеЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void зполнитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void выровнятьПоПравомуКраюToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void удалитьПробелыСлеваToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void удалитьВсеПробелыToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void вВерхнийРегистрToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void вНижнийРегистрToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void перевернутьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        private void properCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 3)
        }

        public void RunBackgroundModifyProcess(FunctionForModify function)
        {
            // TODO(issue 3)
        }
    }
}
