using System.Collections.Generic;

namespace iDBFShow.Database.DBF
{
    partial class DBF
    {
        /// <summary>
        /// Перестановка записей в файле: на место k встаёт запись order[k] (по циклам перестановки)
        /// </summary>
        public void SaveOrder(List<int> order)
        {
            bool[] done = new bool[order.Count];
            for (int k = 0; k < order.Count; k++)
            {
                if (done[k] || order[k] == k) continue;
                byte[] first = ReadRecord(k);
                int j = k;
                for (; order[j] != k; j = order[j])
                {
                    WriteRecord(j, ReadRecord(order[j]));
                    done[j] = true;
                }
                WriteRecord(j, first);
                done[j] = true;
            }
        }
    }
}
