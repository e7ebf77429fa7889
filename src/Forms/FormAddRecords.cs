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
        private Button button1;
        private Button button2;

        public FormAddRecords()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goGo = true;
            value = Convert.ToInt32(numericValue.Value);
            Close();
        }

        private void FormAddRecords_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            numericValue.Select(0, numericValue.Text.Length);
        }

        private void InitializeComponent()
        {
            label = new Label();
            numericValue = new NumericUpDown();
            button1 = new Button();
            button2 = new Button();
            ((ISupportInitialize)numericValue).BeginInit();
            SuspendLayout();
            label.AutoSize = true;
            label.Location = new Point(12, 16);
            label.Text = "Количество записей:";
            numericValue.Location = new Point(140, 14);
            numericValue.Maximum = 100000000;
            numericValue.Size = new Size(100, 20);
            numericValue.Value = 1;
            button1.Image = Resources.apply;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(48, 50);
            button1.Size = new Size(75, 23);
            button1.Text = "Ок";
            button1.Click += new EventHandler(button1_Click);
            button2.DialogResult = DialogResult.Cancel;
            button2.Image = Resources.cancel;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.Location = new Point(136, 50);
            button2.Size = new Size(75, 23);
            button2.Text = "Отмена";
            button2.TextAlign = ContentAlignment.MiddleRight;
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(256, 86);
            Controls.AddRange(new Control[] { label, numericValue, button1, button2 });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Добавить записи";
            Shown += new EventHandler(FormAddRecords_Shown);
            ((ISupportInitialize)numericValue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
