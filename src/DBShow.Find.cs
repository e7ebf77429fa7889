using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iDBFShow.Database;
using iDBFShow.Helper;

namespace iDBFShow
{
    public partial class DBShow
    {
        //ячейка поиска: до задачи - с какой искать дальше, после - найденная (findRow = -1 - не найдено)
        public int findRow = 0, findColumn = -1;
        public int replaced = 0; // сколько значений заменено

        /// <summary>
        /// Правило сравнения текста: like - вхождение, strict (без like) - всё значение, иначе - начало значения
        /// </summary>
        public static Regex TextRule(string find, bool like, bool strict, bool ignoreCase)
        {
            return new Regex((like ? "" : "^") + Regex.Escape(find) + (strict && !like ? @"\z" : ""),
                ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        //дата или дата-время из текста поля
        static bool TryDate(string value, out DateTime d)
        {
            return DateTime.TryParseExact(value.Trim(), new[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        //сравнение значений: числа и даты по значению, остальное как текст (noCase - без учёта регистра)
        public static int CompareValue(string a, string b, string type, bool noCase = true)
        {
            decimal x, y;
            DateTime d, e;
            if (Design.IsNumeric(type) && DB.TryNumber(a, out x) && DB.TryNumber(b, out y)) return x.CompareTo(y);
            if ((type == "DATE" || type == "DATETIME") && TryDate(a, out d) && TryDate(b, out e)) return d.CompareTo(e);
            return string.Compare(a, b, noCase);
        }

        //результат сравнения c по знаку =, <>, >, <, >=, <=
        static bool IsTrue(int c, string uslovie)
        {
            return c == 0 ? uslovie.Contains("=") : uslovie.Contains(c < 0 ? "<" : ">");
        }

        /// <summary>
        /// Выполняется ли условие фильтра для значения (Вкл - содержит, have2value - между двумя значениями)
        /// </summary>
        public static bool CheckCondition(string value, FilterOneRecord f)
        {
            if (f.uslovie == "Вкл") return TextRule(f.colValue, true, false, true).IsMatch(value);
            int c = CompareValue(value, f.colValue, f.typeColumn);
            if (f.have2value) return c >= 0 && CompareValue(value, f.colValue2, f.typeColumn) <= 0;
            return IsTrue(c, f.uslovie);
        }

        //оставить показанные строки, для которых keep верно
        void FilterRows(Predicate<int> keep)
        {
            List<int> list = new List<int>();
            for (int r = 0; r < GetCurrentCountRows(); r++, count_modify_record_now = r)
                if (keep(r)) list.Add(GetRecordNumber(r));
            filteredRecords = list;
        }

        /// <summary>
        /// Фильтр: записи, для которых выполнены все условия
        /// </summary>
        public void Filter(FilterOneRecord[] conditions)
        {
            FilterRows(r => Array.TrueForAll(conditions, f => CheckCondition(GetValue(r, f.positionColumn), f)));
        }

        //фильтр по ячейке из SimplyFilterRecord
        public void SimplyFilter()
        {
            FilterOneRecord f = new FilterOneRecord();
            f.colName = SimplyFilterRecord.field;
            f.positionColumn = GetColumnIndexByName(f.colName);
            f.uslovie = SimplyFilterRecord.uslovie;
            f.colValue = SimplyFilterRecord.value;
            f.typeColumn = SimplyFilterRecord.type;
            Filter(new[] { f });
        }

        /// <summary>
        /// Глобальный фильтр: записи, в которых любое поле подходит под SimplyFilterRecord
        /// </summary>
        public void GlobalFilter()
        {
            Regex rule = TextRule(SimplyFilterRecord.value, SimplyFilterRecord.useLike, SimplyFilterRecord.useStrict, SimplyFilterRecord.ignoreCase);
            FilterRows(r =>
            {
                for (int c = 0; c < GetCountColumns; c++)
                    if (rule.IsMatch(GetValue(r, c))) return true;
                return false;
            });
        }

        /// <summary>
        /// Поиск значения SimplyFilterRecord в колонке field ("" - во всех) после ячейки findRow, findColumn
        /// </summary>
        public void Find()
        {
            Regex rule = TextRule(SimplyFilterRecord.value, SimplyFilterRecord.useLike, SimplyFilterRecord.useStrict, SimplyFilterRecord.ignoreCase);
            int col = SimplyFilterRecord.field == "" ? -1 : GetColumnIndexByName(SimplyFilterRecord.field);
            int r = findRow, c = findColumn + 1;
            findRow = -1;
            for (; r < GetCurrentCountRows(); r++, c = 0, count_modify_record_now = r)
                for (; c < GetCountColumns; c++)
                    if ((col < 0 || c == col) && rule.IsMatch(GetValue(r, c)))
                    {
                        findRow = r;
                        findColumn = c;
                        return;
                    }
        }

        /// <summary>
        /// Замена в отмеченных колонках collectionColumnsForModify по ReplaceOperation, пишется в файл
        /// </summary>
        public void Replace()
        {
            Regex rule = TextRule(ReplaceOperation.findValue, ReplaceOperation.useLike, ReplaceOperation.useStrict, ReplaceOperation.ignoreCase);
            string with = ReplaceOperation.ReplaceValue.Replace("$", "$$");
            replaced = 0;
            if (ReplaceOperation.findValue == "" && (!ReplaceOperation.useStrict || ReplaceOperation.useLike)) return; // пустой текст подходит к любому значению
            for (int r = 0; r < GetCurrentCountRows(); r++, count_modify_record_now = r)
                foreach (ListViewItem item in collectionColumnsForModify)
                {
                    string value = GetValue(r, item.Index), v = rule.Replace(value, with);
                    if (v == value) continue;
                    SetValue(r, item.Index, v);
                    replaced++;
                }
        }
    }
}
