/*
 * Tests check that structural changes such as adding, changing and deleting columns, saving as
 * another format, and writing header date and code page survive closing and reopening the table.
 * Table builds a two-row table with a memo column in either the FoxPro or the dBase form and marks
 * row 1 deleted, so each test also checks that the deletion flag and memo text are carried over.
 * Row reads a whole row as text for comparison.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class StructureTests
    {
        static string Table(bool visualFox)
        {
            string path = TestTables.Dbf(visualFox, new[] { "NAME C 10 0", "SUM N 8 2", "NOTE M 10 0" },
                new[] { "Иванов", "12.5", "первая" }, new[] { "Петров", "-3", "" });
            DBShow db = TestTables.Open(path);
            db.DeleteRow(1, false);
            db.CloseDB();
            return path;
        }

        static string[] Row(DBShow db, int row)
        {
            string[] r = new string[db.GetCountColumns];
            for (int c = 0; c < r.Length; c++) r[c] = db.GetValue(row, c);
            return r;
        }

        static columnsDescription Field(string name, string type, byte size, byte zpt)
        {
            return new columnsDescription { name = name, type = type, size = size, zpt = zpt };
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddColumnKeepsValuesMemoAndDeletion(bool visualFox)
        {
            string path = Table(visualFox);
            DBShow db = TestTables.Open(path);
            db.AddColumns(new[] { Field("QTY", "NUMERIC", 5, 0), Field("OK", "BOOL", 9, 0) });
            db.CloseDB();
            db = TestTables.Open(path);
            Assert.Equal(new[] { "Иванов", "12.50", "первая", "", "" }, Row(db, 0));
            Assert.Equal(new[] { "Петров", "-3.00", "", "", "" }, Row(db, 1));
            Assert.True(db.IsDeleted(1) && !db.IsDeleted(0));
            Assert.Equal(1, db.GetColumnSize(4));
            // The memo column was created with width 10 in both forms, but after the rewrite its
            // width depends on the format.
            Assert.Equal(visualFox ? 4 : 10, db.GetColumnSize(2));
            Assert.True(File.Exists(Path.ChangeExtension(path, visualFox ? "fpt" : "dbt")));
            db.CloseDB();
        }

        [Fact]
        public void ChangeColumnConvertsValuesAndEmptiesWhatDoesNotFit()
        {
            string path = Table(false);
            DBShow db = TestTables.Open(path);
            // The entries are listed out of index order. TOTAL is renamed and turned from numeric
            // into character of width 6, which keeps "12.50" and "-3.00". NAME becomes a 4-digit
            // number, and "Иванов" cannot convert, so it is emptied.
            db.ChangeColumns(new[] {
                new columnsDescription { index = 1, name = "TOTAL", type = "CHAR", size = 6, old_Type = "NUMERIC" },
                new columnsDescription { index = 0, name = "NAME", type = "NUMERIC", size = 4, old_Type = "CHAR" } }, true);
            db.CloseDB();
            db = TestTables.Open(path);
            Assert.Equal("TOTAL", db.GetColumnName(1));
            Assert.Equal("CHAR", db.GetColumnType(1));
            Assert.Equal(new[] { "", "12.50", "первая" }, Row(db, 0));
            Assert.Equal("-3.00", db.GetValue(1, 1));
            Assert.True(db.IsDeleted(1));
            db.CloseDB();
        }

        [Fact]
        public void DeleteColumnKeepsTheOthers()
        {
            string path = Table(true);
            DBShow db = TestTables.Open(path);
            // The columns after the deleted one move left, which is visible before closing and
            // again after reopening.
            db.DeleteColumn(0);
            Assert.Equal(new[] { "12.50", "первая" }, Row(db, 0));
            db.CloseDB();
            db = TestTables.Open(path);
            Assert.Equal(2, db.GetCountColumns);
            Assert.Equal(new[] { "-3.00", "" }, Row(db, 1));
            Assert.True(db.IsDeleted(1));
            db.CloseDB();
        }

        [Fact]
        public void DeleteLastColumnWithCurrentCellInItReloadsGrid()
        {
            string path = Table(false);
            using (Form1 form = TestTables.Form(path))
            {
                DataGridView grid = TestTables.Get<DataGridView>(form, "grid");
                // The current cell is placed in the memo column that is about to disappear, on the
                // deleted row.
                grid.CurrentCell = grid[2, 1];
                TestTables.Get<DBShow>(form, "dbShow").DeleteColumn(2);
                // Reloading must rebuild the grid without failing on the current cell that no
                // longer exists.
                form.LoadFile(path);
                Assert.Equal(2, grid.ColumnCount);
            }
        }

        [Fact]
        public void SaveAsDbaseIVTurnsFoxProTypesIntoDbaseOnes()
        {
            // This is a FoxPro table with an integer, a datetime and a memo field.
            string path = TestTables.Dbf(true, new[] { "N I 4 0", "T T 8 0", "NOTE M 4 0" }, new[] { "7", "01.02.2020 10:30:00", "текст" });
            string copy = TestTables.NewPath(".dbf");
            DBShow db = TestTables.Open(path);
            db.SaveAs(copy, TypeDbf.DbaseIV, false, 0);
            db.CloseDB();
            db = TestTables.Open(copy);
            Assert.Equal("dBase IV с memo", db.GetVersion());
            // Integer becomes NUMERIC, datetime becomes DATE and loses its time, and memo stays
            // MEMO.
            Assert.Equal(new[] { "NUMERIC", "DATE", "MEMO" }, new[] { db.GetColumnType(0), db.GetColumnType(1), db.GetColumnType(2) });
            Assert.Equal(new[] { "7", "01.02.2020", "текст" }, Row(db, 0));
            db.CloseDB();
        }

        [Fact]
        public void HeaderDateIsSaved()
        {
            string path = Table(false);
            DBShow db = TestTables.Open(path);
            iDBFShow.Database.Header h = db.GetHeader();
            h.yy = 125; h.mm = 12; h.dd = 31;
            db.SaveHeader(h);
            db.CloseDB();
            byte[] b = File.ReadAllBytes(path);
            // Bytes 1 to 3 of the file hold the header date as year, month and day.
            Assert.Equal(new byte[] { 125, 12, 31 }, new[] { b[1], b[2], b[3] });
            // Both rows are still counted, including the deleted one.
            Assert.Equal(2, TestTables.Open(path).GetCurrentCountRows());
        }

        [Fact]
        public void Utf8IsStoredInTheHeader()
        {
            string path = Table(false);
            DBShow db = TestTables.Open(path);
            // The value written after the switch must be stored in UTF-8 and read back unchanged,
            // with 65001 kept in the header.
            db.SetCodePage(254, 65001);
            db.SetValue(0, 0, "Ёж");
            db.CloseDB();
            db = TestTables.Open(path);
            Assert.Equal(65001, db.CodePageID);
            Assert.Equal("Ёж", db.GetValue(0, 0));
            db.CloseDB();
        }

        [Fact]
        public void ColumnListBesideTableHidesAndShowsWithTheEye()
        {
            string path = Table(false);
            // A file with the table's name and the dbfshowv extension lists the columns that the
            // eye button hides.
            File.WriteAllLines(Path.ChangeExtension(path, "dbfshowv"), new[] { "NOTE" });
            using (Form1 form = TestTables.Form(path))
            {
                Assert.True(form.canVisibleColumns);
                var grid = TestTables.Get<DataGridView>(form, "grid");
                MethodInfo eye = typeof(Form1).GetMethod("toolStripVisibleColumns_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                eye.Invoke(form, new object[] { null, null });
                Assert.False(grid.Columns["NOTE"].Visible);
                Assert.True(grid.Columns["SUM"].Visible);
                // A second click shows the listed columns again, while unlisted ones such as SUM
                // stay visible throughout.
                eye.Invoke(form, new object[] { null, null });
                Assert.True(grid.Columns["NOTE"].Visible);
            }
        }
    }
}
