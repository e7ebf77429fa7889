using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Список полей таблицы (структура, сравнение структур, видимые колонки)
    /// </summary>
    public class FormStructure : Form
    {
        public ListView listView1;
        public bool goOk = false;
        private IContainer components = null;

        public FormStructure()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goOk = true;
            Close();
        }

        private void FormStructure_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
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
            listView1 = new ListView();
            Button button1 = new Button();
            Button button2 = new Button();
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Location = new Point(12, 12);
            listView1.Size = new Size(476, 300);
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            button1.Anchor = button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Image = Resources.apply;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(332, 322);
            button1.Size = new Size(75, 23);
            button1.Text = "Ок";
            button1.Click += new EventHandler(button1_Click);
            button2.Image = Resources.cancel;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.Location = new Point(413, 322);
            button2.Size = new Size(75, 23);
            button2.Text = "Отмена";
            button2.TextAlign = ContentAlignment.MiddleRight;
            button2.Click += (s, e) => Close();
            Controls.Add(listView1);
            Controls.Add(button1);
            Controls.Add(button2);
            ClientSize = new Size(500, 355);
            AcceptButton = button1;
            CancelButton = button2;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(FormStructure_Shown);
        }
    }
}
