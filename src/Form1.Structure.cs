/*
 * Dialogs about the table's structure. The first compares a table's fields with another DBF file.
 * The second lists the table's fields in their type colours. The third edits which columns are
 * hidden. The hidden-column list is kept in a text file next to the table. The menu commands
 * rewrite it, show every column again and then call toolStripVisibleColumns_Click.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iDBFShow.Forms;
using iDBFShow.Helper;
using iDBFShow.Plugins;

namespace iDBFShow
{
    public partial class Form1 : Form, IPluginHost
    {
        //диалог-список с заголовком и колонками
        static FormStructure NewFormStructure(string title, params string[] headers)
        {
            FormStructure f = new FormStructure();
            f.Text = title;
            // Column widths: "Различие" and "Колонка" get 120 px, names starting with "Имя"
            // (including "Имя 2") get 75 px, and all others get 55 px.
            foreach (string h in headers) f.listView1.Columns.Add(h, h == "Различие" || h == "Колонка" ? 120 : h.StartsWith("Имя") ? 75 : 55);
            return f;
        }

        //имя, тип, размер, знаки поля i, для i < 0 - пусто
        static string[] FieldRow(DBShow d, int i)
        {
            // A negative index gives four blanks, so a field missing from one table still takes up
            // its four cells.
            return i < 0 ? new[] { "", "", "", "" } : new[] { d.GetColumnName(i), d.GetColumnType(i), d.GetColumnSize(i).ToString(), d.GetColumnZpt(i).ToString() };
        }

        //строка сравнения: поле первой таблицы, поле второй, различие
        static void AddCompareRow(FormStructure f, DBShow d1, int i1, DBShow d2, int i2)
        {
            string[] a = FieldRow(d1, i1), b = FieldRow(d2, i2);
            // A field missing from either table is reported as such. Otherwise each differing
            // attribute adds a word. For example, matching types and decimals but sizes 10 and 20
            // give "размер ". Identical fields give an empty string.
            string diff = i1 < 0 ? "нет в первой" : i2 < 0 ? "нет во второй" : (a[1] != b[1] ? "тип " : "") + (a[2] != b[2] ? "размер " : "") + (a[3] != b[3] ? "знаки" : "");
            // The first table's four cells, then the second table's four, then the difference make
            // nine cells, matching the nine headers.
            ListViewItem it = f.listView1.Items.Add(new ListViewItem(a.Concat(b).Concat(new[] { diff }).ToArray()));
            if (diff != "") it.ForeColor = Color.Red;
        }

        private void сравнитьСтруктурыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.Filter = "DBF файл (*.dbf)|*.dbf";
            if (o.ShowDialog() != DialogResult.OK) return;
            DBShow d2 = new DBShow();
            try
            {
                d2.LoadFile(o.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            FormStructure f = NewFormStructure("Сравнение структур: " + Path.GetFileName(dbShow.GetDBFileName()) + " и " + Path.GetFileName(o.FileName),
                "Имя", "Тип", "Размер", "Знаки", "Имя 2", "Тип 2", "Размер 2", "Знаки 2", "Различие");
            // The first pass lists every field of the open table and matches it by name in the
            // second. The second pass adds only the fields that exist solely in the second table,
            // so no field appears twice.
            for (int i = 0; i < dbShow.GetCountColumns; i++) AddCompareRow(f, dbShow, i, d2, d2.GetColumnIndexByName(dbShow.GetColumnName(i)));
            for (int i = 0; i < d2.GetCountColumns; i++)
                if (dbShow.GetColumnIndexByName(d2.GetColumnName(i)) < 0) AddCompareRow(f, dbShow, -1, d2, i);
            // The second table is closed before the dialog opens. The rows already hold copied
            // strings.
            d2.CloseDB();
            f.ShowDialog();
        }

        private void структураФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStructure f = NewFormStructure("Структура файла: " + Path.GetFileName(dbShow.GetDBFileName()), "№", "Имя", "Тип", "Размер", "Знаки");
            for (int i = 0; i < dbShow.GetCountColumns; i++)
            {
                ListViewItem it = f.listView1.Items.Add((i + 1).ToString());
                it.SubItems.AddRange(FieldRow(dbShow, i));
                it.ForeColor = Design.GetColorByTypeColumn(dbShow.GetColumnType(i));
            }
            f.ShowDialog();
        }

        private void скрытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // activeColumnHeaderClick is set by the right click on the header that opened this
            // menu.
            grid.Columns[activeColumnHeaderClick].Visible = false;
        }

        private void видимостьКолонокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After every column is shown, CheckVisibleColumns marks the list as not applied.
            foreach (DataGridViewColumn c in grid.Columns) c.Visible = true;
            CheckVisibleColumns();
        }

        //список скрываемых колонок рядом с таблицей (его читает toolStripVisibleColumns_Click)
        string VisibleColumnsFile()
        {
            // The list file has the same folder and base name as the table. For example,
            // folder\t.dbf gives folder\t.dbfshowv.
            return Path.GetDirectoryName(dbShow.currentFileName) + "\\" + Path.GetFileNameWithoutExtension(dbShow.currentFileName) + ".dbfshowv";
        }

        //все колонки видны, кнопка-глаз доступна, если есть список
        void CheckVisibleColumns()
        {
            // The eye button can be used only if the list file exists.
            canVisibleColumns = File.Exists(VisibleColumnsFile());
            useVisibleColumns = false;
            toolStripVisibleColumns.Image = Properties.Resources.glaz;
        }

        private void колонкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStructure f = NewFormStructure("Колонки", "Колонка");
            f.listView1.CheckBoxes = true;
            // The file holds one hidden column name per line. With no file, every column starts
            // out checked.
            string[] hidden = File.Exists(VisibleColumnsFile()) ? File.ReadAllLines(VisibleColumnsFile()) : new string[0];
            foreach (DataGridViewColumn c in grid.Columns) f.listView1.Items.Add(c.Name).Checked = !hidden.Contains(c.Name);
            f.ShowDialog();
            if (!f.goOk) return;
            // The unchecked names are written out. If every column is checked the file is still
            // written, only empty.
            File.WriteAllLines(VisibleColumnsFile(), f.listView1.Items.Cast<ListViewItem>().Where(i => !i.Checked).Select(i => i.Text));
            // Every column is made visible first, so that useVisibleColumns is false before
            // toolStripVisibleColumns_Click is called.
            видимостьКолонокToolStripMenuItem_Click(this, null);
            ContexMenuCheck();
            toolStripVisibleColumns_Click(this, null);
        }
    }
}
