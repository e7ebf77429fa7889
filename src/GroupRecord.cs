/*
 * Holds a grouping result: a group's name and value (or list of values), its row count, per-column
 * sums and whether the values are numeric.
 */
using System.Collections.Generic;

namespace iDBFShow
{
    public struct GroupRecord
    {
        public string name;
        public string value;
        public int count;
        public double[] summ;
        public bool isDigit;
    }
    public struct GroupRecords
    {
        public List<string> values;
        public string name;
        public int count;
        public double[] summ;
        public bool isDigit;
    }
}
