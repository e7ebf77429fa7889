/*
 * Dialog choosing which records to delete or recall, either by a number range or by comparing one
 * column with a value. Ok copies every control into the static DeleteRecallRecord fields whichever
 * mode is selected, then sets ok. The caller fills comboBoxColumns beforehand. Both numbers range
 * from 1 to 9999999.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Удаление или восстановление записей по диапазону номеров или по условию; Ок заполняет DeleteRecallRecord
    /// </summary>
    public class FormDeleteRecall : Form
    {
        public bool ok = false;
        private RadioButton radioDiapason;
        private RadioButton radioUslovie;
        private Label label1;
        public NumericUpDown numericStart;
        public NumericUpDown numericEnd;
        public ComboBox comboBoxColumns;
        private ComboBox comboBoxUslovie;
        private TextBox textValue;

        public FormDeleteRecall()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ok = true;
            // True means the start and end fields apply; false means field, uslovie and value
            // apply.
            DeleteRecallRecord.diapason = radioDiapason.Checked;
            DeleteRecallRecord.start = (int)numericStart.Value;
            DeleteRecallRecord.end = (int)numericEnd.Value;
            DeleteRecallRecord.field = comboBoxColumns.Text;
            DeleteRecallRecord.uslovie = comboBoxUslovie.Text;
            DeleteRecallRecord.value = textValue.Text;
            Close();
        }

        private void FormDeleteRecall_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            radioDiapason = new RadioButton();
            radioUslovie = new RadioButton();
            label1 = new Label();
            numericStart = new NumericUpDown();
            numericEnd = new NumericUpDown();
            comboBoxColumns = new ComboBox();
            comboBoxUslovie = new ComboBox();
            textValue = new TextBox();
            radioDiapason.Checked = true;
            radioDiapason.Location = new Point(12, 12);
            radioDiapason.Size = new Size(85, 20);
            radioDiapason.Text = "Записи с";
            numericStart.Location = new Point(100, 12);
            numericStart.Size = new Size(80, 20);
            numericStart.Maximum = numericEnd.Maximum = 9999999;
            numericStart.Minimum = numericEnd.Minimum = 1;
            label1.Location = new Point(190, 14);
            label1.Size = new Size(25, 20);
            label1.Text = "по";
            numericEnd.Location = new Point(220, 12);
            numericEnd.Size = new Size(80, 20);
            radioUslovie.Location = new Point(12, 44);
            radioUslovie.Size = new Size(85, 20);
            radioUslovie.Text = "Условие";
            comboBoxColumns.Location = new Point(100, 44);
            comboBoxColumns.Size = new Size(110, 21);
            comboBoxUslovie.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUslovie.Items.AddRange(new object[] { "=", "<>", ">", "<", ">=", "<=" });
            comboBoxUslovie.SelectedIndex = 0;
            comboBoxUslovie.Location = new Point(215, 44);
            comboBoxUslovie.Size = new Size(50, 21);
            textValue.Location = new Point(270, 44);
            textValue.Size = new Size(110, 20);
            ClientSize = new Size(392, 115);
            Controls.AddRange(new Control[] { radioDiapason, numericStart, label1, numericEnd, radioUslovie, comboBoxColumns, comboBoxUslovie, textValue });
            FormFind.AddButtons(this, "Ок", Resources.apply, 80).Click += new EventHandler(button1_Click);
            Shown += new EventHandler(FormDeleteRecall_Shown);
        }
    }
}
