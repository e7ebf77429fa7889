using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using iDBFShow.Database;
using iDBFShow.Database.DBF;

namespace iDBFShow
{
    public partial class DBShow
    {
        //номера колонок, отмеченных в диалоге
        int[] CheckedColumns()
        {
            int[] c = new int[collectionColumnsForModify.Count];
            for (int i = 0; i < c.Length; i++) c[i] = GetColumnIndexByName(collectionColumnsForModify[i].Text);
            return c;
        }

        /// <summary>
        /// Модификация данных отмеченных колонок
        /// </summary>
        public void ModifyColumns(FunctionForModify function)
        {
            foreach (int c in CheckedColumns())
            {
                count_modify_record_now = 0;
                ModifyColumn(c, function);
            }
        }

        //байты отмеченных полей каждой записи меняет change, а в текстовых и MEM таблицах их текст - text;
        //all - все записи файла, иначе показанные
        void ChangeFields(bool all, Action<byte[], Column> change, Func<string, string> text)
        {
            DBF dbf = db as DBF;
            int[] cols = CheckedColumns();
            for (int row = 0; row < (all ? db.countRows : GetCurrentCountRows()); row++, count_modify_record_now++)
            {
                int rec = all ? row : GetRecordNumber(row);
                if (dbf == null)
                {
                    foreach (int c in cols) db.SetValue(rec, c, text(db.GetValue(rec, c)), db.GetColumnType(c));
                    continue;
                }
                byte[] r = dbf.ReadRecord(rec);
                foreach (int c in cols) change(r, dbf.columns[c]);
                dbf.WriteRecord(rec, r);
            }
        }

        /// <summary>
        /// Шифрование байтов отмеченных полей потоком из ключа (в текстовых и MEM таблицах - знаков, CryptText);
        /// повтор с тем же ключом расшифровывает
        /// </summary>
        public void Crypt(string key)
        {
            DBF dbf = db as DBF;
            byte[] stream = new Rfc2898DeriveBytes(key, new byte[8], 1000).GetBytes(dbf != null ? dbf.recordSize : 256);
            ChangeFields(false, (r, c) =>
            {
                for (int i = c.pos; i < c.pos + c.sizeBin; i++) r[i] ^= stream[i];
            }, v => CryptText(v, stream));
        }

        //цифры, латиница и кириллица без Ё: каждый знак меняется внутри своего набора
        static readonly string[] cryptSets = { "0123456789", "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "АБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдежзийклмнопрстуфхцчшщъыьэюя" };

        /// <summary>
        /// Шифрование текста: знак номер p набора длины n становится знаком (k + n - p) mod n, k - байт потока,
        /// так что повтор с тем же ключом возвращает текст. Длина не меняется, прочие знаки (разделители,
        /// кавычки, концы строк) остаются как есть
        /// </summary>
        static string CryptText(string v, byte[] stream)
        {
            char[] a = v.ToCharArray();
            for (int i = 0; i < a.Length; i++)
                foreach (string set in cryptSets)
                {
                    int p = set.IndexOf(a[i]);
                    if (p < 0) continue;
                    a[i] = set[(stream[i % stream.Length] + set.Length - p) % set.Length];
                    break;
                }
            return new string(a);
        }

        /// <summary>
        /// Перекодировка отмеченных полей из ConvertOptions.ActiveCodePage в NewCodePage;
        /// при ChangeFileEncode - все записи и новая кодовая страница в заголовке
        /// </summary>
        public void ConvertCodePage()
        {
            Encoding from = Encoding.GetEncoding(ConvertOptions.ActiveCodePage), to = Encoding.GetEncoding(ConvertOptions.NewCodePage);
            Encoding page = Encoding.GetEncoding(db.codePage_); // текст таблицы - байты файла в её кодовой странице
            bool all = ConvertOptions.ChangeFileEncode;
            ChangeFields(all, (r, c) => DBF.Padded(to.GetBytes(from.GetString(r, c.pos, c.sizeBin)), c.sizeBin).CopyTo(r, c.pos),
                v => page.GetString(to.GetBytes(from.GetString(page.GetBytes(v)))));
            // байт кодовой страницы; нет в таблице - байт прежний
            int k = DBF.CodePageLookup(ConvertOptions.NewCodePage, false);
            if (all) SetCodePage(k != 0 || !(db is DBF) ? k : ((DBF)db).header.codePage, ConvertOptions.NewCodePage);
        }

        /// <summary>
        /// Пометить удалёнными дубликаты по отмеченным колонкам: точно или нечётко (алгоритм и порог).
        /// Возвращает число помеченных записей
        /// </summary>
        public int DeleteDuplicates(bool fuzzy, FuzzyAlgoritm algoritm, double limit)
        {
            int[] cols = CheckedColumns();
            HashSet<string> keys = new HashSet<string>();
            List<string[]> kept = new List<string[]>();
            int count = 0;
            for (int row = 0; row < GetCurrentCountRows(); row++, count_modify_record_now++)
            {
                if (IsDeleted(row)) continue;
                string[] v = Array.ConvertAll(cols, c => GetValue(row, c));
                if (fuzzy ? kept.Exists(k => Enumerable.Range(0, v.Length).All(i => Similar(k[i], v[i], algoritm, limit))) : !keys.Add(string.Join("\u0001", v)))
                {
                    DeleteRow(row, false);
                    count++;
                }
                else kept.Add(v);
            }
            return count;
        }

        //похожи ли значения: расстояние Левенштейна не больше порога (пустое - никогда), коэффициент Дайса не меньше
        static bool Similar(string a, string b, FuzzyAlgoritm algoritm, double limit)
        {
            if (algoritm == FuzzyAlgoritm.DiceCoefficient) return DiceCoefficient(a, b) >= limit;
            int d = LevenshteinDistanceExtensions.LevenshteinDistance(a, b);
            return d >= 0 && d <= limit;
        }

        /// <summary>
        /// Коэффициент Дайса по парам соседних букв, без учёта регистра: 2 * общие пары / все пары
        /// </summary>
        public static double DiceCoefficient(string a, string b)
        {
            List<string> pairs = new List<string>();
            a = a.ToLower();
            b = b.ToLower();
            for (int i = 0; i < b.Length - 1; i++) pairs.Add(b.Substring(i, 2));
            int total = pairs.Count + Math.Max(a.Length - 1, 0), common = 0;
            for (int i = 0; i < a.Length - 1; i++)
                if (pairs.Remove(a.Substring(i, 2))) common++;
            return total == 0 ? 0 : 2.0 * common / total;
        }
    }
}
