using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Усечение файла: сколько первых записей оставить
    /// </summary>
    public class FormTruncate : Form
    {
        public bool ok = false;
        public NumericUpDown numericCount;
        private Label label1;
        private Button button1;
        private Button button2;

        public FormTruncate()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ok = true;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormTruncate_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            numericCount = new NumericUpDown();
            button1 = new Button();
            button2 = new Button();
            label1.Location = new Point(12, 14);
            label1.Size = new Size(120, 20);
            label1.Text = "Оставить записей:";
            numericCount.Location = new Point(135, 12);
            numericCount.Size = new Size(90, 20);
            button1.Image = Resources.apply;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(30, 48);
            button1.Size = new Size(75, 23);
            button1.Text = "Ок";
            button1.Click += new EventHandler(button1_Click);
            button2.Image = Resources.cancel;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.Location = new Point(125, 48);
            button2.Size = new Size(75, 23);
            button2.Text = "Отмена";
            button2.TextAlign = ContentAlignment.MiddleRight;
            button2.Click += new EventHandler(button2_Click);
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(240, 85);
            Controls.AddRange(new Control[] { label1, numericCount, button1, button2 });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Усечение файла";
            Shown += new EventHandler(FormTruncate_Shown);
        }
    }
}
