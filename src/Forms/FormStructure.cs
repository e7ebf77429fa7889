/*
 * Shows a caller-filled list of table fields in listView1 and reports through goOk whether the
 * dialog ended with Ок.
 */
using System;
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

        public FormStructure()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only the Ок button or Enter sets this; Escape, Отмена and the window close leave it
            // false.
            goOk = true;
            Close();
        }

        private void FormStructure_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            Button button1 = new Button { Image = Resources.apply, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(452, 322), Size = new Size(75, 23), Text = "Ок" };
            Button button2 = new Button { Image = Resources.cancel, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(533, 322), Size = new Size(75, 23), Text = "Отмена", TextAlign = ContentAlignment.MiddleRight };
            ClientSize = new Size(620, 355);
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Location = new Point(12, 12);
            listView1.Size = new Size(596, 300);
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            button1.Anchor = button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Click += new EventHandler(button1_Click);
            button2.Click += (s, e) => Close();
            Controls.Add(listView1);
            Controls.Add(button1);
            Controls.Add(button2);
            AcceptButton = button1;
            CancelButton = button2;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(FormStructure_Shown);
        }
    }
}
