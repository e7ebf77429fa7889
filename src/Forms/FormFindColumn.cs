/*
 * Asks for the name of a column to jump to. After the form closes, the caller reads textBox1.Text
 * only if goFindColumn is true; Cancel leaves the flag false.
 */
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
            Controls.Add(new Label { Text = "Имя колонки", Location = new Point(12, 15), AutoSize = true });
            textBox1.Location = new Point(100, 12);
            textBox1.Size = new Size(160, 20);
            Controls.Add(textBox1);
            FormFind.AddButtons(this, "Найти", Resources.find, 45).Click += new EventHandler(button1_Click);
            ClientSize = new Size(275, 80);
            Text = "Найти колонку";
            Shown += new EventHandler(FormFindColumn_Shown);
        }
    }
}
