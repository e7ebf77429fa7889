/*
 * Tests formula evaluation, the Mathematic column fill, field comparison between two tables and
 * the second-table filter, using small DBF files built by TestTables. Comparison settings live in
 * the static CompareFieldOptions, so each case sets them before calling CompareFieldRecords.
 */
using System;
using System.Globalization;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class ComputeTests
    {
        static string Orders()
        {
            // Rows supply only CODE, QTY and PRICE, so SUM and NOTE start empty; the second row
            // has QTY 0.
            return TestTables.Dbf(false, new[] { "CODE N 5 0", "QTY N 5 0", "PRICE N 8 2", "SUM N 10 2", "NOTE C 20 0" },
                new[] { "1", "3", "1.25" }, new[] { "2", "0", "7" }, new[] { "3", "4", "2" });
        }

        static string Customers()
        {
            // CODE is character here but numeric in Orders, and code 1 appears twice.
            return TestTables.Dbf(false, new[] { "CODE C 5 0", "NAME C 10 0" },
                new[] { "1", "Иванов" }, new[] { "2", "Петров" }, new[] { "1", "Сидоров" });
        }

        [Theory]
        [InlineData("2+3*4", "14")]
        [InlineData("(2 + 3) * 4", "20")]
        [InlineData("-a*(b-4)/4", "1.5")]
        [InlineData("1,5*2", "3.0")]
        [InlineData("A/(B-1)", null)]
        public void FormulaPrecedenceBracketsAndDivisionByZero(string formula, string expected)
        {
            // The resolver returns 2 for A in either case and 1 for every other name. So
            // -a*(b-4)/4 is -2*(1-4)/4 = 1.5, a comma is read as the decimal point, and A/(B-1)
            // divides by zero and gives null.
            decimal? r = DBShow.Calculate(formula, name => name.ToUpper() == "A" ? 2 : 1);
            Assert.Equal(expected, r == null ? null : r.Value.ToString(CultureInfo.InvariantCulture));
        }

        [Theory]
        [InlineData("(1+2")]
        [InlineData("1+")]
        [InlineData("2 3")]
        [InlineData("1.2.3")]
        [InlineData("")]
        public void BadFormulaIsRefused(string formula)
        {
            // Unbalanced brackets, a dangling operator, two numbers side by side, a double decimal
            // point and empty input all throw FormatException.
            Assert.Throws<FormatException>(() => DBShow.Calculate(formula, name => 1));
        }

        [Fact]
        public void MathematicRoundsToTargetAndLeavesDivisionByZeroEmpty()
        {
            DBShow db = TestTables.Open(Orders());
            db.mathematicsOperation = new MathematicsOperation
            {
                nameField = "sum", formula = "PRICE/QTY", countColumns = 2,
                columnsName = new[] { "PRICE", "QTY" }, columnsId = new[] { 2, 1 }
            };
            db.Mathematic();
            // SUM has two decimals. 1.25/3 = 0.4166… rounds to 0.42, 7/0 leaves the field empty
            // and 2/4 becomes 0.50. All three records count as modified, the emptied one included.
            Assert.Equal(new[] { "0.42", "", "0.50" }, new[] { db.GetValue(0, 3), db.GetValue(1, 3), db.GetValue(2, 3) });
            Assert.Equal(3, db.count_modify_record_now);
            db.CloseDB();
        }

        [Theory]
        [InlineData(Type_CompareFiled.Delete, "**-")]
        [InlineData(Type_CompareFiled.Count, "2|1|0")]
        [InlineData(Type_CompareFiled.Value, "Иванов; Сидоров|Петров|")]
        public void CompareFieldActions(Type_CompareFiled type, string expected)
        {
            DBShow db = TestTables.Open(Orders()), db2 = TestTables.Open(Customers());
            CompareFieldOptions.type_compare = type;
            CompareFieldOptions.field = "NOTE";
            CompareFieldOptions.columns = new[] { 1 };
            CompareFieldOptions.razd = "; ";
            CompareField cf = new CompareField
            {
                countFields = 1, columnName = new[] { "CODE" }, columnNameTable2 = new[] { "CODE" }, comparer = new[] { "=" },
                columnPos = new[] { 0 }, columnPosTable2 = new[] { 0 }, columnType = new[] { "NUMERIC" }, columnTypeTable2 = new[] { "CHAR" }
            };
            // Numeric codes 1, 2 and 3 are matched against character codes. Code 1 has two partner
            // rows, code 2 has one and code 3 has none, which yields the deletion marks, the
            // counts, and the razd-joined NAME values written to NOTE.
            db.CompareFieldRecords(db2, cf);
            string result = type == Type_CompareFiled.Delete
                ? (db.IsDeleted(0) ? "*" : "-") + (db.IsDeleted(1) ? "*" : "-") + (db.IsDeleted(2) ? "*" : "-")
                : db.GetValue(0, 4) + "|" + db.GetValue(1, 4) + "|" + db.GetValue(2, 4);
            Assert.Equal(expected, result);
            db.CloseDB();
            db2.CloseDB();
        }

        [Fact]
        public void FilterTable2KeepsRecordsWithTheKey()
        {
            DBShow db2 = TestTables.Open(TestTables.Dbf(false, new[] { "CODE N 5 0", "NAME C 10 0" },
                new[] { "1", "A" }, new[] { "2", "B" }, new[] { "1", "C" }));
            // The key "1.00" still matches numeric 1 and keeps both records in file order; "5"
            // matches none.
            db2.FilterTable2(0, "1.00");
            Assert.Equal(2, db2.GetCurrentCountRows());
            Assert.Equal("C", db2.GetValue(1, 1));
            db2.FilterTable2(0, "5");
            Assert.Equal(0, db2.GetCurrentCountRows());
            db2.CloseDB();
        }
    }
}
