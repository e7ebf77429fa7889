/*
 * Checks that exporting the open table writes only the chosen columns in the chosen order, keeps
 * only the chosen record range and leaves out deleted records, in every output format. It also
 * checks SQL output, appending other tables by field name, copying this table into other files and
 * splitting a table by a column's values. Open builds a form over a fresh four-record table whose
 * third record is deleted. Options fills the static ExportOptions that every export reads. Read
 * turns each output format back into rows of cell strings so that one assertion fits all formats.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using iDBFShow;
using MiniExcelLibs;
using Xunit;

namespace DbfEditor.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Shared layout of a text, a numeric and a date field; appended numbers are later read
        /// back with two decimals, as in "9.00".
        /// </summary>
        static readonly string[] fields = { "NAME C 10 0", "SUM N 8 2", "DAY D 8 0" };

        // 4 записи, третья удалена; форма с открытой таблицей
        static Form1 Open(out DBShow db)
        {
            // The second record's apostrophe exercises SQL quoting, and the fourth record's empty
            // date must come out as an empty cell or NULL.
            string path = TestTables.Dbf(false, fields, new[] { "Иванов", "1.5", "01.02.2020" }, new[] { "O'Neil", "2", "03.04.2021" },
                new[] { "Петров", "3", "05.06.2022" }, new[] { "Сидоров", "4", "" });
            Form1 form = TestTables.Form(path);
            db = TestTables.Get<DBShow>(form, "dbShow");
            // Index 2 is the third record, so the range 2..4 with skipDeleted set yields only the
            // second and fourth records.
            db.DeleteRow(2, false);
            return form;
        }

        // DAY, NAME; записи 2..4 без удалённых
        static void Options(string ext)
        {
            ExportOptions.FileName = TestTables.NewPath(ext);
            // Column indexes pick DAY and then NAME, so the export reverses the table's order;
            // columnsType and columnsSize run parallel to this list.
            ExportOptions.columnsList = new[] { 2, 0 };
            ExportOptions.columnsType = new[] { "DATE", "CHAR" };
            ExportOptions.columnsSize = new[] { 8, 10 };
            // The range is 1-based and inclusive: records 2, 3 and 4, of which the third is
            // deleted.
            ExportOptions.start = 2;
            ExportOptions.end = 4;
            ExportOptions.skipDeleted = ExportOptions.firstLineColumnsName = true;
            ExportOptions.onlyHeader = ExportOptions.openAfterExport = false;
            ExportOptions.codePage = 866;
            ExportOptions.typeDBF = "VISUALFOXPRO";
        }

        static IEnumerable<string[]> Read(string ext, string file)
        {
            if (ext == ".txt") return File.ReadAllLines(file, Encoding.GetEncoding(866)).Select(l => l.Split(';'));
            // Each table row must sit on its own line, since "." does not cross newlines; the lazy
            // td pattern splits cells, and decoding entities lets the apostrophe compare
            // literally.
            if (ext == ".html") return Regex.Matches(File.ReadAllText(file, Encoding.GetEncoding(866)), "<tr>(.*)</tr>").Cast<Match>()
                .Select(m => Regex.Matches(m.Value, "<td>(.*?)</td>").Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value)).ToArray());
            // Null cells become "", so the empty date compares equal to the other formats.
            if (ext == ".xlsx") return MiniExcel.Query(file).Cast<IDictionary<string, object>>().Select(r => r.Values.Select(v => (v ?? "").ToString()).ToArray());
            // A fixed grid of one header row plus two records, filled by position in the DBF and
            // BIFF branches; a cell outside it would throw.
            string[][] cells = { new string[2], new string[2], new string[2] };
            if (ext == ".dbf")
            {
                DBShow d = TestTables.Open(file);
                // i = -1 fills the header from column names, and i = 0 and 1 read the two exported
                // records.
                for (int i = -1; i < 2; i++) for (int j = 0; j < 2; j++) cells[i + 1][j] = i < 0 ? d.GetColumnName(j) : d.GetValue(i, j);
                d.CloseDB();
                return cells;
            }
            // записи BIFF: LABEL (0x0204) - строка, колонка, текст в кодировке таблицы (866)
            byte[] b = File.ReadAllBytes(file);
            // Each BIFF record is a 2-byte type and a 2-byte length followed by a body of that
            // length, so p jumps 4 + length; a LABEL body holds the row at +4, the column at +6,
            // the text length at +10 and the text from +12.
            for (int p = 0; p < b.Length; p += 4 + BitConverter.ToUInt16(b, p + 2))
                if (BitConverter.ToUInt16(b, p) == 0x0204)
                    cells[BitConverter.ToUInt16(b, p + 4)][BitConverter.ToUInt16(b, p + 6)] = Encoding.GetEncoding(866).GetString(b, p + 12, BitConverter.ToUInt16(b, p + 10));
            return cells;
        }

        [Theory]
        [InlineData(NameWorkForBackroundThread.none, ".txt")]
        [InlineData(NameWorkForBackroundThread.exportHTML, ".html")]
        [InlineData(NameWorkForBackroundThread.exportXLS, ".xls")]
        [InlineData(NameWorkForBackroundThread.exportXLSX, ".xlsx")]
        [InlineData(NameWorkForBackroundThread.exportDBF, ".dbf")]
        public void ExportWritesChosenColumnsAndRangeWithoutDeleted(NameWorkForBackroundThread job, string ext)
        {
            DBShow db;
            using (Form1 form = Open(out db))
            {
                Options(ext);
                // The none value marks text export, which is called on DBShow directly instead of
                // going through DoWork.
                if (job == NameWorkForBackroundThread.none) db.ExportText();
                else form.DoWork(job);
            }
            // Dates come out as dd.MM.yyyy and the empty date as an empty string.
            Assert.Equal(new[] { new[] { "DAY", "NAME" }, new[] { "03.04.2021", "O'Neil" }, new[] { "", "Сидоров" } }, Read(ext, ExportOptions.FileName).ToArray());
        }

        [Fact]
        public void SqlQuotesTextConvertsDatesAndEmptyIsNull()
        {
            DBShow db;
            using (Form1 form = Open(out db))
            {
                Options(".sql");
                form.DoWork(NameWorkForBackroundThread.exportSQL);
            }
            // The SQL table is named after the source file without its extension.
            string t = Path.GetFileNameWithoutExtension(db.GetDBFileName());
            // Expected: CHAR becomes VARCHAR of its size, dates become yyyy-MM-dd, the apostrophe
            // is doubled and the empty date becomes NULL.
            Assert.Equal(new[] { "CREATE TABLE " + t + " (DAY DATE, NAME VARCHAR(10));", "INSERT INTO " + t + " (DAY, NAME) VALUES ('2021-04-03', 'O''Neil');",
                "INSERT INTO " + t + " (DAY, NAME) VALUES (NULL, 'Сидоров');" }, File.ReadAllLines(ExportOptions.FileName, Encoding.GetEncoding(866)));
        }

        [Fact]
        public void AppendAddsByFieldNameAndCountsInHeader()
        {
            // Fields appear in the other order and SUM is absent, so values are matched by name
            // and SUM stays empty.
            string a = TestTables.Dbf(false, new[] { "DAY D 8 0", "NAME C 10 0" }, new[] { "07.08.2023", "Юрьев" });
            string b = TestTables.Dbf(true, fields, new[] { "Зайцев", "9", "" });
            DBShow db;
            using (Form1 form = Open(out db))
            {
                db.appendFiles = new[] { a, b };
                form.DoWork(NameWorkForBackroundThread.append);
            }
            db = TestTables.Open(db.GetDBFileName());
            // 4 existing records, the deleted one included, plus one from each file gives 6.
            Assert.Equal(6, db.GetCurrentCountRows());
            Assert.Equal(new[] { "Юрьев", "", "07.08.2023", "Зайцев", "9.00" }, new[] { db.GetValue(4, 0), db.GetValue(4, 1), db.GetValue(4, 2), db.GetValue(5, 0), db.GetValue(5, 1) });
            db.CloseDB();
        }

        [Fact]
        public void AppendValueThatDoesNotFitLeavesNoRecord()
        {
            // SUM here is text "abc", which cannot go into the numeric SUM field.
            string a = TestTables.Dbf(false, new[] { "NAME C 10 0", "SUM C 8 0" }, new[] { "Юрьев", "abc" });
            DBShow db;
            using (Form1 form = Open(out db))
            {
                db.appendFiles = new[] { a };
                Assert.Throws<FormatException>(() => form.DoWork(NameWorkForBackroundThread.append));
            }
            db = TestTables.Open(db.GetDBFileName());
            // The count stays 4 after the exception, so no partial record is left behind.
            Assert.Equal(4, db.GetCurrentCountRows());
            db.CloseDB();
        }

        [Fact]
        public void AppendToAddsThisTableToOtherFiles()
        {
            // The target's NAME holds only 5 characters and it has a memo field.
            string other = TestTables.Dbf(true, new[] { "NAME C 5 0", "NOTE M 4 0" }, new[] { "X", "memo" });
            DBShow db;
            using (Form1 form = Open(out db))
            {
                db.appendFiles = new[] { other };
                form.DoWork(NameWorkForBackroundThread.appendTo);
            }
            db = TestTables.Open(other);
            Assert.Equal(5, db.GetCurrentCountRows());
            // The existing memo survives, the copied fourth name is cut to 5 characters and new
            // memo cells are empty; index 3 is the source's deleted third record, so its mark is
            // carried over.
            Assert.Equal(new[] { "memo", "Сидор", "" }, new[] { db.GetValue(0, 1), db.GetValue(4, 0), db.GetValue(4, 1) });
            Assert.True(db.IsDeleted(3));
            db.CloseDB();
        }

        [Fact]
        public void SplitMakesOneDbfPerValueIgnoringCase()
        {
            // Only NAME is given; "Aa" and "AA" must land in one file.
            string path = TestTables.Dbf(false, fields, new[] { "Aa" }, new[] { "b" }, new[] { "AA" }, new[] { "c" });
            using (Form1 form = TestTables.Form(path))
            {
                // SplitDbf is private, so it is called by reflection, splitting on column 0.
                typeof(Form1).GetMethod("SplitDbf", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { 0 });
            }
            string dir = Path.GetDirectoryName(path);
            // The file takes the first spelling seen; it holds both matching rows with all 3
            // columns, and the second row keeps its own case.
            DBShow db = TestTables.Open(Path.Combine(dir, "Aa.dbf"));
            Assert.Equal(new[] { 2, 3 }, new[] { db.GetCurrentCountRows(), db.GetCountColumns });
            Assert.Equal("AA", db.GetValue(1, 0));
            db.CloseDB();
            Assert.True(File.Exists(Path.Combine(dir, "b.dbf")) && File.Exists(Path.Combine(dir, "c.dbf")));
        }
    }
}
