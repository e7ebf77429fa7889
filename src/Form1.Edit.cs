/*
 * Handles editing in the main form's grid. Every value pushed from a cell goes through
 * grid_CellValuePushed, which writes it to the file with dbShow.SetValue and records the old value
 * for undo. Paste, clear, text modification and the record form all change data by assigning cell
 * values, so in virtual mode they follow the same write-and-undo path. undoView ties the undo
 * history to the current list of filtered rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        // только чтение не правится
        static bool NotEditable(DBShow d)
        {
            return d.GetFileAccesMode() == FileAccessMode.Read;
        }

        // размер поля ограничивает ввод там, где текст хранится как есть
        static void LimitInput(DBShow d, int column, Control control)
        {
            TextBox textBox = control as TextBox;
            if (textBox == null) return;
            int size = d.GetColumnSize(column);
            string type = d.GetColumnType(column);
            // Only types stored as plain text are limited to the field size; other types, and
            // columns with no size, get 32767, the TextBox default maximum.
            textBox.MaxLength = size > 0 && (type == "CHAR" || type == "NUMERIC" || type == "FLOAT" || type == "BOOL") ? size : 32767;
        }

        /// <summary>
        /// Cancelling here keeps read-only files and right-click menus from starting an edit.
        /// </summary>
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // правая кнопка (меню ячеек) правку не начинает: иначе старый текст ячейки вернётся в файл
            e.Cancel = NotEditable(dbShow) || Control.MouseButtons == MouseButtons.Right;
        }

        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The limit is applied to each new editing control, because the grid reuses controls
            // across columns.
            LimitInput(dbShow, grid.CurrentCell.ColumnIndex, e.Control);
        }

        /// <summary>
        /// Запись значения ячейки в файл; старое значение - в отмену или повтор
        /// </summary>
        private void grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // отмена помнит строки экрана: после сортировки или фильтра прежние правки забываются
            if (dbShow.filteredRecords != undoView)
            {
                // The lists are compared by reference, so any new filtered list clears the undo
                // history.
                undoView = dbShow.filteredRecords;
                UndoRedo.Clear();
                // When the mode is not Type, the pushed value is dropped after the history is
                // cleared, and nothing is written.
                if (typeUndoRedo != UndoRedoEnum.Type)
                {
                    UpdateUndoRedo();
                    return;
                }
            }
            // The old value is read before writing, so undo can restore it.
            string old = dbShow.GetValue(e.RowIndex, e.ColumnIndex);
            try
            {
                dbShow.SetValue(e.RowIndex, e.ColumnIndex, Convert.ToString(e.Value));
            }
            catch (FormatException ex)
            {
                // The message joins the error and the rejected value, and the column name serves
                // as the caption. Nothing is written or recorded.
                MessageBox.Show(ex.Message + ": " + e.Value, grid.Columns[e.ColumnIndex].Name);
                return;
            }
            // An undo entry is added only after SetValue succeeds.
            UndoRedo.Add(typeUndoRedo, e.RowIndex, e.ColumnIndex, old);
            UpdateUndoRedo();
        }

        /// <summary>
        /// undoView holds the row list that the current undo entries refer to.
        /// </summary>
        List<int> undoView;

        // доступность кнопок и пунктов Отмена / Повторить
        private void UpdateUndoRedo()
        {
            toolStripButtonUndo.Enabled = отменаToolStripMenuItem.Enabled = UndoRedo.undo;
            toolStripButtonRedo.Enabled = повторитьToolStripMenuItem.Enabled = UndoRedo.redo;
        }

        private void GoToRow(int row)
        {
            // The current column is kept, or column 0 when there is no current cell.
            grid.CurrentCell = grid[grid.CurrentCell == null ? 0 : grid.CurrentCell.ColumnIndex, row];
        }

        private void добавитьЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dbShow.AddRow();
            // The grid's row count is reloaded from the data, so the new last row exists before it
            // is selected.
            grid.RowCount = dbShow.GetCurrentCountRows();
            GoToRow(grid.RowCount - 1);
        }

        private void дублироватьЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.CurrentCell == null) return;
            dbShow.DuplicateRow(grid.CurrentCell.RowIndex);
            grid.RowCount = dbShow.GetCurrentCountRows();
            GoToRow(grid.RowCount - 1);
        }

        private void перейтиКЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAddRecords formGoTo = new FormAddRecords();
            formGoTo.Text = "Перейти к записи";
            formGoTo.label.Text = "Номер записи:";
            formGoTo.ShowDialog();
            if (!formGoTo.goGo) return;
            // The number entered counts from 1, so record n is grid row n − 1.
            if (formGoTo.value < 1 || formGoTo.value > grid.RowCount) MessageBox.Show("Нет записи с номером " + formGoTo.value + ", всего записей: " + grid.RowCount);
            else GoToRow(formGoTo.value - 1);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            перейтиКЗаписиToolStripMenuItem_Click(sender, e);
        }

        private void копироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells.Count > 0) Clipboard.SetDataObject(CopyCells(), true);
        }

        // выделенные ячейки текстом: TAB между колонками, строка на запись
        private string CopyCells()
        {
            // Cells are grouped by row and sorted, so the selection order does not matter. A row
            // keeps only its own selected cells, so rows with different selected columns give
            // lines of different lengths.
            return string.Join("\r\n", grid.SelectedCells.Cast<DataGridViewCell>().GroupBy(c => c.RowIndex).OrderBy(g => g.Key)
                .Select(g => string.Join("\t", g.OrderBy(c => c.ColumnIndex).Select(c => Convert.ToString(c.Value)))));
        }

        private void вставитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.CurrentCell != null && Clipboard.ContainsText()) PasteCells(Clipboard.GetText());
        }

        // текст вправо и вниз от текущей ячейки, в пределах таблицы
        private void PasteCells(string text)
        {
            // Trailing line breaks are removed so a final newline does not paste an empty row.
            string[] lines = text.Replace("\r", "").TrimEnd('\n').Split('\n');
            int row = grid.CurrentCell.RowIndex, column = grid.CurrentCell.ColumnIndex;
            // Rows and columns past the grid's edge are skipped. For example, three lines pasted
            // on the last row write only the first one.
            for (int i = 0; i < lines.Length && row + i < grid.RowCount; i++)
            {
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && column + j < grid.ColumnCount; j++) grid[column + j, row + i].Value = values[j];
            }
            grid.Refresh();
        }

        private void очиститьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing goes through SetValue like any other edit, so numbers become spaces and
            // binary fields become zero.
            foreach (DataGridViewCell c in grid.SelectedCells) c.Value = "";
            grid.Refresh();
        }

        /// <summary>
        /// Функция модификации к выделенным ячейкам
        /// </summary>
        private void ModifyCells(FunctionForModify function)
        {
            // Each function gets the column size, so RightAlign knows the width to align to.
            foreach (DataGridViewCell c in grid.SelectedCells)
                c.Value = DBShow.ModifyValue(Convert.ToString(c.Value), function, dbShow.GetColumnSize(c.ColumnIndex));
            grid.Refresh();
        }

        private void выровнятьПоПравомуКраюToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.RightAlign);
        }

        private void удалитьПробелыСлеваToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.TrimStart);
        }

        private void удалитьВсепробелыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.RemoveSpaces);
        }

        private void вВерхнийРегистрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.Upper);
        }

        private void вНижнийРегистрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.Lower);
        }

        private void перевернутьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.Reverse);
        }

        private void properCaseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ModifyCells(FunctionForModify.ProperCase);
        }

        /// <summary>
        /// Форма с полями текущей записи; ОК пишет изменённые значения
        /// </summary>
        public void prepareEditForm()
        {
            if (grid.CurrentCell == null) return;
            int row = grid.CurrentCell.RowIndex;
            FormEditRecord formEditRecord = new FormEditRecord();
            // The form lists field names and values as they are in the file, in column order.
            for (int i = 0; i < dbShow.GetCountColumns; i++) formEditRecord.gridRecord.Rows.Add(dbShow.GetColumnName(i), dbShow.GetValue(row, i));
            formEditRecord.ShowDialog();
            if (!formEditRecord.goEdit) return;
            for (int i = 0; i < dbShow.GetCountColumns; i++)
            {
                string value = Convert.ToString(formEditRecord.gridRecord[1, i].Value);
                // Only changed values are assigned, which avoids extra undo entries and avoids a
                // new memo block for every memo field left unchanged.
                if (value != dbShow.GetValue(row, i)) grid[i, row].Value = value;
            }
            grid.Refresh();
        }
    }
}
