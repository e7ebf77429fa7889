namespace iDBFShow
{
    public partial class DBShow
    {
        public void SortValue(string[] names, string first)
        {
            // TODO(issue 6)
        }

        public void SortValue(string name, SortingType type)
        {
            // TODO(issue 6)
        }

        public void Group(string name)
        {
            // TODO(issue 6)
        }

        public void Group(string[] names)
        {
            // TODO(issue 6)
        }
    }
}
