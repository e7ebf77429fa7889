/*
 * Export dialog for choosing the target file, the format, which columns to export and in what
 * order, their sizes, a record range and text options. The caller sets countRows and fills
 * listColumns with items whose Tag is the column index and whose subitems hold type and size.
 * Defaults come from the static ExportOptions. Export validates the input, writes everything back
 * into ExportOptions, picks job from the format index and sets goExport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Database;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Экспорт: файл, формат, колонки и их порядок, параметры. По кнопке Экспорт заполняет ExportOptions
    /// </summary>
    public class FormExport : Form
    {
        /// <summary>
        /// Both arrays are indexed by cbFormat.SelectedIndex, so their order must match the format
        /// list: index 3 "XLSX" gives extension xlsx and job exportXLSX, and the text format maps
        /// to none.
        /// </summary>
        static readonly string[] extensions = { "html", "sql", "xls", "xlsx", "dbf", "txt" };
        static readonly NameWorkForBackroundThread[] jobs = { NameWorkForBackroundThread.exportHTML, NameWorkForBackroundThread.exportSQL,
            NameWorkForBackroundThread.exportXLS, NameWorkForBackroundThread.exportXLSX, NameWorkForBackroundThread.exportDBF, NameWorkForBackroundThread.none };
        public bool goExport = false;
        public NameWorkForBackroundThread job; // none - текст с разделителем
        public int countRows = 0;
        public ListView listColumns;
        TextBox tbFile;
        ComboBox cbFormat, cbTypeDbf, cbSeparator, cbCodePage;
        CheckBox checkSkipDeleted, checkNames, checkOnlyHeader, checkOpen, checkRange;
        NumericUpDown numSize, numStart, numEnd;

        public FormExport()
        {
            InitializeComponent();
        }

        private void FormExport_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
            // Range limits follow the row count; with zero rows the maximum stays 1 because the
            // minimum is 1.
            numStart.Maximum = numEnd.Maximum = Math.Max(countRows, 1);
            numEnd.Value = numEnd.Maximum;
            // Every column starts ticked.
            foreach (ListViewItem item in listColumns.Items) item.Checked = true;
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = extensions[cbFormat.SelectedIndex];
            // The filter shows the format name with its extension, e.g. "SQL|*.sql".
            dialog.Filter = cbFormat.Text + "|*." + dialog.DefaultExt;
            if (dialog.ShowDialog() == DialogResult.OK) tbFile.Text = dialog.FileName;
        }

        //перенос выбранной колонки на step позиций
        private void MoveColumn(int step)
        {
            if (listColumns.SelectedItems.Count <= 0) return;
            ListViewItem item = listColumns.SelectedItems[0];
            int target = item.Index + step;
            // A move past either end is ignored, so Up on the first row does nothing.
            if (target < 0 || target >= listColumns.Items.Count) return;
            listColumns.Items.Remove(item);
            listColumns.Items.Insert(target, item);
            // Removing the item drops its selection, so it is selected again to let repeated
            // clicks keep moving it.
            item.Selected = true;
        }

        private void listColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the selected column's size in numSize; numSize's ValueChanged handler then
            // writes the same value back to the row.
            if (listColumns.SelectedItems.Count > 0) numSize.Value = Convert.ToInt32(listColumns.SelectedItems[0].SubItems[2].Text);
        }

        private void numSize_ValueChanged(object sender, EventArgs e)
        {
            // Editing numSize changes the size stored in the selected row, which is what Export
            // later reads.
            if (listColumns.SelectedItems.Count > 0) listColumns.SelectedItems[0].SubItems[2].Text = Convert.ToString(numSize.Value);
        }

        /// <summary>
        /// Список колонок из файла фильтра: отмечены и идут первыми в его порядке
        /// </summary>
        private void buttonLoadFilter_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The filter file name is kept even when no line matches a column.
            ExportOptions.FilterName = dialog.FileName;
            // All ticks are cleared first. Each line, trimmed and compared ignoring case, then
            // ticks the first unticked matching column and moves it to the next front position.
            // File order thus becomes list order, and unlisted columns stay unticked after them. A
            // repeated name matches only once because ticked items are skipped.
            foreach (ListViewItem item in listColumns.Items) item.Checked = false;
            int position = 0;
            foreach (string name in File.ReadAllLines(dialog.FileName))
                foreach (ListViewItem item in listColumns.Items)
                    if (!item.Checked && string.Compare(item.Text, name.Trim(), true) == 0)
                    {
                        listColumns.Items.Remove(item);
                        listColumns.Items.Insert(position++, item);
                        item.Checked = true;
                        break;
                    }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Only ticked columns are taken, in current list order, into three parallel lists of
            // column index, type text and size.
            List<int> columns = new List<int>(), sizes = new List<int>();
            List<string> types = new List<string>();
            foreach (ListViewItem item in listColumns.Items)
                if (item.Checked)
                {
                    columns.Add((int)item.Tag);
                    types.Add(item.SubItems[1].Text);
                    sizes.Add(Convert.ToInt32(item.SubItems[2].Text));
                }
            if (columns.Count == 0)
            {
                MessageBox.Show("Не выбрано ни одной колонки");
                return;
            }
            if (tbFile.Text.Trim() == "")
            {
                MessageBox.Show("Не указан файл");
                return;
            }
            if (cbSeparator.Text == "")
            {
                MessageBox.Show("Не указан разделитель");
                return;
            }
            ExportOptions.FileName = tbFile.Text;
            ExportOptions.columnsList = columns.ToArray();
            ExportOptions.columnsType = types.ToArray();
            ExportOptions.columnsSize = sizes.ToArray();
            // Without the range box, the whole table from 1 to countRows is exported.
            ExportOptions.start = checkRange.Checked ? (int)numStart.Value : 1;
            ExportOptions.end = checkRange.Checked ? (int)numEnd.Value : countRows;
            ExportOptions.skipDeleted = checkSkipDeleted.Checked;
            ExportOptions.firstLineColumnsName = checkNames.Checked;
            ExportOptions.onlyHeader = checkOnlyHeader.Checked;
            ExportOptions.openAfterExport = checkOpen.Checked;
            // "TAB" means the tab character; any other text contributes only its first character,
            // e.g. ";;" gives ';'.
            ExportOptions.separator = cbSeparator.Text == "TAB" ? '\t' : cbSeparator.Text[0];
            ExportOptions.codePage = DB.CodePageFromName(cbCodePage.Text, 1251);
            ExportOptions.typeDBF = cbTypeDbf.Text;
            job = jobs[cbFormat.SelectedIndex];
            goExport = true;
            Close();
        }

        /// <summary>
        /// Places a control at x, y with the given width and text, adds it to the form and returns
        /// it with its own type, so setup code can keep configuring it.
        /// </summary>
        T Add<T>(T control, int x, int y, int width, string text) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = width;
            control.Text = text;
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// An editable combo (list false) keeps the given text even when it is not an item. A list
        /// combo switches to DropDownList and selects the item equal to text, or the first item
        /// when IndexOf returns -1.
        /// </summary>
        ComboBox AddCombo(int x, int y, int width, string text, bool list, params string[] items)
        {
            ComboBox combo = Add(new ComboBox(), x, y, width, "");
            combo.Items.AddRange(items);
            combo.Text = text;
            if (!list) return combo;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndex = Math.Max(combo.Items.IndexOf(text), 0);
            return combo;
        }

        private void InitializeComponent()
        {
            Add(new Label(), 12, 15, 65, "Файл");
            tbFile = Add(new TextBox(), 80, 12, 390, ExportOptions.FileName);
            Add(new Button(), 475, 10, 35, "...").Click += buttonFile_Click;
            Add(new Label(), 12, 45, 65, "Формат");
            cbFormat = AddCombo(80, 42, 160, "", true, "HTML", "SQL", "XLS", "XLSX", "DBF", "Текст с разделителем");
            Add(new Label(), 260, 45, 65, "Тип DBF");
            cbTypeDbf = AddCombo(330, 42, 140, ExportOptions.typeDBF, true, "DBASEIII", "DBASEIV", "VISUALFOXPRO");
            listColumns = Add(new ListView(), 12, 75, 300, "");
            listColumns.Height = 250;
            listColumns.View = View.Details;
            listColumns.CheckBoxes = true;
            listColumns.FullRowSelect = true;
            listColumns.HideSelection = false;
            listColumns.MultiSelect = false;
            listColumns.Columns.Add("Колонка", 130);
            listColumns.Columns.Add("Тип", 90);
            listColumns.Columns.Add("Размер", 60);
            listColumns.SelectedIndexChanged += listColumns_SelectedIndexChanged;
            Button up = Add(new Button(), 318, 75, 26, "");
            up.Height = 32;
            up.Image = Resources._1371712602_arrow_large_up;
            up.Click += delegate { MoveColumn(-1); };
            Button down = Add(new Button(), 318, 111, 26, "");
            down.Height = 32;
            down.Image = Resources._1371712632_arrow_large_down;
            down.Click += delegate { MoveColumn(1); };
            Add(new Label(), 318, 150, 60, "Размер");
            numSize = Add(new NumericUpDown(), 318, 168, 55, "");
            numSize.Maximum = 254;
            numSize.ValueChanged += numSize_ValueChanged;
            Add(new Button(), 12, 332, 145, "Загрузить фильтр").Click += buttonLoadFilter_Click;
            Add(new Button(), 167, 332, 145, "Создать фильтр").Click += delegate { new FormExportFilter().ShowDialog(); };
            checkSkipDeleted = Add(new CheckBox(), 385, 75, 140, "Без удалённых");
            checkSkipDeleted.Checked = ExportOptions.skipDeleted;
            checkNames = Add(new CheckBox(), 385, 100, 140, "Названия колонок");
            checkNames.Checked = ExportOptions.firstLineColumnsName;
            checkOnlyHeader = Add(new CheckBox(), 385, 125, 140, "Только заголовок");
            checkOpen = Add(new CheckBox(), 385, 150, 140, "Открыть после");
            checkOpen.Checked = ExportOptions.openAfterExport;
            checkRange = Add(new CheckBox(), 385, 180, 140, "Диапазон записей");
            numStart = Add(new NumericUpDown(), 385, 205, 60, "");
            numStart.Minimum = 1;
            numEnd = Add(new NumericUpDown(), 450, 205, 60, "");
            numEnd.Minimum = 1;
            Add(new Label(), 385, 240, 80, "Разделитель");
            cbSeparator = AddCombo(470, 237, 45, Convert.ToString(ExportOptions.separator), false, ";", ",", "TAB", "|");
            Add(new Label(), 385, 270, 80, "Кодировка");
            cbCodePage = AddCombo(385, 290, 130, ExportOptions.codePage > 0 ? Convert.ToString(ExportOptions.codePage) : "1251 - Windows", false,
                "1251 - Windows", "866 - DOS", "65001 - UTF-8", "20866 - KOI8-R");
            Button export = Add(new Button(), 345, 372, 80, "Экспорт");
            export.Click += buttonExport_Click;
            Add(new Button(), 435, 372, 80, "Отмена").Click += delegate { Close(); };
            AcceptButton = export;
            ClientSize = new Size(530, 410);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Экспорт";
            Shown += FormExport_Shown;
        }
    }
}
