/*
 * Handles appending other files to the table, exporting it, and splitting it into one table per
 * value of a column. Appending and most exports run as background jobs through RunJob;
 * delimited-text export runs directly and can then open its result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void добавитьимпортToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Appending is refused for read-only files; the chosen file names are handed to dbShow
            // before the append job starts.
            if (dbShow.GetFileAccesMode() == FileAccessMode.Read) return;
            if (openFileDialog2.ShowDialog() != DialogResult.OK) return;
            dbShow.appendFiles = openFileDialog2.FileNames;
            RunJob(NameWorkForBackroundThread.append);
        }

        private void экспортToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormExport formExport = new FormExport();
            // Each list item's Tag holds the column index, so the export form can tell which
            // columns were chosen.
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
                formExport.listColumns.Items.Add(new ListViewItem(new[] { dbShow.GetColumnName(i), dbShow.GetColumnType(i),
                    Convert.ToString(dbShow.GetColumnSize(i)) })).Tag = i;
            formExport.countRows = dbShow.GetCurrentCountRows();
            formExport.ShowDialog();
            if (!formExport.goExport) return;
            // для текста с разделителем нет фоновой работы
            if (formExport.job != NameWorkForBackroundThread.none) RunJob(formExport.job);
            else
            {
                dbShow.ExportText();
                OpenExported();
            }
        }

        //открыть результат экспорта его программой, если она есть
        private void OpenExported()
        {
            if (!ExportOptions.openAfterExport) return;
            try
            {
                // Process.Start opens the file with its associated program; a Win32Exception, such
                // as when no program is associated, is ignored.
                Process.Start(ExportOptions.FileName);
            }
            catch (Win32Exception)
            {
            }
        }

        private void разбитьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells.Count <= 0) return;
            // The column is found by the grid column's name, not by its position.
            if (MessageBox.Show("В папке " + Path.GetDirectoryName(dbShow.GetDBFileName()) +
                " будут созданы файлы dbf с именами значений из выделенной колонки\n Продолжать?", "Внимание", MessageBoxButtons.YesNo) == DialogResult.Yes)
                SplitDbf(dbShow.GetColumnIndexByName(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name));
        }

        //по DBF файлу на каждое значение колонки column, в папке таблицы
        private void SplitDbf(int column)
        {
            foreach (List<int> rows in dbShow.GroupRows(column).Values)
            {
                // Each group is named after its first row's value, with illegal characters
                // replaced.
                string name = ReplaceIllegalChar(dbShow.GetValue(rows[0], column));
                // A blank value becomes NULL plus the current millisecond, so the file still gets
                // a name.
                if (name.Trim() == "") name = "NULL" + Convert.ToString(DateTime.Now.Millisecond);
                // Each group becomes a table of the same kind in the source table's folder,
                // holding only that group's rows.
                dbShow.ExportDbfLike(Path.Combine(Path.GetDirectoryName(dbShow.GetDBFileName()), name + ".dbf"), rows);
            }
        }

        private void toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            // Splitting is offered only for DBF files, and only when a file is open.
            if (dbShow != null && dbShow.FileType == FileType.DBF) разбитьФайлToolStripMenuItem_Click(sender, e);
        }
    }
}
