/*
 * Checks marking, recalling and inverting deleted records, the views of deleted and undeleted
 * rows, Pack, Mix, Truncate, Fill and column modification, plus toolbar and key deletion,
 * read-only tables and condition building. Ten builds a fresh ten-record table with names "имя 1"
 * to "имя 10" and N from 1 to 10. Deleted renders the delete marks of the shown rows as '*' and
 * '.', so a sequence of mark changes can be checked in one assertion. Private form handlers are
 * reached by reflection with a null sender and null arguments.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class RecordsTests
    {
        static void Call(Form1 f, string name)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
        }

        static string Ten()
        {
            return TestTables.Dbf(false, new[] { "NAME C 10 0", "N N 3 0" },
                Enumerable.Range(1, 10).Select(i => new[] { "имя " + i, i.ToString() }).ToArray());
        }

        static string Deleted(DBShow db)
        {
            // It goes up to GetCurrentCountRows, so it covers only the rows currently shown.
            return string.Concat(Enumerable.Range(0, db.GetCurrentCountRows()).Select(r => db.IsDeleted(r) ? "*" : "."));
        }

        [Fact]
        public void DeleteRecallInvertAndViewsThroughDoWork()
        {
            using (Form1 form = TestTables.Form(Ten()))
            {
                DBShow db = TestTables.Get<DBShow>(form, "dbShow");
                // The range 2..4 is 1-based and inclusive, so it marks indexes 1, 2 and 3.
                DeleteRecallRecord.diapason = true;
                DeleteRecallRecord.start = 2;
                DeleteRecallRecord.end = 4;
                form.DoWork(NameWorkForBackroundThread.delete);
                DeleteRecallRecord.diapason = false;
                // Lower-case "n" still finds column N; N > 8 marks indexes 8 and 9, and recalling
                // N = 3 clears index 2.
                DeleteRecallRecord.field = "n";
                DeleteRecallRecord.uslovie = ">";
                DeleteRecallRecord.value = "8";
                form.DoWork(NameWorkForBackroundThread.delete);
                DeleteRecallRecord.uslovie = "=";
                DeleteRecallRecord.value = "3";
                form.DoWork(NameWorkForBackroundThread.recall);
                Assert.Equal(".*.*....**", Deleted(db));
                // Every mark flips.
                form.DoWork(NameWorkForBackroundThread.invertDelete);
                Assert.Equal("*.*.****..", Deleted(db));
                form.DoWork(NameWorkForBackroundThread.only_deleted);
                // The deleted view leaves indexes 0, 2, 4, 5, 6 and 7, so row 1 is the third
                // record.
                Assert.Equal(6, db.GetCurrentCountRows());
                Assert.Equal("имя 3", db.GetValue(1, 0));
                form.DoWork(NameWorkForBackroundThread.hide_deleted);
                // The undeleted view leaves indexes 1, 3, 8 and 9, so row 0 is the second record.
                Assert.Equal("имя 2", db.GetValue(0, 0));
                // All ten records are shown again before deleteAll, so every mark is covered.
                Call(form, "показатьВсеЗаписиToolStripMenuItem_Click");
                form.DoWork(NameWorkForBackroundThread.deleteAll);
                Assert.Equal("**********", Deleted(db));
                form.DoWork(NameWorkForBackroundThread.recallAll);
                Assert.Equal("..........", Deleted(db));
            }
        }

        [Fact]
        public void PackTruncateMixRewriteTheFile()
        {
            string path = Ten();
            DBShow db = TestTables.Open(path);
            db.DeleteRow(0, false);
            db.DeleteRow(5, false);
            // Indexes 0 and 5 are removed, leaving 8 records, and the sixth slot's old neighbour,
            // "имя 7", moves up to index 4.
            db.Pack();
            Assert.Equal(8, db.GetCurrentCountRows());
            Assert.Equal("имя 2", db.GetValue(0, 0));
            Assert.Equal("имя 7", db.GetValue(4, 0));
            db.Mix();
            string[] names = Enumerable.Range(0, 8).Select(r => db.GetValue(r, 0)).ToArray();
            // Sorting by length and then text gives the natural order, so the shuffled order must
            // differ from it while the set of numbers stays the same.
            Assert.NotEqual(names.OrderBy(n => n.Length).ThenBy(n => n), names);
            Assert.Equal(new[] { 2, 3, 4, 5, 7, 8, 9, 10 }, names.Select(n => int.Parse(n.Substring(4))).OrderBy(n => n));
            db.Truncate(3);
            db.CloseDB();
            byte[] b = File.ReadAllBytes(path);
            // The dBASE header holds the record count at offset 4, the header length at 8 and the
            // record length at 10, so a 3-record file is header + 3 records plus one 0x1A end
            // byte.
            int size = BitConverter.ToInt16(b, 8) + 3 * BitConverter.ToInt16(b, 10);
            Assert.Equal(3, BitConverter.ToInt32(b, 4));
            Assert.Equal(size + 1, b.Length);
            Assert.Equal(0x1A, b[size]);
            db = TestTables.Open(path);
            Assert.Equal(names.Take(3), Enumerable.Range(0, 3).Select(r => db.GetValue(r, 0)));
            db.Truncate(0);
            Assert.Equal(0, TestTables.Open(path).GetCurrentCountRows());
        }

        [Fact]
        public void TruncateCountsFileRecordsWithDeletedHidden()
        {
            DBShow db = TestTables.Open(Ten());
            // Indexes 0, 5 and 9 are marked deleted and then hidden.
            foreach (int r in new[] { 0, 5, 9 }) db.DeleteRow(r, false);
            db.ShowDeleted(false);
            // The count is in file records, deleted ones included, and 9 rows are reported
            // afterwards; asking for 20 when only 9 exist changes nothing.
            db.Truncate(9);
            Assert.Equal(9, db.GetCurrentCountRows());
            db.Truncate(20);
            Assert.Equal(9, db.GetCurrentCountRows());
            db.CloseDB();
        }

        [Fact]
        public void FillAndModifyColumn()
        {
            using (Form1 form = TestTables.Form(Ten()))
            {
                DBShow db = TestTables.Get<DBShow>(form, "dbShow");
                // Only records 1..10 with N >= 9 get "ok", which are indexes 8 and 9.
                db.Fill(0, "ok", 1, 10, db.Condition(1, ">=", "9", false));
                // A null value numbers the range: records 3..5 get 1, 2 and 3, while indexes 1 and
                // 5 keep 2 and 6.
                db.Fill(1, null, 3, 5, null);
                typeof(Form1).GetField("modifyFunction", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, FunctionForModify.Upper);
                // Upper applies to the NAME values, including the filled "ok".
                form.DoWork(NameWorkForBackroundThread.modify_column);
                Assert.Equal(new[] { "ИМЯ 1", "ИМЯ 2", "ИМЯ 3", "ИМЯ 8", "OK", "OK" }, new[] { 0, 1, 2, 7, 8, 9 }.Select(r => db.GetValue(r, 0)));
                Assert.Equal(new[] { "2", "1", "2", "3", "6" }, Enumerable.Range(1, 5).Select(r => db.GetValue(r, 1)));
            }
        }

        [Fact]
        public void FillDialogShowsOnEmptyTable()
        {
            // Passing means the Shown handler does not throw on a form that was never given a
            // table.
            using (iDBFShow.Forms.FormFill f = new iDBFShow.Forms.FormFill())
                typeof(iDBFShow.Forms.FormFill).GetMethod("FormFill_Shown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
        }

        [Theory]
        [InlineData(".txt", "a\tb\n1\tx\n2\ty\n3\tz\n4\tw\n")]
        [InlineData(".dbf", null)]
        public void ToolbarDeleteRemovesTxtRowsAndTogglesDbfMarks(string ext, string text)
        {
            string path = text == null ? Ten() : TestTables.NewPath(ext);
            if (text != null) File.WriteAllText(path, text);
            // The static format makes the first text line, "a" and "b", the header.
            DBShow.txtColumnFormat = TXT_COLUMN_FORMAT.FirstRowIsHeader;
            using (Form1 form = TestTables.Form(path))
            {
                DataGridView grid = TestTables.Get<DataGridView>(form, "grid");
                DBShow db = TestTables.Get<DBShow>(form, "dbShow");
                // Cells in rows 0 and 2 are selected, two of them in row 2; delete acts once per
                // row.
                grid[0, 0].Selected = grid[1, 2].Selected = grid[0, 2].Selected = true;
                Call(form, "toolStripButtonDelete_Click");
                Assert.Equal(grid.RowCount, db.GetCurrentCountRows());
                if (text != null)
                {
                    // Text rows 0 and 2 are removed from the data, leaving the second and fourth
                    // lines.
                    Assert.Equal("2y4w", db.GetValue(0, 0) + db.GetValue(0, 1) + db.GetValue(1, 0) + db.GetValue(1, 1));
                    Assert.Equal(2, db.GetCurrentCountRows());
                    db.CloseDB();
                    return;
                }
                Assert.Equal("*.*.......", Deleted(db));
                // On a DBF the button toggles marks, so a second press recalls both rows.
                Call(form, "toolStripButtonDelete_Click");
                Assert.Equal("..........", Deleted(db));
            }
        }

        [Fact]
        public void ReadOnlyTableDisablesWritingItemsAndDeleteKey()
        {
            string path = Ten();
            // Holding the file open with only read sharing stops the form from opening it for
            // writing, so the table is read-only.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)) // файл не открыть на запись
            using (Form1 form = TestTables.Form(path))
            {
                foreach (string item in new[] { "перемешатьЗаписиToolStripMenuItem", "сравнитьСодержимоеToolStripMenuItem", "новаяКолонкаToolStripMenuItem", "заменитьToolStripMenuItem" })
                    Assert.False(TestTables.Get<ToolStripItem>(form, item).Enabled, item);
                TestTables.Get<DataGridView>(form, "grid")[0, 0].Selected = true;
                // The Delete key must not mark the selected row on a read-only table.
                typeof(Form1).GetMethod("grid_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Delete) });
                Assert.False(TestTables.Get<DBShow>(form, "dbShow").IsDeleted(0));
            }
        }

        [Fact]
        public void ConditionRulesAndBadInput()
        {
            DBShow db = TestTables.Open(TestTables.Dbf(false, new[] { "S C 5 0", "N N 3 0", "D D 8 0" },
                new[] { "Abc", "10", "05.03.2020" }));
            Assert.True(db.Condition(1, ">", "9", false)(0));
            // A text column compares as text, so "Abc" counts as greater than "9".
            Assert.True(db.Condition(0, ">", "9", false)(0));
            Assert.True(db.Condition(2, "<", "01.04.2020", false)(0));
            Assert.True(db.Condition(0, "Вкл", "bc", false)(0));
            // The last argument decides case: without it, "=" fails on differing case.
            Assert.False(db.Condition(0, "=", "abc", false)(0));
            Assert.True(db.Condition(0, "=", "abc", true)(0));
            DeleteRecallRecord.diapason = false;
            DeleteRecallRecord.field = "nope";
            // An unknown field, a range past the single record, and a start after the end all give
            // a null condition.
            Assert.Null(db.DeleteRecallCondition());
            DeleteRecallRecord.diapason = true;
            DeleteRecallRecord.start = 2;
            DeleteRecallRecord.end = 3;
            Assert.Null(db.DeleteRecallCondition());
            DeleteRecallRecord.start = 1;
            DeleteRecallRecord.end = 0;
            Assert.Null(db.DeleteRecallCondition());
            db.CloseDB();
        }
    }
}
