using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void добавитьимпортToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 8)
        }

        private void экспортToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 8)
        }

        private void разбитьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 8)
        }

        private void toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            // TODO(issue 8)
        }
    }
}
