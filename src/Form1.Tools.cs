using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void модификацияДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 9)
        }

        private void шифрованиеДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 9)
        }

        private void удалитьДубликатыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 9)
        }
    }
}
