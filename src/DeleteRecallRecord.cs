/*
 * Shared static settings: a diapason flag, start and end integers, and uslovie, field and value
 * strings.
 */
namespace iDBFShow
{
    public static class DeleteRecallRecord
    {
        public static bool diapason = false;
        public static int start = 0;
        public static int end = 0;
        public static string uslovie = "";
        public static string field = "";
        public static string value = "";
    }
}
