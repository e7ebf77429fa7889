/*
 * A dialog for comparing the contents of two tables. The caller fills listFields with the first
 * table. bFile_Click loads a second DBF only to list its columns. The user builds "FIELD1 op
 * FIELD2" condition strings and picks an action. On OK the choices go into the static
 * CompareFieldOptions and goTableCompare is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Helper;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Сравнение содержимого: условия "ПОЛЕ1 знак ПОЛЕ2" и действие (CompareFieldOptions)
    /// </summary>
    public class FormCompareField : Form
    {
        /// <summary>
        /// Set only after the second table has loaded successfully.
        /// </summary>
        public string fileName = "";
        public ListView listFields = new ListView();
        private ListView listFields2 = new ListView();
        public ListBox compareList = new ListBox();
        public Label labelFileName = new Label();
        private Label labelFileName2 = new Label();
        private ComboBox cbComparer = new ComboBox();
        private RadioButton rDelete = new RadioButton(), rCount = new RadioButton(), rValue = new RadioButton();
        public ComboBox cbCountField = new ComboBox();
        public ComboBox cbValueField = new ComboBox();
        private TextBox tRazd = new TextBox();
        public bool goTableCompare = false;

        public FormCompareField()
        {
            InitializeComponent();
        }

        //вторая таблица: её колонки в список
        private void bFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "DBF файл (*.dbf)|*.dbf";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The table is opened only to read its column list and is closed again below.
            DBShow table = new DBShow();
            try
            {
                table.LoadFile(dialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            fileName = dialog.FileName;
            labelFileName2.Text = Path.GetFileName(fileName);
            listFields2.Items.Clear();
            // Existing conditions refer to the previous second table, so they are cleared.
            compareList.Items.Clear();
            for (int i = 0; i < table.GetCountColumns; i++)
            {
                ListViewItem item = listFields2.Items.Add(table.GetColumnName(i));
                item.SubItems.Add(table.GetColumnType(i));
                item.ForeColor = Design.GetColorByTypeColumn(table.GetColumnType(i));
            }
            table.CloseDB();
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            if (listFields.SelectedItems.Count == 0 || listFields2.SelectedItems.Count == 0) return;
            // A condition needs a selection in both lists. For example, selecting A, "<>" and B
            // adds the string "A <> B".
            compareList.Items.Add(listFields.SelectedItems[0].Text + " " + cbComparer.Text + " " + listFields2.SelectedItems[0].Text);
        }

        private void bRemove_Click(object sender, EventArgs e)
        {
            if (compareList.SelectedIndex >= 0) compareList.Items.RemoveAt(compareList.SelectedIndex);
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // The count option wins over the value option, and if neither is checked the action is
            // deletion.
            Type_CompareFiled type = rCount.Checked ? Type_CompareFiled.Count : rValue.Checked ? Type_CompareFiled.Value : Type_CompareFiled.Delete;
            ComboBox field = type == Type_CompareFiled.Count ? cbCountField : cbValueField;
            // Every action needs at least one condition. Count and value also need a result
            // column, and value additionally needs checked columns in the second table.
            if (compareList.Items.Count == 0 || (type != Type_CompareFiled.Delete && field.SelectedIndex < 0)
                || (type == Type_CompareFiled.Value && listFields2.CheckedIndices.Count == 0))
            {
                MessageBox.Show("Не заданы условия, колонка результата или колонки значений");
                return;
            }
            CompareFieldOptions.type_compare = type;
            CompareFieldOptions.field = field.Text;
            CompareFieldOptions.columns = new int[listFields2.CheckedIndices.Count];
            // These are positions in listFields2, which bFile_Click fills in the second table's
            // column order.
            for (int i = 0; i < CompareFieldOptions.columns.Length; i++) CompareFieldOptions.columns[i] = listFields2.CheckedIndices[i];
            CompareFieldOptions.razd = tRazd.Text;
            goTableCompare = true;
            Close();
        }

        private void FormCompareField_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // The flag is reset on every show, so only OK during this showing can leave it set.
            goTableCompare = false;
        }

        /// <summary>
        /// Put sets a control's position, width and text and adds it to the form. Heights are set
        /// afterwards. Only listFields2 has check boxes, which are used to choose the value
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            Button bFile = new Button(), bAdd = new Button(), bRemove = new Button(), bOk = new Button(), bCancel = new Button();
            void Put(Control c, int x, int y, int w, string text)
            {
                c.Location = new Point(x, y);
                c.Width = w;
                c.Text = text;
                Controls.Add(c);
            }
            Put(labelFileName, 12, 9, 280, "");
            Put(bFile, 310, 4, 140, "Вторая таблица…");
            Put(labelFileName2, 456, 9, 136, "");
            Put(listFields, 12, 32, 280, "");
            Put(listFields2, 310, 32, 282, "");
            Put(cbComparer, 12, 190, 60, "");
            Put(bAdd, 80, 188, 140, "Добавить условие");
            Put(bRemove, 226, 188, 140, "Удалить условие");
            Put(compareList, 12, 218, 580, "");
            Put(rDelete, 12, 292, 400, "Пометить удалёнными записи, для которых есть совпадения");
            Put(rCount, 12, 318, 235, "Число совпадений в колонку:");
            Put(cbCountField, 250, 316, 150, "");
            Put(rValue, 12, 344, 235, "Значения отмеченных колонок в:");
            Put(cbValueField, 250, 342, 150, "");
            Put(new Label(), 410, 346, 80, "Разделитель:");
            Put(tRazd, 492, 342, 40, ", ");
            Put(bOk, 436, 374, 75, "Сравнить");
            Put(bCancel, 517, 374, 75, "Отмена");
            foreach (ListView list in new[] { listFields, listFields2 })
            {
                list.Height = 150;
                list.View = View.Details;
                list.FullRowSelect = true;
                list.HideSelection = false;
                list.Columns.Add("Колонка", 150);
                list.Columns.Add("Тип", 90);
            }
            listFields2.CheckBoxes = true;
            compareList.Height = 68;
            cbComparer.Items.AddRange(new[] { "=", "<>", ">", "<" });
            cbComparer.SelectedIndex = 0;
            cbComparer.DropDownStyle = cbCountField.DropDownStyle = cbValueField.DropDownStyle = ComboBoxStyle.DropDownList;
            rDelete.Checked = true;
            bFile.Click += new EventHandler(bFile_Click);
            bAdd.Click += new EventHandler(bAdd_Click);
            bRemove.Click += new EventHandler(bRemove_Click);
            bOk.Click += new EventHandler(bOk_Click);
            bCancel.Click += delegate { Close(); };
            CancelButton = bCancel;
            ClientSize = new Size(604, 407);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Сравнить содержимое";
            Shown += new EventHandler(FormCompareField_Shown);
        }
    }
}
