using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void найтиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void найтиДалееToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void фильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void вклToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void убратьФильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }

        private void убратьФильтрToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // TODO(issue 5)
        }
    }
}
