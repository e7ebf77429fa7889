/*
 * Edits the name, type, size and decimals of a new column, or the new format of an existing one.
 * Limits come from DBF.Limits as a three-element array: minimum size, maximum size and maximum
 * decimals. The array depends on the chosen type letter and on whether the table is Visual FoxPro.
 * The caller may preset the type text and sizes before showing; Ok checks them against the limits
 * and sets goAddField.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Database.DBF;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Новая колонка или её новый формат: имя, тип, размер, знаки после запятой
    /// </summary>
    public class FormNewField : Form
    {
        public TextBox tbNameField;
        public ComboBox cbTypeField;
        public NumericUpDown nSizeField;
        public NumericUpDown nPrecField;
        public TypeDbf typeDBF = TypeDbf.DbaseIII;
        public bool goAddField = false;

        public FormNewField()
        {
            InitializeComponent();
        }

        int[] Limits()
        {
            return DBF.Limits(DBF.TypeChar(cbTypeField.Text), typeDBF == TypeDbf.VisualFoxPro);
        }

        //размер по типу; постоянный размер и знаки не правятся
        public void cbTypeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] limits = Limits();
            // A type whose minimum equals its maximum has a fixed size, which is forced and
            // locked; any other type resets to 10.
            nSizeField.Value = limits[0] == limits[1] ? limits[0] : 10;
            nSizeField.Enabled = limits[0] != limits[1];
            // Decimals reset to 0 and can be edited only when the type allows them.
            nPrecField.Value = 0;
            nPrecField.Enabled = limits[2] > 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int[] limits = Limits();
            if (tbNameField.Text.Trim() == "")
            {
                MessageBox.Show("Укажите имя колонки");
                return;
            }
            // Decimals must leave two places of the size, e.g. size 10 allows at most 8 decimals.
            if (nSizeField.Value < limits[0] || nSizeField.Value > limits[1] || nPrecField.Value > limits[2] || nPrecField.Value > 0 && nPrecField.Value > nSizeField.Value - 2)
            {
                MessageBox.Show("Размер колонки " + cbTypeField.Text + ": от " + limits[0] + " до " + limits[1] + (limits[2] > 0 ? ", знаков после запятой до " + limits[2] + ", не больше размера без двух" : ""));
                return;
            }
            goAddField = true;
            Close();
        }

        private void FormNewField_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // The preset type is saved before the Visual FoxPro types are added.
            string t = cbTypeField.Text;
            if (typeDBF == TypeDbf.VisualFoxPro) cbTypeField.Items.AddRange(new object[] { "INTEGER", "DOUBLE", "CURRENCY", "DATETIME" });
            cbTypeField.Text = t == "" ? "CHAR" : t;
            // An empty preset means a new column, so CHAR's default size is applied by calling the
            // handler directly, since it is not subscribed yet.
            if (t == "") cbTypeField_SelectedIndexChanged(this, null);
            // выбор типа меняет размер только после показа: изменение формата уже задало прежний
            cbTypeField.SelectedIndexChanged += new EventHandler(cbTypeField_SelectedIndexChanged);
            tbNameField.Focus();
        }

        private void InitializeComponent()
        {
            tbNameField = new TextBox();
            cbTypeField = new ComboBox();
            nSizeField = new NumericUpDown();
            nPrecField = new NumericUpDown();
            string[] labels = { "Имя", "Тип", "Размер", "Знаков после запятой" };
            Control[] edits = { tbNameField, cbTypeField, nSizeField, nPrecField };
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + 28 * i), AutoSize = true });
                edits[i].Location = new Point(150, 12 + 28 * i);
                edits[i].Size = new Size(120, 20);
                Controls.Add(edits[i]);
            }
            tbNameField.MaxLength = 10;
            cbTypeField.Items.AddRange(new object[] { "CHAR", "NUMERIC", "FLOAT", "DATE", "LOGICAL", "MEMO" });
            cbTypeField.KeyPress += (s, e) => e.Handled = true;
            nSizeField.Maximum = nPrecField.Maximum = 255;
            nPrecField.Enabled = false;
            FormFind.AddButtons(this, "Ок", Resources.apply, 130).Click += new EventHandler(button1_Click);
            ClientSize = new Size(290, 165);
            Text = "Новая колонка";
            Shown += new EventHandler(FormNewField_Shown);
        }
    }
}
