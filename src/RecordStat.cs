/*
 * Per-column statistics: numeric maximum, minimum, average and sum, plus date extremes kept as
 * strings.
 */
namespace iDBFShow
{
    public struct RecordStat {
        public string name;
        public string type;
        public double max;
        public double min;
        public string maxDate;
        public string minDate;
        public double avg;
        public double sum;
    }
}
