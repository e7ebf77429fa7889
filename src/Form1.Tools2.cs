using System;
using System.Windows.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void связатьТаблицыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TODO(issue 10)
        }

        private void grid2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // TODO(issue 10)
        }

        private void grid2_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // TODO(issue 10)
        }

        private void grid2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // TODO(issue 10)
        }

        private void grid2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // TODO(issue 10)
        }

        private void grid2_KeyUp(object sender, KeyEventArgs e)
        {
            // TODO(issue 10)
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // TODO(issue 10)
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // TODO(issue 10)
        }
    }
}
