using System;
using System.ComponentModel;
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
        private IContainer components = null;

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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            Button button1 = new Button();
            Button button2 = new Button();
            Controls.Add(new Label { Text = "Имя колонки", Location = new Point(12, 15), AutoSize = true });
            textBox1.Location = new Point(100, 12);
            textBox1.Size = new Size(160, 20);
            button1.Image = Resources.find;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(60, 45);
            button1.Size = new Size(75, 23);
            button1.Text = "Найти";
            button1.TextAlign = ContentAlignment.MiddleRight;
            button1.Click += new EventHandler(button1_Click);
            button2.Image = Resources.cancel;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.Location = new Point(145, 45);
            button2.Size = new Size(75, 23);
            button2.Text = "Отмена";
            button2.TextAlign = ContentAlignment.MiddleRight;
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
