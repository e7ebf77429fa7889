using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 10)
    public class FormMathematic : Form
    {
        public ListView listFields = new ListView();
        public ComboBox cbNameField = new ComboBox();
        public RadioButton radioButton1 = new RadioButton();
        public TextBox tNameField = new TextBox();
        public ComboBox cbType = new ComboBox();
        public NumericUpDown nSize = new NumericUpDown();
        public NumericUpDown nPrec = new NumericUpDown();
        public TextBox tFormula = new TextBox();
        public int countColumns = 0;
        public string[] columnsName;
        public string fileName = "";
        public bool visualFox = false;
        public bool goMath = false;
    }
}
