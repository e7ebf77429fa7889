using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Таблица результата (статистика, группировка): заголовки колонок и строки
    /// </summary>
    public class FormResult : Form
    {
        private ListView list = new ListView();

        public FormResult(string title, string[] headers, List<string[]> rows)
        {
            InitializeComponent();
            Text = title;
            foreach (string h in headers) list.Columns.Add(h);
            foreach (string[] r in rows) list.Items.Add(new ListViewItem(r));
            foreach (ColumnHeader c in list.Columns) c.Width = -2;
        }

        private void FormResult_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            Button ok = new Button();
            ok.Text = "Ок";
            ok.Dock = DockStyle.Bottom;
            ok.Click += delegate { Close(); };
            list.View = View.Details;
            list.FullRowSelect = true;
            list.GridLines = true;
            list.Dock = DockStyle.Fill;
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = CancelButton = ok;
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(FormResult_Shown);
        }
    }
}
