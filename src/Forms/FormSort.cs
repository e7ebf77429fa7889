/*
 * Lets the user pick sort columns by moving them from listFields into listFieldsSort, whose item
 * order becomes the chosen order. The caller fills listFields, shows the form, and reads goSort
 * and listFieldsSort after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Выбор колонок для сортировки (и группировки): listFieldsSort - выбранные по порядку
    /// </summary>
    public class FormSort : Form
    {
        public ListView listFields = new ListView();
        public ListView listFieldsSort = new ListView();
        public bool goSort = false;

        public FormSort()
        {
            InitializeComponent();
        }

        //перенос выделенных колонок в другой список (в конец)
        private static void MoveItems(ListView from, ListView to)
        {
            // The selected items are copied to an array first, because removing them would change
            // SelectedItems while it is being enumerated.
            ListViewItem[] items = new ListViewItem[from.SelectedItems.Count];
            from.SelectedItems.CopyTo(items, 0);
            foreach (ListViewItem item in items)
            {
                // Each item is removed before it is added, because a ListViewItem can belong to
                // only one ListView at a time.
                from.Items.Remove(item);
                to.Items.Add(item);
            }
        }

        //без выбранных колонок сортировка не начинается
        private void buttonOk_Click(object sender, EventArgs e)
        {
            goSort = listFieldsSort.Items.Count > 0;
            Close();
        }

        private void FormSort_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private Button AddButton(string text, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            // One-character arrow buttons are 40 wide and text buttons are 80.
            b.Size = new Size(text.Length > 1 ? 80 : 40, 23);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            foreach (ListView l in new[] { listFields, listFieldsSort })
            {
                l.View = View.Details;
                l.HeaderStyle = ColumnHeaderStyle.None;
                l.Columns.Add("", 150);
                l.FullRowSelect = true;
                l.HideSelection = false;
                l.Size = new Size(170, 220);
                l.Location = new Point(l == listFields ? 10 : 230, 10);
                Controls.Add(l);
            }
            AddButton(">", 185, 80, delegate { MoveItems(listFields, listFieldsSort); });
            AddButton("<", 185, 110, delegate { MoveItems(listFieldsSort, listFields); });
            AcceptButton = AddButton("Ок", 230, 240, buttonOk_Click);
            CancelButton = AddButton("Отмена", 320, 240, delegate { Close(); });
            ClientSize = new Size(410, 273);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Сортировка";
            Shown += new EventHandler(FormSort_Shown);
        }
    }
}
