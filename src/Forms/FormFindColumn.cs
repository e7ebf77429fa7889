using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 7)
    public class FormFindColumn : Form
    {
        public TextBox textBox1 = new TextBox();
        public bool goFindColumn = false;
    }
}
