/*
 * Collects one or more filter conditions for a table. Each condition stores the chosen column's
 * name and index, an operator and one or two values. It goes into conditions and appears as a text
 * line in the list box at the same index. The caller fills columnsComboBox, shows the form, then
 * reads goFilter and conditions once it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Фильтр по одному или нескольким условиям; пустой список при фильтре берёт введённое условие
    /// </summary>
    public class FormFilter : Form
    {
        public bool goFilter = false;
        /// <summary>
        /// Index i here always matches item i of conditionsList, because adding and deleting change
        /// both together.
        /// </summary>
        public List<FilterOneRecord> conditions = new List<FilterOneRecord>();
        public ComboBox columnsComboBox = new ComboBox();
        private ComboBox uslovieComboBox = new ComboBox();
        private TextBox valueTextBox = new TextBox();
        private TextBox value2TextBox = new TextBox();
        private ListBox conditionsList = new ListBox();

        public FormFilter()
        {
            InitializeComponent();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            FilterOneRecord f = new FilterOneRecord();
            f.colName = columnsComboBox.Text;
            f.positionColumn = columnsComboBox.SelectedIndex;
            f.uslovie = uslovieComboBox.Text;
            f.colValue = valueTextBox.Text;
            // The second box is enabled only for "между", so have2value is true only for that
            // operator; colValue2 is stored either way.
            f.have2value = value2TextBox.Enabled;
            f.colValue2 = value2TextBox.Text;
            conditions.Add(f);
            conditionsList.Items.Add(f.colName + " " + f.uslovie + " " + f.colValue + (f.have2value ? " и " + f.colValue2 : ""));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int i = conditionsList.SelectedIndex;
            // A negative index means no list item is selected, so nothing is removed.
            if (i < 0) return;
            conditions.RemoveAt(i);
            conditionsList.Items.RemoveAt(i);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With an empty list, the condition typed in the boxes is added first, so a single
            // condition needs no Add click. goFilter is set only here, so Cancel leaves it false.
            if (conditions.Count == 0) buttonAdd_Click(this, null);
            goFilter = true;
            Close();
        }

        private void FormFilter_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            valueTextBox.Focus();
        }

        private void InitializeComponent()
        {
            columnsComboBox.DropDownStyle = uslovieComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            columnsComboBox.SetBounds(12, 12, 120, 21);
            uslovieComboBox.SetBounds(138, 12, 65, 21);
            uslovieComboBox.Items.AddRange(new object[] { "=", "<>", ">=", "<=", ">", "<", "Вкл", "между" });
            uslovieComboBox.SelectedIndex = 0;
            // второе значение - только для "между"
            uslovieComboBox.SelectedIndexChanged += delegate { value2TextBox.Enabled = uslovieComboBox.Text == "между"; };
            valueTextBox.SetBounds(209, 12, 90, 20);
            value2TextBox.SetBounds(305, 12, 90, 20);
            value2TextBox.Enabled = false;
            conditionsList.SetBounds(12, 68, 383, 95);
            Button add = new Button { Text = "Добавить", Location = new Point(12, 39), Size = new Size(75, 23) };
            Button delete = new Button { Text = "Удалить", Location = new Point(93, 39), Size = new Size(75, 23) };
            add.Click += new EventHandler(buttonAdd_Click);
            delete.Click += new EventHandler(buttonDelete_Click);
            Controls.AddRange(new Control[] { columnsComboBox, uslovieComboBox, valueTextBox, value2TextBox, add, delete, conditionsList });
            FormFind.AddButtons(this, "Фильтр", Resources.filtr, 172).Click += new EventHandler(button1_Click);
            ClientSize = new Size(407, 203);
            Text = "Фильтр";
            Shown += new EventHandler(FormFilter_Shown);
        }
    }
}
