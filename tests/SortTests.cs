/*
 * Tests check how DBShow orders, counts and groups the records of one five-row table, and how
 * Form1 drives sorting from a column header. Each test builds a fresh table through
 * TestTables.Dbf, so no test depends on another. The Form1 tests reach private handlers and fields
 * by reflection through Call. Record 4 has an empty amount and date, so it shows where blanks
 * land. Records 0 and 3 share an amount of 100, so they show how ties are placed.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class SortTests
    {
        static string Table()
        {
            return TestTables.Dbf(false, new[] { "NAME C 8 0", "AMOUNT N 8 2", "DAY D 8 0" },
                new[] { "Б", "100", "05.03.2021" }, new[] { "А", "9.5", "01.01.2020" }, new[] { "Б", "25", "15.07.2019" },
                new[] { "А", "100", "31.12.2018" }, new[] { "В", "", "" });
        }

        /// <summary>
        /// Looks for a private instance method first and falls back to a private field of the same
        /// name. If neither exists, GetField returns null and the call throws.
        /// </summary>
        static object Call(Form1 form, string name, params object[] args)
        {
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            MethodInfo m = typeof(Form1).GetMethod(name, f);
            return m != null ? m.Invoke(form, args) : typeof(Form1).GetField(name, f).GetValue(form);
        }

        [Fact]
        public void OrderRules()
        {
            DBShow db = TestTables.Open(Table());
            // Blanks sort first in ascending order. Ties keep their table order, so 100 gives 0
            // before 3; after that come 9.5 (1), 25 (2) and then 100.
            db.SortValue("AMOUNT", SortingType.ASC);
            Assert.Equal(new[] { 4, 1, 2, 0, 3 }, db.filteredRecords);
            // Clearing the list makes the next sort cover all five records again; the last case
            // shows that a non-null list limits the sort to the listed records.
            db.filteredRecords = null;
            db.SortValue("AMOUNT", SortingType.DESC);
            Assert.Equal(new[] { 0, 3, 2, 1, 4 }, db.filteredRecords);
            db.filteredRecords = null;
            // Dates are compared by calendar and not as text: text order would put 01.01.2020
            // first and 31.12.2018 last.
            db.SortValue("DAY", SortingType.ASC);
            Assert.Equal(new[] { 4, 3, 2, 1, 0 }, db.filteredRecords);
            db.filteredRecords = null;
            db.SortValue(new[] { "DAY", "NAME" }, "NAME");
            // The expected order groups records by NAME ascending (А: 3,1; Б: 2,0; В: 4) and
            // orders each group by DAY.
            Assert.Equal(new[] { 3, 1, 2, 0, 4 }, db.filteredRecords);
            db.filteredRecords = new List<int> { 0, 1, 2 };
            db.SortValue("AMOUNT", SortingType.ASC);
            // Only records 0, 1 and 2 are reordered, by amount 9.5, 25, 100.
            Assert.Equal(new[] { 1, 2, 0 }, db.filteredRecords);
            db.CloseDB();
        }

        [Fact]
        public void HeaderClickSortsThenDescendsAndSaveOrderRewritesFile()
        {
            string path = Table();
            using (Form1 form = TestTables.Form(path))
            {
                DBShow db = (DBShow)Call(form, "dbShow");
                // Column 1 with row -1 is a left click on the AMOUNT header.
                DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(form, "grid_ColumnHeaderMouseClick", null, e);
                Assert.Equal(new[] { 4, 1, 2, 0, 3 }, db.filteredRecords);
                // A second click on the same header flips the first sorting column to DESC.
                Call(form, "grid_ColumnHeaderMouseClick", null, e);
                Assert.Equal(SortingType.DESC, SortingColumns.sortingColumns[0].type);
                Call(form, "toolStripButtonSaveOrder_Click", null, null);
                // Saving the order writes the rows in the current order and clears both the filter
                // and the sorting columns.
                Assert.Null(db.filteredRecords);
                Assert.Empty(SortingColumns.sortingColumns);
                form.закрытьToolStripMenuItem_Click_1(null, null);
            }
            DBShow t = TestTables.Open(path);
            // The descending order 0, 3, 2, 1, 4 is now the physical order, so row 1 is old record
            // 3 with its date 31.12.2018.
            Assert.Equal(new[] { "Б", "А", "Б", "А", "В" }, new[] { t.GetValue(0, 0), t.GetValue(1, 0), t.GetValue(2, 0), t.GetValue(3, 0), t.GetValue(4, 0) });
            Assert.Equal("31.12.2018", t.GetValue(1, 2));
            t.CloseDB();
        }

        [Fact]
        public void SaveOrderPutsHiddenRecordsAfterShown()
        {
            string path = Table();
            DBShow db = TestTables.Open(path);
            // Records 3 and 1 are written first, and the hidden records 0, 2 and 4 follow in their
            // old order; the blank date of record 4 leaves the trailing space.
            db.filteredRecords = new List<int> { 3, 1 };
            db.SaveOrder();
            db.CloseDB();
            db = TestTables.Open(path);
            Assert.Equal("31.12.2018 01.01.2020 05.03.2021 15.07.2019 ", string.Concat(db.GetValue(0, 2), " ", db.GetValue(1, 2), " ",
                db.GetValue(2, 2), " ", db.GetValue(3, 2), " ", db.GetValue(4, 2)));
            db.CloseDB();
        }

        [Fact]
        public void SumCountAndUniqueSkipEmpty()
        {
            DBShow db = TestTables.Open(Table());
            // 100 + 9.5 + 25 + 100 = 234.5, and the blank amount adds nothing.
            Assert.Equal(234.5, db.Sum(1));
            // The value is matched in its two-decimal form, so "100.00" finds records 0 and 3.
            Assert.Equal(2, db.CountValue(1, "100.00"));
            // А, Б and В give three distinct names.
            Assert.Equal(3, db.CountUnique(0));
            db.CloseDB();
        }

        [Fact]
        public void StatJobGivesNumbersAndDates()
        {
            using (Form1 form = TestTables.Form(Table()))
            {
                form.DoWork(NameWorkForBackroundThread.stat);
                List<RecordStat> s = (List<RecordStat>)Call(form, "recordStat");
                // The average is 234.5 / 4 = 58.625, so the blank amount is not counted. Only
                // AMOUNT and DAY get an entry, and the character column NAME gets none.
                Assert.Equal(new object[] { "AMOUNT", 9.5, 100.0, 58.625, 234.5, "DAY", "31.12.2018", "05.03.2021" },
                    new object[] { s[0].name, s[0].min, s[0].max, s[0].avg, s[0].sum, s[1].name, s[1].minDate, s[1].maxDate });
                Assert.Equal(2, s.Count);
                form.закрытьToolStripMenuItem_Click_1(null, null);
            }
        }

        [Fact]
        public void GroupingByOneAndTwoColumns()
        {
            DBShow db = TestTables.Open(Table());
            List<GroupRecords> g = db.Grouping(new[] { "NAME" }, new[] { 1 });
            // Groups come out in ascending value order with their row counts.
            Assert.Equal("А 2 Б 2 В 1", string.Join(" ", g.ConvertAll(r => r.values[0] + " " + r.count)));
            // А sums 9.5 + 100 and Б sums 100 + 25; В has only a blank amount and sums 0.
            Assert.Equal(new[] { 109.5, 125, 0 }, g.ConvertAll(r => r.summ[0]));
            g = db.Grouping(new[] { "NAME", "AMOUNT" }, new[] { 1 });
            // Numeric group values keep two decimals, and the blank amount of В leaves two spaces.
            Assert.Equal("А 9.50 1|А 100.00 1|Б 25.00 1|Б 100.00 1|В  1", string.Join("|", g.ConvertAll(r => string.Join(" ", r.values) + " " + r.count)));
            db.CloseDB();
        }
    }
}
