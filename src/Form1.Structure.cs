using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void сравнитьСтруктурыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 7)
        }

        private void структураФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 7)
        }

        private void скрытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 7)
        }

        private void видимостьКолонокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 7)
        }

        private void колонкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 7)
        }
    }
}
