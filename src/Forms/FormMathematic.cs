/*
 * Computes a formula over numeric columns into an existing or a new column. The caller fills
 * listFields and cbNameField and sets fileName and visualFox before showing. On Execute the
 * formula is test-parsed by DBShow.Calculate with a resolver that checks each name against
 * listFields and records the distinct columns in columnsName and countColumns. After closing, the
 * caller reads goMath, the formula, the target choice and, for a new column, its name, type, size
 * and decimals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Математические операции: формула и колонка результата
    /// </summary>
    public class FormMathematic : Form
    {
        public ListView listFields = new ListView();
        public ComboBox cbNameField = new ComboBox();
        public RadioButton radioButton1 = new RadioButton();
        private RadioButton radioButton2 = new RadioButton();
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

        public FormMathematic()
        {
            InitializeComponent();
        }

        //формула разбирается, её колонки есть в списке
        private void button1_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            try
            {
                // The call only validates the formula. The resolver returns 1 for every column, so
                // the result is discarded, and an unknown name throws FormatException, which is
                // shown as a message.
                DBShow.Calculate(tFormula.Text, delegate (string name)
                {
                    string column = null;
                    foreach (ListViewItem item in listFields.Items)
                        if (string.Compare(item.Text, name, true) == 0) column = item.Text;
                    if (column == null) throw new FormatException("Нет числовой колонки " + name);
                    if (!names.Contains(column)) names.Add(column);
                    return 1;
                });
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // radioButton1 means a new column, which needs a non-blank name; otherwise an existing
            // target must be selected.
            if (radioButton1.Checked ? tNameField.Text.Trim() == "" : cbNameField.SelectedIndex < 0)
            {
                MessageBox.Show("Не выбрана колонка для результата");
                return;
            }
            countColumns = names.Count;
            columnsName = names.ToArray();
            goMath = true;
            Close();
        }

        //двойной щелчок по колонке - её имя в формулу
        private void listFields_DoubleClick(object sender, EventArgs e)
        {
            // SelectedText replaces the current selection in the formula, or inserts at the caret
            // if nothing is selected.
            if (listFields.SelectedItems.Count > 0) tFormula.SelectedText = listFields.SelectedItems[0].Text;
        }

        private void UpdateControls(object sender, EventArgs e)
        {
            bool newColumn = radioButton1.Checked;
            int typeIndex = cbType.SelectedIndex; // NUMERIC, FLOAT, DOUBLE, INTEGER, CURRENCY
            cbNameField.Enabled = !newColumn;
            tNameField.Enabled = cbType.Enabled = newColumn;
            // Size is editable only for NUMERIC and FLOAT (indices 0 and 1). Decimals are also
            // editable for DOUBLE (index 2).
            nSize.Enabled = newColumn && typeIndex < 2;
            nPrec.Enabled = newColumn && typeIndex < 3;
            // Fixed values: DOUBLE gets size 8, INTEGER size 4 with 0 decimals, CURRENCY size 8
            // with 4 decimals.
            if (typeIndex >= 2) nSize.Value = typeIndex == 3 ? 4 : 8;
            if (typeIndex >= 3) nPrec.Value = typeIndex == 3 ? 0 : 4;
        }

        private void FormMathematic_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            Text = "Математические операции - " + Path.GetFileName(fileName);
            cbType.Items.AddRange(new[] { "NUMERIC", "FLOAT" });
            // The Visual FoxPro types are added after NUMERIC and FLOAT, so their indices 2 to 4
            // match the checks in UpdateControls.
            if (visualFox) cbType.Items.AddRange(new[] { "DOUBLE", "INTEGER", "CURRENCY" });
            // Setting the index fires UpdateControls through SelectedIndexChanged, so the size and
            // decimal boxes match the default type.
            cbType.SelectedIndex = 0;
            // The target column defaults to the last one listed.
            if (cbNameField.Items.Count > 0) cbNameField.SelectedIndex = cbNameField.Items.Count - 1;
            tFormula.Focus();
        }

        private void InitializeComponent()
        {
            Button button1 = new Button(), button2 = new Button();
            void Put(Control c, int x, int y, int w, string text)
            {
                c.Location = new Point(x, y);
                c.Width = w;
                c.Text = text;
                Controls.Add(c);
            }
            Put(new Label(), 12, 9, 185, "Числовые колонки:");
            Put(listFields, 12, 27, 185, "");
            Put(new Label(), 210, 9, 250, "Формула (+ - * / и скобки):");
            Put(tFormula, 210, 27, 250, "");
            Put(radioButton2, 210, 60, 100, "В колонку:");
            Put(cbNameField, 310, 59, 150, "");
            Put(radioButton1, 210, 88, 180, "В новую колонку:");
            Put(new Label(), 228, 117, 80, "Имя:");
            Put(tNameField, 310, 114, 150, "");
            Put(new Label(), 228, 143, 80, "Тип:");
            Put(cbType, 310, 140, 150, "");
            Put(new Label(), 228, 169, 80, "Размер:");
            Put(nSize, 310, 166, 55, "");
            Put(new Label(), 370, 169, 35, "Дес.:");
            Put(nPrec, 410, 166, 50, "");
            Put(button1, 304, 222, 75, "Выполнить");
            Put(button2, 385, 222, 75, "Отмена");
            listFields.Height = 218;
            listFields.View = View.Details;
            listFields.FullRowSelect = true;
            listFields.Columns.Add("Колонка", 100);
            listFields.Columns.Add("Тип", 70);
            listFields.DoubleClick += new EventHandler(listFields_DoubleClick);
            radioButton2.Checked = true;
            radioButton1.CheckedChanged += new EventHandler(UpdateControls);
            cbNameField.DropDownStyle = cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.SelectedIndexChanged += new EventHandler(UpdateControls);
            tNameField.CharacterCasing = CharacterCasing.Upper;
            tNameField.MaxLength = 10;
            nSize.Minimum = 1;
            nSize.Maximum = 20;
            nSize.Value = 12;
            nPrec.Maximum = 18;
            nPrec.Value = 2;
            button1.Click += new EventHandler(button1_Click);
            button2.Click += delegate { Close(); };
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(472, 257);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(FormMathematic_Shown);
        }
    }
}
