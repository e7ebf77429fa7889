/*
 * Tests editing through the main form and DBShow: grid edits with undo and redo, rejected values,
 * binary field types, clipboard and text functions, record insertion and CSV rewriting. The form
 * handlers are private, so Call invokes them by reflection. Several tests reopen the file with
 * DBShow afterwards to check what was actually written.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Character, two-decimal numeric, date, logical and memo fields, so each kind of
        /// conversion is exercised.
        /// </summary>
        static readonly string[] fields = { "NAME C 10 0", "SUM N 8 2", "DAY D 8 0", "OK L 1 0", "NOTE M 10 0" };

        static object Call(Form1 form, string name, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // A parameterless method gets no arguments. A handler called without explicit
            // arguments gets null for sender and event args; otherwise the given values are passed
            // through.
            return m.Invoke(form, m.GetParameters().Length == 0 ? null : args.Length > 0 ? args : new object[] { null, null });
        }

        [Fact]
        public void CellEditsWriteFileAndUndoRedo()
        {
            string path = TestTables.Dbf(false, fields, new[] { "A", "1", "01.01.2020", "F", "" });
            using (Form1 form = TestTables.Form(path))
            {
                DataGridView grid = TestTables.Get<DataGridView>(form, "grid");
                string[] typed = { "Петров", "12,5", "2.3.2021", "t", "заметка" };
                // Each assignment goes through the form's edit path, so it writes the record and
                // pushes an undo entry.
                for (int c = 0; c < 5; c++) grid[c, 0].Value = typed[c];
                Assert.True(UndoRedo.undo);
                // The two undos revert the last two edits, NOTE and then OK, so OK shows F again.
                // Redo restores the typed "t" upper-cased, and NOTE's entry stays on the redo
                // stack.
                Call(form, "toolStripButtonUndo_Click");
                Call(form, "toolStripButtonUndo_Click");
                Assert.Equal("F", grid[3, 0].Value);
                Assert.True(UndoRedo.redo);
                Call(form, "toolStripButtonRedo_Click");
                Assert.Equal("T", grid[3, 0].Value);
                Assert.True(UndoRedo.redo);
                form.закрытьToolStripMenuItem_Click_1(null, null);
                Assert.False(UndoRedo.undo || UndoRedo.redo);
            }
            DBShow db = TestTables.Open(path);
            // The file keeps the reverted empty NOTE, the numeric stored as 12.50 from "12,5", and
            // the date padded from "2.3.2021" to 02.03.2021.
            Assert.Equal(new[] { "Петров", "12.50", "02.03.2021", "T", "" },
                new[] { db.GetValue(0, 0), db.GetValue(0, 1), db.GetValue(0, 2), db.GetValue(0, 3), db.GetValue(0, 4) });
            db.CloseDB();
        }

        [Theory]
        [InlineData("SUM N 8 2", "abc")]
        [InlineData("SUM N 5 2", "1234")]
        [InlineData("DAY D 8 0", "31.02.2020")]
        [InlineData("OK L 1 0", "X")]
        [InlineData("N I 4 0", "1.5")]
        [InlineData("T T 8 0", "25:00")]
        public void BadValueThrowsAndKeepsOldValue(string field, string value)
        {
            // Each case must be rejected: letters in a number, 1234 needing more than width 5 with
            // two decimals, 31 February, X as a logical value, a fraction in an integer, and hour
            // 25. The failing SetValue must leave the stored value unchanged.
            string path = TestTables.Dbf(true, new[] { field }, new[] { "" });
            DBShow db = TestTables.Open(path);
            string old = db.GetValue(0, 0);
            Assert.Throws<FormatException>(() => db.SetValue(0, 0, value));
            Assert.Equal(old, db.GetValue(0, 0));
            db.CloseDB();
        }

        [Theory]
        [InlineData("N I 4 0", "-7", "-7")]
        [InlineData("B B 8 2", "2,5", "2.5")]
        [InlineData("Y Y 8 4", "1.23456", "1.2346")]
        [InlineData("T T 8 0", "05.01.2024 10:20:30", "05.01.2024 10:20:30")]
        [InlineData("M M 4 0", "текст", "текст")]
        public void VisualFoxBinaryTypesRoundTrip(string field, string value, string expected)
        {
            string path = TestTables.Dbf(true, new[] { field }, new[] { value });
            DBShow db = TestTables.Open(path);
            // The binary double shows 2.5 from "2,5", the currency type rounds 1.23456 to four
            // decimals as 1.2346, and memo text comes back intact.
            Assert.Equal(expected, db.GetValue(0, 0));
            db.CloseDB();
        }

        [Fact]
        public void CopyPasteClearAndCellFunctions()
        {
            string path = TestTables.Dbf(false, fields, new[] { "ab", "1" }, new[] { "cd", "2" }, new[] { " и ван" });
            using (Form1 form = TestTables.Form(path))
            {
                DataGridView grid = TestTables.Get<DataGridView>(form, "grid");
                // Grid indexers are [column, row], so this selects both cells of row 0.
                grid[1, 0].Selected = grid[0, 0].Selected = true;
                string text = (string)Call(form, "CopyCells");
                Assert.Equal("ab\t1.00", text);
                grid.CurrentCell = grid[0, 1];
                Call(form, "PasteCells", text);
                grid.CurrentCell = grid[4, 2];
                // Pasting from the last column of the last row puts "z" into that cell; the test
                // checks only that cell.
                Call(form, "PasteCells", "z\tq\r\nw");
                grid.ClearSelection();
                grid[0, 0].Selected = true;
                Call(form, "очиститьToolStripMenuItem_Click");
                grid.ClearSelection();
                grid[0, 2].Selected = true;
                // The spaces are removed first; upper case and then transliteration turn the value
                // into the Latin upper-case text checked below.
                Call(form, "удалитьВсепробелыToolStripMenuItem_Click");
                Call(form, "вВерхнийРегистрToolStripMenuItem_Click");
                Assert.Equal("ИВАН", grid[0, 2].Value);
                Call(form, "транслитерацияToolStripMenuItem_Click");
                Assert.Equal(new object[] { "", "ab", "1.00", "z", "IVAN" }, new[] { grid[0, 0].Value, grid[0, 1].Value, grid[1, 1].Value, grid[4, 2].Value, grid[0, 2].Value });
            }
        }

        [Fact]
        public void UndoAfterSortTouchesNoOtherRecord()
        {
            string path = TestTables.Dbf(false, new[] { "N C 1 0" }, new[] { "b" }, new[] { "a" });
            using (Form1 form = TestTables.Form(path))
            {
                TestTables.Get<DataGridView>(form, "grid")[0, 0].Value = "c";
                // Editing record 0 to "c" and then sorting by that column puts record "a" first in
                // the grid. The undo that follows must not write the old "b" into that other
                // record, and the file keeps "c a" in record order.
                Call(form, "grid_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Call(form, "toolStripButtonUndo_Click");
                Assert.False(UndoRedo.undo);
            }
            DBShow db = TestTables.Open(path);
            Assert.Equal("c a", db.GetValue(0, 0) + " " + db.GetValue(1, 0));
            db.CloseDB();
        }

        [Fact]
        public void UndoForgottenAfterRecordsMove()
        {
            using (Form1 form = TestTables.Form(TestTables.Dbf(false, new[] { "N C 1 0" }, new[] { "a" }, new[] { "b" })))
            {
                TestTables.Get<DataGridView>(form, "grid")[0, 1].Value = "c";
                // DoWork and WorkDone are called directly on the test thread, bypassing Worker, so
                // the job runs synchronously. After the records are mixed, the undo menu item must
                // be disabled.
                form.DoWork(NameWorkForBackroundThread.mix);
                form.WorkDone(NameWorkForBackroundThread.mix);
                Assert.False(TestTables.Get<ToolStripItem>(form, "отменаToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void SaveOrderButtonLeavesCsvAlone()
        {
            string path = TestTables.NewPath(".csv");
            File.WriteAllText(path, "A\nb\na\n");
            // txtColumnFormat is static, so it must be set before the form opens the file.
            DBShow.txtColumnFormat = TXT_COLUMN_FORMAT.FirstRowIsHeader;
            using (Form1 form = TestTables.Form(path))
            {
                Call(form, "grid_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // Saving the sorted order on a CSV must not rewrite the file; the bytes are
                // compared below.
                Call(form, "toolStripButtonSaveOrder_Click");
                form.закрытьToolStripMenuItem_Click_1(null, null);
            }
            Assert.Equal("A\nb\na\n", File.ReadAllText(path));
        }

        [Fact]
        public void AddAndDuplicateRecordsGrowFile()
        {
            string path = TestTables.Dbf(false, fields, new[] { "A", "1" }, new[] { "B", "2" });
            using (Form1 form = TestTables.Form(path))
            {
                DataGridView grid = TestTables.Get<DataGridView>(form, "grid");
                grid.CurrentCell = grid[1, 1];
                // The copy of row 1 becomes row 2. Adding then appends an empty row 3, which
                // becomes the current row.
                Call(form, "дублироватьЗаписьToolStripMenuItem_Click");
                Call(form, "добавитьЗаписьToolStripMenuItem_Click");
                Assert.Equal(3, grid.CurrentCell.RowIndex);
                Assert.Equal(4, grid.RowCount);
                Assert.Equal("2.00", grid[1, 2].Value);
                Assert.Equal("", grid[1, 3].Value);
            }
            // The 32-bit little-endian record count at byte 4 of the DBF header must read 4,
            // showing that both new records reached the file.
            Assert.Equal(4, BitConverter.ToInt32(File.ReadAllBytes(path), 4));
        }

        // короче, длиннее, после пустого первого поля, поле, которого в строке нет
        [Theory]
        [InlineData("long;x", 0, "s", "s;x")]
        [InlineData("Уфа;x\r", 0, "Санкт-Петербург", "Санкт-Петербург;x\r")]
        [InlineData(";Омск;400", 1, "Орёл", ";Орёл;400")]
        [InlineData("Петров;Казань", 2, "555", "Петров;Казань")]
        public void CsvValueWrittenWholeInItsFieldAndRestOfFileKept(string line, int column, string value, string expected)
        {
            string path = TestTables.NewPath(".csv");
            // The file is written in code page 1251; the trailing "2;y" line checks that
            // everything after the edited line is kept.
            File.WriteAllText(path, "A;B;C\n" + line + "\n2;y\n", Encoding.GetEncoding(1251));
            DBShow.txtColumnFormat = TXT_COLUMN_FORMAT.FirstRowIsHeader;
            DBShow db = TestTables.Open(path);
            // A trailing \r on the edited line must stay in place, and writing a column the line
            // does not have leaves the line unchanged.
            db.SetValue(0, column, value);
            Assert.Equal("y", db.GetValue(1, 1));
            db.CloseDB();
            Assert.Equal("A;B;C\n" + expected + "\n2;y\n", File.ReadAllText(path, Encoding.GetEncoding(1251)));
        }
    }
}
