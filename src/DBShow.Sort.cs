/*
 * Orders, counts and summarises the records of the table. Sorted computes one comparable key per
 * record and column, then returns record numbers in key order. That order becomes the shown list,
 * is written to the file by SaveOrder, or is walked by Grouping to build runs of equal values. The
 * counting and statistics methods read only the currently shown rows through GetCurrentCountRows
 * and GetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iDBFShow.Database;
using iDBFShow.Database.DBF;
using iDBFShow.Forms;
using iDBFShow.Helper;

namespace iDBFShow
{
    public partial class DBShow
    {
        /// <summary>
        /// Сортировка по нескольким колонкам, first - главная, остальные по порядку
        /// </summary>
        public void SortValue(string[] names, string first)
        {
            // first moves to the front and is removed from the rest, which keep their order, so
            // names A, B, C with first B sort by B, then A, then C. Sorting by several columns is
            // always ascending.
            filteredRecords = Sorted(new[] { first }.Concat(names.Where(n => n != first)).ToArray(), SortingType.ASC);
        }

        public void SortValue(string name, SortingType type)
        {
            filteredRecords = Sorted(new[] { name }, type);
        }

        /// <summary>
        /// Показанные записи в порядке значений колонок: числа по величине, даты по дате, остальное как текст
        /// </summary>
        List<int> Sorted(string[] names, SortingType type)
        {
            // Sorts the current shown list, or all records when there is none; the result holds
            // record numbers, not shown positions.
            List<int> recs = filteredRecords ?? Enumerable.Range(0, db.countRows).ToList();
            int[] cols = names.Select(n => GetColumnIndexByName(n)).ToArray();
            // Keys are parsed once per record and column, so comparisons work on ready values
            // instead of reparsing text on every compare.
            IComparable[][] keys = recs.Select(r => cols.Select(c => SortKey(db.GetValue(r, c), db.GetColumnType(c))).ToArray()).ToArray();
            int[] idx = Enumerable.Range(0, recs.Count).ToArray();
            // Array.Sort is not stable, so positions are sorted and ties fall back to the original
            // position. DESC reverses only the key result, so equal records still keep their
            // order.
            Array.Sort(idx, (a, b) =>
            {
                for (int k = 0; k < cols.Length; k++)
                {
                    int c = keys[a][k].CompareTo(keys[b][k]);
                    if (c != 0) return type == SortingType.DESC ? -c : c;
                }
                return a - b; // равные остаются в прежнем порядке
            });
            return idx.Select(i => recs[i]).ToList();
        }

        //пустые числа и даты - меньше любых
        static IComparable SortKey(string value, string type)
        {
            double d;
            DateTime t;
            // Blank or unreadable numbers get double.MinValue and such dates get
            // DateTime.MinValue, so they come first in ascending order; other types compare as
            // text.
            if (Design.IsNumeric(type)) return DB.TryNumber(value, out d) ? d : double.MinValue;
            if (type == "DATE" || type == "DATETIME") return TryDate(value, out t) ? t : DateTime.MinValue;
            return value;
        }

        /// <summary>
        /// Запись в файл в показанном порядке (не показанные - следом), затем показ всех записей
        /// </summary>
        public void SaveOrder()
        {
            if (filteredRecords == null) return;
            List<int> order = new List<int>(filteredRecords);
            // Records that are not shown follow in ascending record order, and Except also drops
            // repeats. Afterwards the shown list is cleared.
            order.AddRange(Enumerable.Range(0, db.countRows).Except(filteredRecords));
            ((DBF)db).SaveOrder(order);
            filteredRecords = null;
        }

        //числа колонки по показанным записям, пустые пропускаются
        IEnumerable<double> Numbers(int column)
        {
            // Only shown rows are read. Values that are not numbers, blanks included, are skipped
            // rather than counted as zero.
            double d;
            for (int i = 0; i < GetCurrentCountRows(); i++)
                if (DB.TryNumber(GetValue(i, column), out d)) yield return d;
        }

        public double Sum(int column)
        {
            return Numbers(column).Sum();
        }

        //сколько показанных записей со значением value в колонке
        public int CountValue(int column, string value)
        {
            int n = 0;
            // The match is exact, so case and padding must agree.
            for (int i = 0; i < GetCurrentCountRows(); i++)
                if (GetValue(i, column) == value) n++;
            return n;
        }

        public int CountUnique(int column)
        {
            HashSet<string> set = new HashSet<string>();
            // Blanks count as one value, and "a" and "A" count separately.
            for (int i = 0; i < GetCurrentCountRows(); i++) set.Add(GetValue(i, column));
            return set.Count;
        }

        /// <summary>
        /// Статистика числовых колонок (мин, макс, среднее, сумма) и колонок дат (самая ранняя и поздняя)
        /// </summary>
        public List<RecordStat> Stat()
        {
            List<RecordStat> list = new List<RecordStat>();
            for (int c = 0; c < GetCountColumns; c++)
            {
                // Progress moves by column fraction: with 100 rows and 4 columns, it is 50 when
                // column 2 starts.
                count_modify_record_now = GetCurrentCountRows() * c / GetCountColumns;
                RecordStat s = new RecordStat { name = GetColumnName(c), type = GetColumnType(c) };
                if (Design.IsNumeric(s.type))
                {
                    List<double> v = Numbers(c).ToList();
                    // With no readable value the statistics stay at their defaults. avg divides by
                    // the number of parsed values, so blanks do not lower it.
                    if (v.Count > 0)
                    {
                        s.min = v.Min();
                        s.max = v.Max();
                        s.sum = v.Sum();
                        s.avg = s.sum / v.Count;
                    }
                }
                else if (s.type == "DATE" || s.type == "DATETIME")
                {
                    // Starting from the opposite extremes makes the first valid date set both min
                    // and max.
                    DateTime min = DateTime.MaxValue, max = DateTime.MinValue;
                    for (int i = 0; i < GetCurrentCountRows(); i++)
                    {
                        string v = GetValue(i, c);
                        // SortKey returns a DateTime for date columns, and blank or unreadable
                        // dates come back as MinValue and are skipped.
                        DateTime t = (DateTime)SortKey(v, s.type);
                        if (t == DateTime.MinValue) continue;
                        // Strict comparisons keep the first record among equal dates, and the
                        // stored text is the original field value.
                        if (t < min)
                        {
                            min = t;
                            s.minDate = v;
                        }
                        if (t > max)
                        {
                            max = t;
                            s.maxDate = v;
                        }
                    }
                }
                else continue;
                // Only numeric and date columns reach here; the continue above skips other types.
                list.Add(s);
            }
            return list;
        }

        /// <summary>
        /// Группы по значениям колонок names (по порядку значений): количество записей и суммы числовых колонок
        /// </summary>
        public List<GroupRecords> Grouping(string[] names, int[] sumColumns)
        {
            int[] cols = names.Select(n => GetColumnIndexByName(n)).ToArray();
            List<GroupRecords> list = new List<GroupRecords>();
            string last = null;
            // Records arrive sorted by the grouping columns, so each group is a run of equal keys,
            // and a new entry starts whenever the key changes.
            foreach (int r in Sorted(names, SortingType.ASC))
            {
                List<string> values = cols.Select(c => db.GetValue(r, c)).ToList();
                // Joining with a null character keeps ("a","bc") and ("ab","c") as different keys.
                string key = string.Join("\0", values);
                if (key != last) list.Add(new GroupRecords { values = values, summ = new double[sumColumns.Length] });
                last = key;
                GroupRecords g = list[list.Count - 1];
                g.count++;
                for (int k = 0; k < sumColumns.Length; k++)
                {
                    double d;
                    // Sums skip values that are not numbers.
                    if (DB.TryNumber(db.GetValue(r, sumColumns[k]), out d)) g.summ[k] += d;
                }
                // g is stored back into the list; if GroupRecords is a struct, changes made only
                // to the copy would be lost.
                list[list.Count - 1] = g;
            }
            return list;
        }

        public void Group(string name)
        {
            Group(new[] { name });
        }

        public void Group(string[] names)
        {
            // Every numeric column is summed. Each result row holds the grouping values, then the
            // count, then one sum per numeric column, in the same order as the headings given to
            // FormResult.
            int[] sum = Enumerable.Range(0, GetCountColumns).Where(c => Design.IsNumeric(GetColumnType(c))).ToArray();
            List<string[]> rows = Grouping(names, sum).Select(g => g.values.Concat(new[] { g.count.ToString() }).Concat(g.summ.Select(d => d.ToString())).ToArray()).ToList();
            new FormResult("Группировка", names.Concat(new[] { "Количество" }).Concat(sum.Select(c => "Сумма " + GetColumnName(c))).ToArray(), rows).ShowDialog();
        }
    }
}
