namespace iDBFShow
{
    public partial class DBShow
    {
        public void Translit_(int row, int column)
        {
            // TODO(issue 4)
        }
    }
}
