/*
 * A small modal dialog asking for a whole number from 0 to 100,000,000, starting at 1, with a
 * caption label the caller may change. Pressing OK sets goGo and copies the number to value, and
 * closing any other way leaves both at their defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Число: сколько записей добавить (номер записи для перехода, число записей при усечении). value и goGo меняет только ОК
    /// </summary>
    public class FormAddRecords : Form
    {
        public int value = 0;
        public bool goGo = false;
        public Label label;
        private NumericUpDown numericValue;

        public FormAddRecords()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goGo = true;
            // The maximum of 100,000,000 keeps the decimal within int range.
            value = Convert.ToInt32(numericValue.Value);
            Close();
        }

        private void FormAddRecords_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // The whole text is selected, so typing replaces the default of 1.
            numericValue.Select(0, numericValue.Text.Length);
        }

        private void InitializeComponent()
        {
            label = new Label();
            numericValue = new NumericUpDown();
            ((ISupportInitialize)numericValue).BeginInit();
            SuspendLayout();
            label.AutoSize = true;
            label.Location = new Point(12, 16);
            label.Text = "Количество записей:";
            numericValue.Location = new Point(140, 14);
            numericValue.Maximum = 100000000;
            numericValue.Size = new Size(100, 20);
            numericValue.Value = 1;
            Controls.AddRange(new Control[] { label, numericValue });
            FormFind.AddButtons(this, "Ок", Resources.apply, 50).Click += new EventHandler(button1_Click);
            ClientSize = new Size(270, 86);
            Text = "Добавить записи";
            Shown += new EventHandler(FormAddRecords_Shown);
            ((ISupportInitialize)numericValue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
