/*
 * Dialog for removing duplicate records by the chosen fields, with exact or fuzzy matching.
 * Choosing fuzzy enables the algorithm and threshold controls, and changing the algorithm resets
 * the threshold's scale. Ok copies the choices into fuzzy, algoritm and limit and sets goDelete
 * for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Удалить дубликаты: поля, точное или нечёткое совпадение, алгоритм и порог
    /// </summary>
    public class FormDuplicates : Form
    {
        public ListView listFields;
        public RadioButton radioFuzzy;
        public ComboBox comboAlgoritm;
        public NumericUpDown numericLimit;
        private Label labelLimit;
        public bool fuzzy = false;
        public FuzzyAlgoritm algoritm;
        public double limit;
        public bool goDelete = false;

        public FormDuplicates()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            fuzzy = radioFuzzy.Checked;
            // The index is cast straight to FuzzyAlgoritm, so the combo order must match the enum
            // values.
            algoritm = (FuzzyAlgoritm)comboAlgoritm.SelectedIndex;
            limit = (double)numericLimit.Value;
            goDelete = true;
            Close();
        }

        private void radioFuzzy_CheckedChanged(object sender, EventArgs e)
        {
            comboAlgoritm.Enabled = numericLimit.Enabled = radioFuzzy.Checked;
        }

        // Левенштейн - наибольшее расстояние, Дайс - наименьшее сходство от 0 до 1
        private void comboAlgoritm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dice uses a 0 to 1 threshold with two decimals, steps of 0.05 and a start of 0.7;
            // Levenshtein uses whole numbers up to 100 starting at 1. Value is set before Maximum,
            // which works because each default fits under both maxima: 0.7 ≤ 100, then the maximum
            // drops to 1; 1 ≤ 1, then the maximum rises to 100.
            bool dice = comboAlgoritm.SelectedIndex == (int)FuzzyAlgoritm.DiceCoefficient;
            labelLimit.Text = dice ? "Наименьшее сходство" : "Наибольшее расстояние";
            numericLimit.DecimalPlaces = dice ? 2 : 0;
            numericLimit.Increment = dice ? 0.05m : 1;
            numericLimit.Value = dice ? 0.7m : 1;
            numericLimit.Maximum = dice ? 1 : 100;
        }

        private void FormDuplicates_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            listFields = FormFind.AddFieldList(this, 12, 160);
            RadioButton radioExact = new RadioButton { Text = "Точное совпадение", Location = new Point(12, 180), AutoSize = true, Checked = true };
            radioFuzzy = new RadioButton { Text = "Нечёткое совпадение", Location = new Point(180, 180), AutoSize = true };
            radioFuzzy.CheckedChanged += new EventHandler(radioFuzzy_CheckedChanged);
            comboAlgoritm = new ComboBox { Location = new Point(12, 206), Size = new Size(328, 21), DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            comboAlgoritm.Items.AddRange(new object[] { "Расстояние Левенштейна", "Коэффициент Дайса" });
            labelLimit = new Label { Location = new Point(12, 237), AutoSize = true };
            numericLimit = new NumericUpDown { Location = new Point(180, 235), Size = new Size(80, 20), Enabled = false };
            comboAlgoritm.SelectedIndexChanged += new EventHandler(comboAlgoritm_SelectedIndexChanged);
            comboAlgoritm.SelectedIndex = 0;
            FormFind.AddButtons(this, "Ок", Resources.apply, 266).Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] { radioExact, radioFuzzy, comboAlgoritm, labelLimit, numericLimit });
            ClientSize = new Size(352, 301);
            Text = "Удалить дубликаты";
            Shown += new EventHandler(FormDuplicates_Shown);
        }
    }
}
