/*
 * Picks the key column of the current table and of a second table so the two can be linked. The
 * caller fills both combos before showing the form, then reads goLink and both selections.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Связь таблиц: ключевая колонка текущей таблицы и второй
    /// </summary>
    public class FormLinkTables : Form
    {
        public ComboBox cbField1 = new ComboBox();
        public ComboBox cbField2 = new ComboBox();
        public bool goLink = false;

        public FormLinkTables()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goLink = true;
            Close();
        }

        //во второй таблице выбирается колонка с тем же именем
        private void cbField1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FindStringExact returns -1 when the second table has no column of that name, and
            // Math.Max turns it into 0, so the first column is selected instead.
            cbField2.SelectedIndex = Math.Max(cbField2.FindStringExact(cbField1.Text), 0);
        }

        private void FormLinkTables_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // Setting index 0 fires the handler above, so the second combo starts aligned;
            // cbField1 must already hold at least one item.
            cbField1.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            void Put(Control c, int x, int y, int w, string text)
            {
                c.Location = new Point(x, y);
                c.Width = w;
                c.Text = text;
                Controls.Add(c);
            }
            Put(new Label(), 12, 15, 145, "Ключ текущей таблицы:");
            Put(new Label(), 12, 42, 145, "Ключ второй таблицы:");
            Put(cbField1, 160, 12, 150, "");
            Put(cbField2, 160, 39, 150, "");
            cbField1.DropDownStyle = cbField2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbField1.SelectedIndexChanged += new EventHandler(cbField1_SelectedIndexChanged);
            FormFind.AddButtons(this, "Связать", Resources.apply, 72).Click += new EventHandler(button1_Click);
            ClientSize = new Size(322, 107);
            Text = "Связать таблицы";
            Shown += new EventHandler(FormLinkTables_Shown);
        }
    }
}
