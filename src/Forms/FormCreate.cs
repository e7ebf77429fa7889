/*
 * Dialog that builds the column list for a new DBF table. Rows are added through FormNewField,
 * deleted with renumbering, and checked against the chosen table kind on Create. Each row holds
 * number, name, type text, size and decimals as strings. On success goCreateDBF is true, and
 * typeDBF and listView1 carry the result to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Database.DBF;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Новая таблица: список полей (номер, имя, тип, размер, знаки) и вид DBF
    /// </summary>
    public class FormCreate : Form
    {
        public ListView listView1;
        public TypeDbf typeDBF = TypeDbf.DbaseIII;
        public bool goCreateDBF = false;
        private ComboBox cbType;

        public FormCreate()
        {
            InitializeComponent();
        }

        //поле из диалога новой колонки, имя не должно повторяться
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            FormNewField f = new FormNewField();
            // Combo index plus one gives the TypeDbf value, e.g. index 2 "Visual FoxPro" becomes
            // (TypeDbf)3, so the combo order must follow the enum.
            f.typeDBF = (TypeDbf)(cbType.SelectedIndex + 1);
            f.ShowDialog();
            if (!f.goAddField) return;
            // Names are compared ignoring case, so "Name" and "NAME" are the same column; a
            // duplicate is rejected and the list stays unchanged.
            foreach (ListViewItem item in listView1.Items)
                if (string.Compare(item.SubItems[1].Text, f.tbNameField.Text, true) == 0)
                {
                    MessageBox.Show("Колонка " + f.tbNameField.Text + " уже есть");
                    return;
                }
            listView1.Items.Add(new ListViewItem(new[] { (listView1.Items.Count + 1).ToString(), f.tbNameField.Text, f.cbTypeField.Text,
                f.nSizeField.Value.ToString(), f.nPrecField.Value.ToString() }));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems) listView1.Items.Remove(item);
            // Renumbers the remaining rows from 1 after removal so the number column stays
            // contiguous.
            foreach (ListViewItem item in listView1.Items) item.Text = (item.Index + 1).ToString();
        }

        //типы Visual FoxPro только в нём, размер memo по виду таблицы
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            typeDBF = (TypeDbf)(cbType.SelectedIndex + 1);
            bool vfp = typeDBF == TypeDbf.VisualFoxPro;
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("Добавьте колонки");
                return;
            }
            foreach (ListViewItem item in listView1.Items)
            {
                // TypeChar turns the type text into one letter; I, O, Y and T are refused unless
                // the table kind is Visual FoxPro.
                char t = DBF.TypeChar(item.SubItems[2].Text);
                if (!vfp && "IOYT".IndexOf(t) >= 0)
                {
                    MessageBox.Show("Тип " + item.SubItems[2].Text + " есть только в Visual FoxPro");
                    return;
                }
                // Memo size is overwritten whatever was entered: 4 for Visual FoxPro, 10 for the
                // dBase kinds.
                if (t == 'M') item.SubItems[3].Text = vfp ? "4" : "10";
            }
            goCreateDBF = true;
            Close();
        }

        private void FormCreate_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            cbType = new ComboBox();
            listView1.Location = new Point(12, 12);
            listView1.Size = new Size(380, 250);
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            foreach (string h in new[] { "№", "Имя", "Тип", "Размер", "Знаки" }) listView1.Columns.Add(h, h == "Имя" || h == "Тип" ? 100 : 55);
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Items.AddRange(new object[] { "dBase III", "dBase IV", "Visual FoxPro" });
            cbType.SelectedIndex = 0;
            cbType.Location = new Point(12, 272);
            cbType.Size = new Size(120, 21);
            string[] texts = { "Добавить", "Удалить", "Создать", "Отмена" };
            EventHandler[] clicks = { buttonAdd_Click, buttonDelete_Click, buttonCreate_Click, (s, e) => Close() };
            Image[] images = { Resources._new, Resources.clear, Resources.apply, Resources.cancel };
            Point[] places = { new Point(402, 12), new Point(402, 41), new Point(236, 271), new Point(317, 271) };
            for (int i = 0; i < 4; i++)
            {
                Button b = new Button { Text = texts[i], Image = images[i], Location = places[i], Size = new Size(75, 23) };
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                b.Click += clicks[i];
                Controls.Add(b);
                if (i == 3) CancelButton = b;
            }
            Controls.Add(listView1);
            Controls.Add(cbType);
            ClientSize = new Size(490, 305);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Создать таблицу";
            Shown += new EventHandler(FormCreate_Shown);
        }
    }
}
