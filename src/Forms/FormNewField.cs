using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 7)
    public class FormNewField : Form
    {
        public TextBox tbNameField = new TextBox();
        public ComboBox cbTypeField = new ComboBox();
        public NumericUpDown nSizeField = new NumericUpDown();
        public NumericUpDown nPrecField = new NumericUpDown();
        public TypeDbf typeDBF = TypeDbf.DbaseIII;
        public bool goAddRecord = false;

        public void cbTypeField_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
