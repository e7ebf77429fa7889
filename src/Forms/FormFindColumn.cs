using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Имя колонки для перехода к ней
    /// </summary>
    public class FormFindColumn : Form
    {
        public TextBox textBox1;
        public bool goFindColumn = false;

        public FormFindColumn()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goFindColumn = true;
            Close();
        }

        private void FormFindColumn_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            textBox1.Focus();
        }

        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            Button button1 = new Button { Image = Resources.find, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(60, 45), Size = new Size(75, 23), Text = "Найти", TextAlign = ContentAlignment.MiddleRight };
            Button button2 = new Button { Image = Resources.cancel, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(145, 45), Size = new Size(75, 23), Text = "Отмена", TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(new Label { Text = "Имя колонки", Location = new Point(12, 15), AutoSize = true });
            textBox1.Location = new Point(100, 12);
            textBox1.Size = new Size(160, 20);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += (s, e) => Close();
            Controls.Add(textBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            ClientSize = new Size(275, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = button1;
            CancelButton = button2;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Найти колонку";
            Shown += new EventHandler(FormFindColumn_Shown);
        }
    }
}
