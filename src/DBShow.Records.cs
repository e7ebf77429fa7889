using System;
using System.Text.RegularExpressions;
using iDBFShow.Database.DBF;
using iDBFShow.Database.TXT;

namespace iDBFShow
{
    public partial class DBShow
    {
        /// <summary>
        /// Условие на значение колонки: =, &lt;&gt;, &gt;, &lt;, &gt;=, &lt;=, Вкл (содержит); числа и даты сравниваются как числа и даты
        /// </summary>
        public Predicate<int> Condition(int column, string uslovie, string value, bool noCase)
        {
            string type = GetColumnType(column);
            Regex rule = TextRule(value, true, false, noCase);
            return row => uslovie == "Вкл" ? rule.IsMatch(GetValue(row, column).Trim()) : IsTrue(CompareValue(GetValue(row, column).Trim(), value.Trim(), type, noCase), uslovie);
        }

        /// <summary>
        /// Строки по диапазону номеров записей или условию из DeleteRecallRecord; null - диапазон пуст или колонки нет
        /// </summary>
        public Predicate<int> DeleteRecallCondition()
        {
            int s = DeleteRecallRecord.start, e = DeleteRecallRecord.end;
            if (DeleteRecallRecord.diapason)
                return s > e || s > db.countRows || e < 1 ? null : (Predicate<int>)(r => GetRecordNumber(r) + 1 >= s && GetRecordNumber(r) + 1 <= e);
            int col = GetColumnIndexByName(DeleteRecallRecord.field);
            return col < 0 ? null : Condition(col, DeleteRecallRecord.uslovie, DeleteRecallRecord.value, false);
        }

        /// <summary>
        /// Пометить удалёнными строки, где match (null - все); undelete - восстановить, invert - инвертировать пометку
        /// </summary>
        public void DeleteRows(Predicate<int> match, bool undelete, bool invert)
        {
            for (int i = 0; i < GetCurrentCountRows(); i++, count_modify_record_now++)
                if (match == null || match(i)) DeleteRow(i, invert ? IsDeleted(i) : undelete);
        }

        /// <summary>
        /// Выделенные строки: в DBF пометка удаления (удалённая восстанавливается), из TXT строки вырезаются с последней
        /// </summary>
        public void DeleteSelected(int[] rows)
        {
            if (!(db is TXT))
            {
                foreach (int r in rows) DeleteRow(r, IsDeleted(r));
                return;
            }
            for (int i = 0; i < rows.Length; i++) rows[i] = GetRecordNumber(rows[i]);
            QuickSorting.sorting(rows, 0, rows.Length - 1);
            // TXT.DeleteRow считает строки с 1
            for (int i = rows.Length - 1; i >= 0; i--) db.DeleteRow(rows[i] + 1, false);
            filteredRecords = null;
            UndoRedo.Clear();
        }

        /// <summary>
        /// Показать только удалённые (deleted) или только неудалённые записи
        /// </summary>
        public void ShowDeleted(bool deleted)
        {
            filteredRecords = null;
            FilterRows(r => db.IsDeleted(r) == deleted);
        }

        //сжатие, очистка (n = 0), усечение до n записей и перемешивание; после них показываются все записи
        public void Pack()
        {
            ((DBF)db).Pack();
            filteredRecords = null;
            UndoRedo.Clear(); // записи сдвинуты: отмена попала бы в чужую запись
        }

        public void Truncate(int n)
        {
            ((DBF)db).Truncate(Math.Min(n, db.countRows)); // n - число записей файла, не показанных
            filteredRecords = null;
            UndoRedo.Clear();
        }

        public void Mix()
        {
            UndoRedo.Clear(); // и при отмене перемешивания на середине
            ((DBF)db).Mix(delegate { count_modify_record_now++; });
            filteredRecords = null;
        }

        /// <summary>
        /// Заполнить колонку в строках start..end (с 1), где match (null - во всех): константой value или номером по порядку (value == null)
        /// </summary>
        public void Fill(int column, string value, int start, int end, Predicate<int> match)
        {
            int n = 1;
            for (int i = start - 1; i < Math.Min(end, GetCurrentCountRows()); i++)
                if (match == null || match(i)) SetValue(i, column, value ?? (n++).ToString());
        }

        /// <summary>
        /// Функция модификации для всех значений колонки
        /// </summary>
        public void ModifyColumn(int column, FunctionForModify function)
        {
            for (int i = 0; i < GetCurrentCountRows(); i++, count_modify_record_now++)
            {
                string v = GetValue(i, column), m = ModifyValue(v, function, GetColumnSize(column));
                if (m != v) SetValue(i, column, m);
            }
        }
    }
}
