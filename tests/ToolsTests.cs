using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iDBFShow;
using Xunit;

namespace DbfEditor.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// The N column is never checked in these tests, so it shows which columns the tools leave
        /// alone.
        /// </summary>
        static readonly string[] fields = { "NAME C 10 0", "CITY C 10 0", "N N 3 0" };

        /// <summary>
        /// DBShow takes the columns to work on from the checked items of a list view, so each name
        /// given here becomes a checked item.
        /// </summary>
        static DBShow Open(string path, params string[] names)
        {
            DBShow db = TestTables.Open(path);
            ListView list = new ListView { CheckBoxes = true };
            foreach (string n in names) list.Items.Add(n).Checked = true;
            db.collectionColumnsForModify = list.CheckedItems;
            return db;
        }

        [Fact]
        public void ModifyUpperThenTranslitOfCheckedColumns()
        {
            string path = TestTables.Dbf(false, fields, new[] { "Иванов", "Москва", "1" });
            DBShow db = Open(path, "NAME", "CITY");
            db.ModifyColumns(FunctionForModify.Upper);
            db.ModifyColumns(FunctionForModify.Translit);
            // N is unchecked and keeps "1".
            Assert.Equal(new[] { "IVANOV", "MOSKVA", "1" }, new[] { db.GetValue(0, 0), db.GetValue(0, 1), db.GetValue(0, 2) });
            db.CloseDB();
        }

        [Fact]
        public void CryptHidesTextAndSameKeyGivesItBack()
        {
            string path = TestTables.Dbf(false, fields, new[] { "Иванов", "Москва", "1" }, new[] { "Петров", "Тверь", "2" });
            DBShow db = Open(path, "NAME");
            db.Crypt("ключ");
            db.CloseDB();
            // The table was written with the 866 code page byte, so the raw bytes are read as 866.
            // Only the checked NAME column is hidden, and CITY stays readable.
            string raw = Encoding.GetEncoding(866).GetString(File.ReadAllBytes(path));
            Assert.DoesNotContain("Иванов", raw);
            Assert.Contains("Москва", raw);
            db = Open(path, "NAME");
            // The same key applied a second time restores the text, so Crypt undoes itself for a
            // given key.
            db.Crypt("ключ");
            Assert.Equal("Петров", db.GetValue(1, 0));
            Assert.Equal("Тверь", db.GetValue(1, 1));
            db.CloseDB();
        }

        [Theory]
        [InlineData(true, 0xC9)]
        [InlineData(false, 0x26)]
        public void ConvertFrom866To1251(bool allFields, int headerByte)
        {
            string path = TestTables.Dbf(false, fields, new[] { "Иванов", "Москва", "1" });
            DBShow db = allFields ? Open(path, "NAME", "CITY") : Open(path, "CITY");
            ConvertOptions.ActiveCodePage = 866;
            ConvertOptions.NewCodePage = 1251;
            ConvertOptions.ChangeFileEncode = allFields;
            db.ConvertCodePage();
            db.CloseDB();
            byte[] b = File.ReadAllBytes(path);
            // Only converting every column changes the header code page byte. Converting some
            // columns leaves it at 0x26.
            Assert.Equal(headerByte, b[29]);
            Assert.Contains("Москва", Encoding.GetEncoding(1251).GetString(b));
            // NAME stays in 866 when it is not checked.
            Assert.Equal(!allFields, Encoding.GetEncoding(866).GetString(b).Contains("Иванов"));
        }

        [Fact]
        public void TextTableCryptKeepsLayoutAndConvertReencodes()
        {
            string path = TestTables.NewPath(".csv"), text = "A;B\r\n\"Иван\";Ok 10\r\nОка;z";
            Encoding win = Encoding.GetEncoding(1251);
            File.WriteAllText(path, text, win);
            // This is a static setting and applies to every later text table.
            DBShow.txtColumnFormat = TXT_COLUMN_FORMAT.FirstRowIsHeader;
            DBShow db = Open(path, "A", "B");
            db.Crypt("ключ");
            string raw = File.ReadAllText(path, win);
            Assert.DoesNotContain("Иван", raw);
            // Masking every character except ;, quotes, line breaks and spaces shows that the
            // encrypted text keeps its length and its separators.
            Assert.Equal(Regex.Replace(text, "[^;\"\r\n ]", "."), Regex.Replace(raw, "[^;\"\r\n ]", "."));
            db.Crypt("другой");
            Assert.NotEqual(text, File.ReadAllText(path, win));
            // Keys are removed in the reverse order of use to get the original text back.
            db.Crypt("другой");
            db.Crypt("ключ");
            Assert.Equal(text, File.ReadAllText(path, win));
            ConvertOptions.ActiveCodePage = 1251;
            ConvertOptions.NewCodePage = 866;
            ConvertOptions.ChangeFileEncode = false;
            db.ConvertCodePage();
            db.CloseDB();
            // The file is rewritten in 866 with the same text.
            Assert.Equal(text, File.ReadAllText(path, Encoding.GetEncoding(866)));
        }

        [Fact]
        public void ExactDuplicatesOverTwoColumnsOfLivingRecords()
        {
            string path = TestTables.Dbf(false, fields, new[] { "Сидоров", "Тверь" }, new[] { "Иванов", "Москва", "1" },
                new[] { "Иванов", "Тверь", "2" }, new[] { "Иванов", "Москва", "3" }, new[] { "Сидоров", "Тверь" });
            DBShow db = Open(path, "NAME", "CITY");
            // Record 0 is deleted, so the two Сидоров/Тверь rows no longer form a pair.
            db.DeleteRow(0, false);
            // Records 1 and 3 match on the two checked columns, and N is not compared. Only the
            // later one, 3, is marked.
            Assert.Equal(1, db.DeleteDuplicates(false, FuzzyAlgoritm.LevenshteinDistance, 0));
            Assert.True(db.IsDeleted(3));
            Assert.False(db.IsDeleted(4));
            db.CloseDB();
        }

        [Theory]
        [InlineData(FuzzyAlgoritm.LevenshteinDistance, 1, "Иванов", "Иваноф", 1)]
        [InlineData(FuzzyAlgoritm.LevenshteinDistance, 5, "", "", 0)]
        [InlineData(FuzzyAlgoritm.DiceCoefficient, 0.7, "Иванов", "Иваноф", 1)]
        [InlineData(FuzzyAlgoritm.DiceCoefficient, 0.9, "Иванов", "Иваноф", 0)]
        public void FuzzyDuplicatesWithinThreshold(FuzzyAlgoritm algoritm, double limit, string a, string b, int marked)
        {
            string path = TestTables.Dbf(false, fields, new[] { a }, new[] { b });
            DBShow db = Open(path, "NAME");
            Assert.Equal(marked, db.DeleteDuplicates(true, algoritm, limit));
            db.CloseDB();
        }
    }
}
