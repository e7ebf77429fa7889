/*
 * Evaluates arithmetic formulas over column values, and fills or deletes records from those
 * results or from matches in a second table. Calculate runs a recursive-descent parser: Sum
 * handles + and -, Product handles * and /, and Factor handles numbers, names, brackets and unary
 * minus. All three share the cursor p and the zero flag of one Formula instance. Mathematic calls
 * Calculate once per shown row, passing a delegate that reads the named column of that row.
 * CompareFieldRecords checks each row against every row of table2.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using iDBFShow.Database;

namespace iDBFShow
{
    public partial class DBShow
    {
        /// <summary>
        /// Формула: + - * /, скобки, числа, колонки (value). null - деление на ноль, переполнение
        /// </summary>
        public static decimal? Calculate(string formula, Func<string, decimal> value)
        {
            Formula f = new Formula { s = formula, value = value };
            try
            {
                // The whole text must be consumed, and Sum stops at the first character it cannot
                // use. For "2 3" it returns 2 with p at the '3', and the next check reports an
                // error at position 3.
                decimal r = f.Sum();
                if (f.p < f.s.Length) throw f.Error();
                // A division by zero does not stop parsing, so later syntax errors are still
                // reported. The flagged result becomes null only after a complete parse, and a
                // FormatException from the parser goes on to the caller.
                return f.zero ? (decimal?)null : r;
            }
            catch (OverflowException)
            {
                // Decimal overflow in +, -, * or / (beyond about 7.9e28) is reported as an empty
                // result, the same as division by zero.
                return null;
            }
        }

        //разбор формулы рекурсивным спуском
        class Formula
        {
            /// <summary>
            /// s is the formula text and p the index of the next unread character; every parse
            /// method moves p past what it consumes.
            /// </summary>
            public string s;
            public int p;
            public bool zero; // было деление на ноль
            public Func<string, decimal> value;

            /// <summary>
            /// Skips spaces, then consumes c only if it comes next. The spaces stay skipped even
            /// when it returns false, so Factor records a token start past them, and trailing
            /// spaces still pass the end check in Calculate.
            /// </summary>
            bool Next(char c)
            {
                while (p < s.Length && s[p] == ' ') p++;
                if (p >= s.Length || s[p] != c) return false;
                p++;
                return true;
            }

            /// <summary>
            /// Lowest precedence, left-associative: "10 - 4 - 3" evaluates as (10 - 4) - 3 = 3.
            /// </summary>
            public decimal Sum()
            {
                decimal r = Product();
                while (true)
                    if (Next('+')) r += Product();
                    else if (Next('-')) r -= Product();
                    else return r;
            }

            decimal Product()
            {
                decimal r = Factor();
                while (true)
                    if (Next('*')) r *= Factor();
                    else if (Next('/'))
                    {
                        decimal d = Factor();
                        // A zero divisor only sets the flag and leaves r undivided; the final
                        // value is thrown away anyway.
                        if (d == 0) zero = true; else r /= d;
                    }
                    else return r;
            }

            //число, колонка, скобки, унарный минус
            decimal Factor()
            {
                // The recursion lets minus repeat: "--5" gives 5, and in "-2*3" the minus binds to
                // 2 before the product.
                if (Next('-')) return -Factor();
                int b = p;
                decimal r;
                // A bracket restarts at the lowest precedence; an opening bracket without its
                // closing one falls through to the error.
                if (Next('('))
                {
                    r = Sum();
                    if (Next(')')) return r;
                }
                else if (p < s.Length && char.IsDigit(s[p]))
                {
                    while (p < s.Length && (char.IsDigit(s[p]) || s[p] == '.' || s[p] == ',')) p++;
                    // Digits, dots and commas form one token, so "1,5" reads as 1.5, while "1.2.3"
                    // fails and raises an error positioned after the token.
                    if (DB.TryNumber(s.Substring(b, p - b), out r)) return r;
                }
                else
                {
                    while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '_')) p++;
                    // A run of letters, digits or underscores that does not start with a digit
                    // goes to the delegate as a column name; an empty run means an unexpected
                    // character.
                    if (p > b) return value(s.Substring(b, p - b));
                }
                throw Error();
            }

            public FormatException Error()
            {
                // Positions are one-based and show where parsing stopped, which may be after the
                // offending token.
                return new FormatException("Ошибка в формуле в позиции " + (p + 1));
            }
        }

        /// <summary>
        /// Формула mathematicsOperation в каждой записи; деление на ноль - пустое значение
        /// </summary>
        public void Mathematic()
        {
            MathematicsOperation m = mathematicsOperation;
            // The target column and its decimal count are looked up once and used for every row.
            int target = GetColumnIndexByName(m.nameField), zpt = GetColumnZpt(target);
            for (int row = 0; row < GetCurrentCountRows(); row++)
            {
                // The delegate captures row, so each call reads the row being computed. Names
                // match columnsName ignoring case, and the parallel columnsId gives the column.
                // Text that is not a number counts as 0, because TryParse leaves v at zero.
                decimal? r = Calculate(m.formula, delegate (string name)
                {
                    decimal v;
                    int i = Array.FindIndex(m.columnsName, x => string.Compare(x, name, true) == 0);
                    DB.TryNumber(GetValue(row, m.columnsId[i]), out v);
                    return v;
                });
                // Rounding is away from zero, so 2.345 with zpt 2 becomes 2.35. Invariant culture
                // always writes a dot, and a null result clears the cell.
                SetValue(row, target, r == null ? "" : Math.Round(r.Value, zpt, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture));
                count_modify_record_now++;
            }
        }

        /// <summary>
        /// Сравнение содержимого с table2 по условиям cf, действие - CompareFieldOptions
        /// </summary>
        public void CompareFieldRecords(DBShow table2, CompareField cf)
        {
            Type_CompareFiled type = CompareFieldOptions.type_compare;
            // Delete mode writes no column, so no target is looked up.
            int field = type == Type_CompareFiled.Delete ? -1 : GetColumnIndexByName(CompareFieldOptions.field);
            // The compared fields of table2 are read once into v2, so each row here is checked
            // against cached strings; the cost is rows × rows2 × fields comparisons.
            string[][] v2 = new string[table2.GetCurrentCountRows()][];
            for (int j = 0; j < v2.Length; j++)
            {
                v2[j] = new string[cf.countFields];
                for (int k = 0; k < cf.countFields; k++) v2[j][k] = table2.GetValue(j, cf.columnPosTable2[k]);
            }
            string[] v1 = new string[cf.countFields];
            for (int i = 0; i < GetCurrentCountRows(); i++)
            {
                for (int k = 0; k < cf.countFields; k++) v1[k] = GetValue(i, cf.columnPos[k]);
                List<string> values = new List<string>();
                int count = 0;
                for (int j = 0; j < v2.Length; j++)
                {
                    // A pair matches only when every field passes its comparer on trimmed values.
                    // The loop stops at the first failing field, and a k below countFields marks
                    // the failure.
                    int k = 0;
                    while (k < cf.countFields && IsTrue(CompareValue(v1[k].Trim(), v2[j][k].Trim(), cf.columnType[k]), cf.comparer[k])) k++;
                    if (k < cf.countFields) continue;
                    count++;
                    if (type == Type_CompareFiled.Value)
                        foreach (int c in CompareFieldOptions.columns) values.Add(table2.GetValue(j, c).Trim());
                }
                // Delete marks the row when it has any match. Count writes the number of matches,
                // "0" when there are none. Value writes the chosen table2 columns of all matches
                // joined by razd, or an empty string when there are none.
                if (type == Type_CompareFiled.Delete)
                {
                    if (count > 0) DeleteRow(i, false);
                }
                else SetValue(i, field, type == Type_CompareFiled.Count ? count.ToString() : string.Join(CompareFieldOptions.razd, values));
                count_modify_record_now++;
            }
        }

        //связь таблиц: записи, где колонка column равна value
        public void FilterTable2(int column, string value)
        {
            string t = GetColumnType(column);
            // The previous record list is dropped before the new filter is applied. Values are
            // compared by the column's type, with value as the first argument.
            filteredRecords = null;
            FilterRows(r => CompareValue(value, db.GetValue(r, column), t) == 0);
        }
    }
}
