/*
 * Checks find and find-next, simple, global and multi-condition filters, search and replace, and
 * the static matching helpers TextRule and CheckCondition. Each form test sets the static
 * SimplyFilterRecord or ReplaceOperation fields, runs a job through Form1.DoWork and reads the
 * outcome from DBShow's public state: findRow and findColumn, filteredRecords or replaced. Those
 * statics keep their values across tests, so a field one test leaves set carries into the next
 * unless it is assigned again.
 */
using System.Reflection;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class FindTests
    {
        /// <summary>
        /// Reaches private Form1 fields, such as filterConditions, which the tests set directly.
        /// </summary>
        static FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        static Form1 Open(out DBShow db)
        {
            // Three names contain "ов" in some case and one does not; the N values are 5, 12, 30
            // and 11.
            string path = TestTables.Dbf(false, new[] { "NAME C 10 0", "N N 5 0", "DAY D 8 0" },
                new[] { "Иванов", "5", "15.01.2020" }, new[] { "Петров", "12", "10.03.2021" },
                new[] { "Smith", "30", "01.07.2019" }, new[] { "Белова", "11", "05.01.2023" });
            Form1 form = TestTables.Form(path);
            db = TestTables.Get<DBShow>(form, "dbShow");
            return form;
        }

        static void Options(string field, string value, bool like, bool strict)
        {
            SimplyFilterRecord.field = field;
            SimplyFilterRecord.value = value;
            SimplyFilterRecord.useLike = like;
            SimplyFilterRecord.useStrict = strict;
            SimplyFilterRecord.ignoreCase = true;
        }

        [Fact]
        public void FindThenFindNextToTheEnd()
        {
            DBShow db;
            using (Form1 form = Open(out db))
            {
                // An empty field searches every column; like means a substring match.
                Options("", "ОВ", true, false);
                db.findRow = 0;
                // Starting at column -1 lets the match in row 0, column 0 itself be found.
                db.findColumn = -1;
                form.DoWork(NameWorkForBackroundThread.find);
                Assert.Equal(new[] { 0, 0 }, new[] { db.findRow, db.findColumn });
                // The two steps land on row 1 and then row 3, passing the row without "ов".
                form.DoWork(NameWorkForBackroundThread.findnext);
                form.DoWork(NameWorkForBackroundThread.findnext);
                Assert.Equal(new[] { 3, 0 }, new[] { db.findRow, db.findColumn });
                form.DoWork(NameWorkForBackroundThread.findnext);
                // With no further match, findRow becomes -1.
                Assert.Equal(-1, db.findRow);
                // Without like or strict the rule is a prefix match: "5" fails and "12" starts
                // with "1", giving row 1, column 1.
                Options("N", "1", false, false);
                db.findRow = 0;
                db.findColumn = -1;
                form.DoWork(NameWorkForBackroundThread.find);
                Assert.Equal(new[] { 1, 1 }, new[] { db.findRow, db.findColumn });
            }
        }

        [Fact]
        public void CellFilterGlobalFilterBigFilterAndRemove()
        {
            DBShow db;
            using (Form1 form = Open(out db))
            {
                // N > 11 as numbers: 5 and 11 fail, while 12 and 30 pass, giving rows 1 and 2.
                Options("N", "11", true, false);
                SimplyFilterRecord.uslovie = ">";
                SimplyFilterRecord.type = "NUMERIC";
                form.DoWork(NameWorkForBackroundThread.filter);
                Assert.Equal(new[] { 1, 2 }, db.filteredRecords);
                Options("", "smi", true, false);
                form.DoWork(NameWorkForBackroundThread.globalFilter);
                Assert.Equal(new[] { 2 }, db.filteredRecords);
                // GetValue indexes the filtered view, so row 0 now shows record 2, whose N is 30.
                Assert.Equal("30", db.GetValue(0, 1));
                // Clearing the filter makes the multi-condition filter start from all four
                // records.
                db.filteredRecords = null;
                // Both conditions must hold: N >= 11 keeps rows 1, 2 and 3, and the date range
                // keeps rows 0 and 1, so only row 1 remains.
                Field("filterConditions").SetValue(form, new[]
                {
                    new FilterOneRecord { positionColumn = 1, uslovie = ">=", colValue = "11", typeColumn = "NUMERIC" },
                    new FilterOneRecord { positionColumn = 2, uslovie = "между", have2value = true, colValue = "01.01.2020", colValue2 = "31.12.2022", typeColumn = "DATE" }
                });
                form.DoWork(NameWorkForBackroundThread.big_filter);
                Assert.Equal(new[] { 1 }, db.filteredRecords);
                // The private menu handler clears the filter, after which the grid shows all four
                // rows again.
                typeof(Form1).GetMethod("убратьФильтрToolStripMenuItem2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.Null(db.filteredRecords);
                Assert.Equal(4, TestTables.Get<DataGridView>(form, "grid").RowCount);
            }
        }

        [Fact]
        public void ReplaceWritesFoundTextToFile()
        {
            DBShow db;
            using (Form1 form = Open(out db))
            using (ListView list = new ListView { CheckBoxes = true })
            {
                list.Items.Add("NAME").Checked = true;
                list.Items.Add("N");
                list.Items.Add("DAY").Checked = true;
                // Only the checked NAME and DAY columns are searched; N is left out.
                db.collectionColumnsForModify = list.CheckedItems;
                ReplaceOperation.findValue = "ов";
                // "$1" is written literally rather than as a group reference, as the read-back
                // shows.
                ReplaceOperation.ReplaceValue = "$1";
                ReplaceOperation.useLike = true;
                ReplaceOperation.ignoreCase = true;
                form.DoWork(NameWorkForBackroundThread.replace);
                // Three names contain "ов" ignoring case; the count is of cells changed.
                Assert.Equal(3, db.replaced);
                string path = db.GetDBFileName();
                // Reopening from disk proves the replacement reached the file.
                db.CloseDB();
                db = TestTables.Open(path);
                Assert.Equal("Иван$1", db.GetValue(0, 0));
                Assert.Equal("Бел$1а", db.GetValue(3, 0));
                db.CloseDB();
            }
        }

        [Theory]
        [InlineData(true, false, 0)]
        [InlineData(false, true, 1)]
        [InlineData(true, true, 0)] // строгий при "вхождении" не действует
        public void ReplaceEmptyTextOnlyStrictTakesEmptyValues(bool like, bool strict, int replaced)
        {
            DBShow db;
            using (Form1 form = Open(out db))
            using (ListView list = new ListView { CheckBoxes = true })
            {
                // The added empty row is index 4, the only cell an empty search can hit.
                db.AddRow();
                list.Items.Add("NAME").Checked = true;
                db.collectionColumnsForModify = list.CheckedItems;
                ReplaceOperation.findValue = "";
                ReplaceOperation.ReplaceValue = "Z";
                ReplaceOperation.useLike = like;
                ReplaceOperation.useStrict = strict;
                form.DoWork(NameWorkForBackroundThread.replace);
                Assert.Equal(replaced, db.replaced);
                Assert.Equal("Иванов", db.GetValue(0, 0));
                // Only the strict, non-substring case replaces the empty cell; the existing name
                // is never touched.
                Assert.Equal(replaced == 1 ? "Z" : "", db.GetValue(4, 0));
                db.CloseDB();
            }
        }

        [Theory]
        [InlineData("Москва", "моск", false, false, true, true)]
        [InlineData("Москва", "сква", false, false, true, false)]
        [InlineData("Москва", "СКВА", true, false, true, true)]
        [InlineData("Москва", "СКВА", true, false, false, false)]
        [InlineData("Москва", "Моск", false, true, true, false)]
        [InlineData("Москва", "москва", false, true, true, true)]
        [InlineData("Москва", "сква", true, true, true, true)]
        public void TextRuleStrictSubstringCase(string value, string find, bool like, bool strict, bool ignoreCase, bool match)
        {
            // Expected cases: without like or strict the value must start with the find text,
            // strict compares the whole value, like matches anywhere and overrides strict, and
            // ignoreCase decides whether case counts.
            Assert.Equal(match, DBShow.TextRule(find, like, strict, ignoreCase).IsMatch(value));
        }

        [Theory]
        [InlineData("12.50", "=", "12.5", "", "NUMERIC", true)]
        [InlineData("9", ">", "10", "", "NUMERIC", false)]
        [InlineData("15.01.2020", "<", "01.02.2021", "", "DATE", true)]
        [InlineData("05.01.2023", "между", "01.01.2020", "31.12.2021", "DATE", false)]
        [InlineData("abc", "=", "ABC", "", "CHAR", true)]
        [InlineData("Иванов", "Вкл", "ОВ", "", "CHAR", true)]
        [InlineData("15", "Вкл", "5", "", "NUMERIC", true)]
        public void ConditionsByNumberDateText(string value, string uslovie, string v1, string v2, string type, bool ok)
        {
            // have2value is derived from whether a second value was given, as with the range
            // condition.
            FilterOneRecord f = new FilterOneRecord { uslovie = uslovie, colValue = v1, colValue2 = v2, have2value = v2 != "", typeColumn = type };
            // Numbers compare by value ("12.50" equals "12.5"), dates as dd.MM.yyyy dates, CHAR
            // "=" ignoring case, and "Вкл" as a substring test, even on a number's digits.
            Assert.Equal(ok, DBShow.CheckCondition(value, f));
        }
    }
}
