using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void настройкиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // TODO(issue 11)
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            // TODO(issue 11)
        }

        private void сайтToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 11)
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 11)
        }
    }
}
