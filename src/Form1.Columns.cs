/*
 * Handles toolbar and menu actions for the data grid. It toggles hiding the columns listed in a
 * side file next to the open table, and transliterates CHAR cells, either one cell or through the
 * background modify process. It also groups the table by several fields chosen in a dialog. The
 * canVisibleColumns and useVisibleColumns flags hold the column-hiding state between clicks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Helper;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        private void toolStripVisibleColumns_Click(object sender, EventArgs e)
        {
            if (!canVisibleColumns) return;
            if (!useVisibleColumns)
            {
				// The side file sits in the table's folder with the table's base name, so data.dbf
				// reads data.dbfshowv. Each line is compared to every grid column name, and each
				// column whose name matches is hidden.
				StreamReader reader = new StreamReader(Path.GetDirectoryName(dbShow.currentFileName) + "\\" + Path.GetFileNameWithoutExtension(dbShow.currentFileName) + ".dbfshowv");
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					for (int j = 0; j <= grid.Columns.Count - 1; j++)
						if (grid.Columns[j].Name == line) grid.Columns[j].Visible = false;
				}
				reader.Close();
                useVisibleColumns = true;
            }
            else
            {
                // Turning the mode off makes every column visible, not only the ones the file
                // listed.
                for (int i = 0; i <= grid.Columns.Count - 1; i++) grid.Columns[i].Visible = true; 
                useVisibleColumns = false;
            }
            
            // The button image shows the current state of useVisibleColumns.
            if (useVisibleColumns) toolStripVisibleColumns.Image = Properties.Resources.glaz_use;
            else toolStripVisibleColumns.Image = Properties.Resources.glaz;
        }
        
        private void grid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {

        }
        
        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }
        
        private void транслитерацияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells.Count <= 0) return;
            // The grid column's name is mapped back to the table's column index to get its type,
            // and only CHAR columns go on.
            string type = dbShow.GetColumnType(dbShow.GetColumnIndexByName(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name));
            if (type != "CHAR") return;
            dbShow.Translit(grid.SelectedCells[0].RowIndex, grid.SelectedCells[0].ColumnIndex);
            grid.Refresh();
        }
        
        private void транслитерацияToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (grid.SelectedCells.Count <= 0) return;
            string type = dbShow.GetColumnType(dbShow.GetColumnIndexByName(grid.Columns[grid.SelectedCells[0].ColumnIndex].Name));
            if (type != "CHAR") return;
            // Only the first selected cell's column is checked before the whole modify process
            // runs.
            RunBackgroundModifyProcess(FunctionForModify.Translit);
        }
        
        private void группировкаПоНесколькимПолямToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iDBFShow.Forms.FormSort fsort = new iDBFShow.Forms.FormSort();
            for (int i = 0; i <= dbShow.GetCountColumns - 1; i++)
            {
                fsort.listFields.Items.Add(dbShow.GetColumnName(i));
                // Items are added in column order, so Items[i] is the item just added for column
                // i.
                fsort.listFields.Items[i].ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
            }
            fsort.Text = "Множественная групировка";
            fsort.ShowDialog();
            if (fsort.goSort)
            {
                string[] items = new string[fsort.listFieldsSort.Items.Count];
                // Field names keep the order of the dialog's sort list and are passed to Group in
                // that order.
                for (int i = 0; i <= fsort.listFieldsSort.Items.Count - 1; i++) items[i] = fsort.listFieldsSort.Items[i].Text;
                dbShow.Group(items);
                grid.Refresh();
            }
        }
        
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        
        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
