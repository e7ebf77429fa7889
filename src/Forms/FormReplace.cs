/*
 * Replacement dialog. The caller fills listFields, and the user checks columns, enters the find
 * and replace text and sets the shared search options. On Заменить the checked items and both
 * texts are copied into public fields, goReplace is set and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Замена значения в отмеченных колонках
    /// </summary>
    public class FormReplace : Form
    {
        public ListView listFields;
        public ListView.CheckedListViewItemCollection checkedColumns;
        public string findValue = "";
        public string replaceValue = "";
        public CheckBox useLike = new CheckBox();
        public CheckBox cbUseStrict = new CheckBox();
        public CheckBox DontUseRegister = new CheckBox();
        public bool goReplace = false;
        private TextBox findTextBox = new TextBox();
        private TextBox replaceTextBox = new TextBox();

        public FormReplace()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goReplace = true;
            // CheckedItems is a view over listFields, so it reflects that list's check marks.
            checkedColumns = listFields.CheckedItems;
            findValue = findTextBox.Text;
            replaceValue = replaceTextBox.Text;
            Close();
        }

        private void FormReplace_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            listFields = FormFind.AddFieldList(this, 12, 150);
            Controls.Add(new Label { Text = "Найти:", Location = new Point(12, 171), AutoSize = true });
            Controls.Add(new Label { Text = "Заменить на:", Location = new Point(12, 197), AutoSize = true });
            findTextBox.Location = new Point(95, 168);
            findTextBox.Width = 242;
            replaceTextBox.Location = new Point(95, 194);
            replaceTextBox.Width = 242;
            Controls.Add(findTextBox);
            Controls.Add(replaceTextBox);
            FormFind.AddOptions(this, useLike, cbUseStrict, DontUseRegister, 222);
            FormFind.AddButtons(this, "Заменить", Resources.apply, 277).Click += new EventHandler(button1_Click);
            ClientSize = new Size(349, 308);
            Text = "Заменить";
            Shown += new EventHandler(FormReplace_Shown);
        }
    }
}
