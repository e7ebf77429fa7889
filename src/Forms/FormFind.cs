/*
 * The search dialog, plus the builders the other dialogs share. AddButtons places the action and
 * Cancel pair and turns the form into a fixed, centred dialog. AddOptions adds the three search
 * checkboxes and links them. AddFieldList adds a checkable field/type list. FormFind itself has a
 * column combo and a value box; the caller fills the combo, whose first entry stands for all
 * columns. Pressing Найти copies the text into value, sets goFind and closes, so callers read
 * goFind, value and the checkbox states afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Поиск значения в колонке (первый пункт списка - во всех колонках)
    /// </summary>
    public class FormFind : Form
    {
        public bool goFind = false;
        /// <summary>
        /// Filled only by the Find button; after Cancel it stays empty and goFind stays false.
        /// </summary>
        public string value = "";
        public ComboBox columnsComboBox = new ComboBox();
        public TextBox ValueTextBox = new TextBox();
        public CheckBox useLike = new CheckBox();
        public CheckBox cbUseStrict = new CheckBox();
        public CheckBox DontUseRegister = new CheckBox();

        public FormFind()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goFind = true;
            value = ValueTextBox.Text;
            Close();
        }

        private void FormFind_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            ValueTextBox.Focus();
        }

        /// <summary>
        /// Флажки поиска с теми же правилами, что в FormGlobalFilter
        /// </summary>
        internal static void AddOptions(Form form, CheckBox useLike, CheckBox cbUseStrict, CheckBox DontUseRegister, int y)
        {
            useLike.Text = "Искать вхождение строки";
            useLike.Location = new Point(12, y);
            // Substring search starts checked, so strict search starts disabled, matching the rule
            // in the handler below.
            useLike.Checked = true;
            cbUseStrict.Text = "Строгий поиск";
            cbUseStrict.Location = new Point(12, y + 23);
            cbUseStrict.Enabled = false;
            DontUseRegister.Text = "Без учета регистра";
            DontUseRegister.Location = new Point(192, y + 23);
            DontUseRegister.Checked = true;
            // строгий поиск - только без поиска вхождения и снимает его
            useLike.CheckedChanged += delegate { cbUseStrict.Enabled = !useLike.Checked; };
            // Strict can only be clicked while substring search is off, because the handler above
            // disables it whenever substring search is checked.
            cbUseStrict.CheckedChanged += delegate { if (cbUseStrict.Checked) useLike.Checked = false; };
            foreach (CheckBox c in new[] { useLike, cbUseStrict, DontUseRegister })
            {
                c.AutoSize = true;
                form.Controls.Add(c);
            }
        }

        /// <summary>
        /// Кнопка действия и Отмена (Enter, Escape) на высоте y; возвращает кнопку действия
        /// </summary>
        internal static Button AddButtons(Form form, string text, Image image, int y)
        {
            // Only Cancel carries a DialogResult. The action button has none, so every caller's
            // Click handler must set its own flag and call Close itself.
            Button ok = new Button { Text = text, Image = image, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(79, y), Size = new Size(80, 23) };
            Button cancel = new Button { Text = "Отмена", Image = Resources.cancel, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight,
                Location = new Point(182, y), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // Enter presses the action button and Escape presses Cancel.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            // Returned so the caller can attach its own Click handler.
            return ok;
        }

        /// <summary>
        /// Список полей с флажками (поле, тип) на высоте y
        /// </summary>
        internal static ListView AddFieldList(Form form, int y, int height)
        {
            // CheckBoxes let callers collect the chosen fields from CheckedItems. The caller adds
            // the items, each with its type as the second column.
            ListView list = new ListView { Location = new Point(12, y), Size = new Size(328, height), View = View.Details, CheckBoxes = true, FullRowSelect = true };
            list.Columns.Add("Поле", 200);
            list.Columns.Add("Тип", 100);
            form.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            columnsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            columnsComboBox.Location = new Point(12, 12);
            columnsComboBox.Width = 325;
            ValueTextBox.Location = new Point(12, 39);
            ValueTextBox.Width = 325;
            Controls.Add(columnsComboBox);
            Controls.Add(ValueTextBox);
            AddOptions(this, useLike, cbUseStrict, DontUseRegister, 65);
            AddButtons(this, "Найти", Resources.find, 120).Click += new EventHandler(button1_Click);
            ClientSize = new Size(349, 151);
            Text = "Найти";
            Shown += new EventHandler(FormFind_Shown);
        }
    }
}
