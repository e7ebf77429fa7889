namespace iDBFShow.Helper
{
    // TODO(issue 11)
    public static class Update
    {
        public static bool CheckNewVersion(string path)
        {
            return false;
        }

        public static bool UpdateNewVersion(string path)
        {
            return false;
        }
    }
}
