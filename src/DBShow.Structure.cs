namespace iDBFShow
{
    public partial class DBShow
    {
        public void SaveAs(string fileName, TypeDbf type, bool flag, int value)
        {
            // TODO(issue 7)
        }

        public void AddColumns(columnsDescription[] columns)
        {
            // TODO(issue 7)
        }

        public void ChangeColumns(columnsDescription[] columns, bool convert)
        {
            // TODO(issue 7)
        }

        public void DeleteColumn(int index)
        {
            // TODO(issue 7)
        }
    }
}
