/*
 * The main form. It opens a table, shows it in a virtual-mode grid and keeps the status bar in
 * step with it. The constructor wires the grid events. Load restores the window position and size
 * from the options, and closing saves them back and closes the table. LoadFile closes the current
 * table, opens a new DBShow, rebuilds one grid column per table column and sets the row count.
 * Cells are then read on demand from dbShow in CellValueNeeded, which gives no values while the
 * background worker is busy. Other partial-class files use the helper methods here, such as
 * ApplyGridOptions, UpdateStatus and ShowCellStatus, after they change the table.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Helper;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        /// <summary>
        /// Assembly name plus the first three version parts, e.g. "name 1.2.3"; shown as the window
        /// title.
        /// </summary>
        public string VERSION = Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        /// <summary>
        /// Opened in Shown, after Load has applied the window options.
        /// </summary>
        public string FileNameArgs = ""; // файл из командной строки
        private DBShow dbShow2; // вторая таблица (сравнение, связь)
        private FormCompareField formCompareField;
        private CompareField compareField;
        private Worker worker; // фоновый поток
        private UndoRedoEnum typeUndoRedo = UndoRedoEnum.Type;
        private string activeColumnHeaderClick = ""; // имя колонки под правым щелчком
        private bool useVisibleColumns = false; // скрыты ли колонки из списка

        public Form1()
        {
            InitializeComponent();
            worker = new Worker(this);
            // These grid handlers are attached in code and stay attached for the form's lifetime.
            grid.CellValueNeeded += new DataGridViewCellValueEventHandler(grid_CellValueNeeded);
            grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
            grid.CellPainting += new DataGridViewCellPaintingEventHandler(grid_HeaderPainting);
            contextMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(contextMenuGrid_Opening);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            InitMenuItems();
            Options options = new Options();
            options.ReadOptions();
            StartPosition = FormStartPosition.Manual;
            // The saved options are strings and are converted here.
            Location = new Point(Convert.ToInt32(OptionsValue.positionX), Convert.ToInt32(OptionsValue.positionY));
            // Width and height apply only when positive, so 0 keeps the designer size.
            if (Convert.ToInt32(OptionsValue.width) > 0) Width = Convert.ToInt32(OptionsValue.width);
            if (Convert.ToInt32(OptionsValue.height) > 0) Height = Convert.ToInt32(OptionsValue.height);
            UpdateMenuCloseFile();
            UpdateUndoRedo();
            Text = VERSION;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (FileNameArgs != "") LoadFile(FileNameArgs);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Geometry is saved only in the normal state, so closing maximized or minimized keeps
            // the last normal size and position.
            if (WindowState == FormWindowState.Normal)
            {
                OptionsValue.width = Convert.ToString(Width);
                OptionsValue.height = Convert.ToString(Height);
                OptionsValue.positionX = Convert.ToString(Left);
                OptionsValue.positionY = Convert.ToString(Top);
            }
            new Options().SaveOptions();
            if (dbShow != null) dbShow.CloseDB();
        }

        /// <summary>
        /// Открыть таблицу и показать её в гриде
        /// </summary>
        public void LoadFile(string fileName)
        {
            // The check comes before the current table is closed, so a missing file leaves the
            // open table untouched.
            if (!File.Exists(fileName))
            {
                MessageBox.Show("Файл не найден: " + fileName);
                return;
            }
            // Closes the current table first; if the load below fails, dbShow is null and no table
            // is shown.
            закрытьToolStripMenuItem_Click_1(this, null);
            dbShow = new DBShow();
            try
            {
                dbShow.LoadFile(fileName);
            }
            catch (Exception ex)
            {
                dbShow = null;
                MessageBox.Show("Не удалось открыть файл " + fileName + "\n" + ex.Message);
                return;
            }
            // Undo history, the compare form and the sort state belong to the previous table and
            // are reset.
            UndoRedo.Clear();
            formCompareField = null;
            SortingColumns.sortingColumns.Clear();
            // Stored so that Refresh can reload the same file.
            openFileDialog1.FileName = fileName;
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = dbShow.GetColumnName(i);
                column.HeaderText = column.Name;
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                // ширина по размеру поля, либо по содержимому
                if (OptionsValue.columnsWidthType != "auto")
                    column.Width = Math.Max(dbShow.GetColumnSize(i) > 0 ? Math.Min(dbShow.GetColumnSize(i), 60) : 20, column.Name.Length) * 8 + 10; // TXT: размер 0
                grid.Columns.Add(column);
            }
            ApplyGridOptions();
            // The row count is set after the columns exist; in virtual mode the values come later
            // through CellValueNeeded.
            grid.RowCount = dbShow.GetCurrentCountRows();
            // Auto width runs after the rows are set, because DisplayedCells measures only rows
            // already on screen.
            if (OptionsValue.columnsWidthType == "auto") grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            Text = VERSION + " - " + fileName;
            CheckSupportedMenu();
            UpdateMenuOpenFile();
            CheckVisibleColumns();
            ContexMenuCheck();
            UpdateStatus();
        }

        /// <summary>
        /// Шрифт, цвета и выравнивание колонок из настроек
        /// </summary>
        public void ApplyGridOptions()
        {
            // The font changes only when a size is set, and the family falls back to the current
            // font.
            if (OptionsValue.fontSize != "")
                grid.DefaultCellStyle.Font = new Font(OptionsValue.fontFamily != "" ? OptionsValue.fontFamily : grid.DefaultCellStyle.Font.FontFamily.Name, Convert.ToSingle(OptionsValue.fontSize));
            // Row height follows the font: font height plus 6.
            grid.RowTemplate.Height = grid.DefaultCellStyle.Font.Height + 6;
            // The dbShow check inside the loop condition lets this run with no table open, and
            // then only the font and row height are applied.
            for (int i = 0; dbShow != null && i <= grid.Columns.Count - 1; i++)
            {
                grid.Columns[i].DefaultCellStyle.ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
                if (OptionsValue.alignNumbersRight == "yes" && Design.IsNumeric(dbShow.GetColumnType(i)))
                    grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            grid.Refresh();
        }

        /// <summary>
        /// Удалить все колонки из грида
        /// </summary>
        public void DeleteColumnsInGrid()
        {
            // под Mono грид, прокрученный вправо, с меньшим числом колонок не рисуется: текущая ячейка - в первую колонку
            // (в таблице без записей ячеек нет: на это время одна строка)
            if (grid.CurrentCell == null && grid.ColumnCount > 0) grid.RowCount = 1;
            // Moves the current cell to the first visible column, keeping its row, before the
            // columns are cleared.
            if (grid.RowCount > 0) grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex];
            grid.RowCount = 0;
            grid.Columns.Clear();
            UndoRedo.Clear();
            UpdateUndoRedo();
        }

        /// <summary>
        /// Строка состояния
        /// </summary>
        public void UpdateStatus()
        {
            if (dbShow == null) return;
            StatusLabelFileName.Text = dbShow.GetDBFileName();
            StatusLabelCount.Text = Convert.ToString(dbShow.GetCurrentCountRows());
            StatusLabelCountCol.Text = Convert.ToString(dbShow.GetCountColumns);
            StatusLabelCodePage.Text = dbShow.GetCodePage();
            toolStripMenuItem2.SelectedIndex = toolStripMenuItem2.FindString(dbShow.CodePageID + " "); // список Кодировка - по таблице
            if (dbShow.GetFileAccesMode() == FileAccessMode.Read) StatusLabelStateFile.Text = "Только чтение";
            else StatusLabelStateFile.Text = "Чтение/запись";
            StatusFileType.Text = dbShow.GetVersion();
        }

        private void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // While the worker is busy no values are given, so the grid never reads the table
            // during a background job; rows past the current count stay empty.
            if (dbShow == null || worker.ThreadState == ThreadState.Busy || e.RowIndex >= dbShow.GetCurrentCountRows()) return;
            e.Value = dbShow.GetValue(e.RowIndex, e.ColumnIndex);
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dbShow == null || worker.ThreadState == ThreadState.Busy || e.RowIndex < 0 || e.RowIndex >= dbShow.GetCurrentCountRows()) return;
            // Deleted rows get their own text colour, and the current row gets a background
            // colour; a row can receive both.
            if (dbShow.IsDeleted(e.RowIndex)) e.CellStyle.ForeColor = OptionsValue.colorDeletedRecords;
            if (grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex) e.CellStyle.BackColor = OptionsValue.colorActiveRow;
        }

        private void открытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Таблицы (*.dbf;*.txt;*.csv;*.mem)|*.dbf;*.txt;*.csv;*.mem|Все файлы (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) LoadFile(openFileDialog1.FileName);
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            открытьToolStripMenuItem_Click(this, null);
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (dbShow != null) LoadFile(openFileDialog1.FileName);
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grid_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null && files.Length > 0) LoadFile(files[0]);
        }

        /// <summary>
        /// Кодировка: показать текст в выбранной кодовой странице
        /// </summary>
        private void toolStripMenuItem2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dbShow == null || toolStripMenuItem2.SelectedIndex < 0) return; // -1: кодовой страницы таблицы нет в списке
            // The code page number is the item text before the first '-', e.g. "866 - x" gives
            // 866; Convert.ToInt32 allows the trailing space.
            dbShow.ShowCodePage(Convert.ToInt32(toolStripMenuItem2.Text.Substring(0, toolStripMenuItem2.Text.IndexOf('-'))));
            grid.Refresh();
            UpdateStatus();
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (dbShow == null || grid.CurrentCell == null) return;
            ShowCellStatus(dbShow, grid);
            // The repaint moves the active-row background from CellFormatting to the new current
            // row.
            grid.Invalidate();
        }

        // тип и размер колонки текущей ячейки, число выделенных
        private void ShowCellStatus(DBShow d, DataGridView g)
        {
            int col = g.CurrentCell.ColumnIndex;
            // Shows the type and size of the current column, e.g. "C (20)".
            toolStripFieldType.Text = d.GetColumnType(col) + " (" + d.GetColumnSize(col) + ")";
            toolStripSelection.Text = "Выделено: " + g.SelectedCells.Count;
        }

        private void grid_KeyUp(object sender, KeyEventArgs e)
        {
            grid_SelectionChanged(sender, null);
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            // выделение сохраняется для Копировать и Модификация
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0 && !grid[hit.ColumnIndex, hit.RowIndex].Selected) grid.CurrentCell = grid[hit.ColumnIndex, hit.RowIndex];
        }

        private void grid_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // No menu appears for header rows (index -1) or when no table is open.
            if (dbShow == null || e.RowIndex < 0) return;
            ContexMenuCheck();
            e.ContextMenuStrip = contextMenuGrid;
        }

        private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            StatusLabelCount.Text = Convert.ToString(grid.RowCount);
        }

        private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            StatusLabelCount.Text = Convert.ToString(grid.RowCount);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }
    }
}
