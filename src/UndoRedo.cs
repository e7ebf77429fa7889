namespace iDBFShow
{
    // TODO(issue 4)
    public class Undo_record
    {
        public int row;
        public int column;
        public string value;
    }

    public static class UndoRedo
    {
        public static bool undo = false;
        public static bool redo = false;

        public static Undo_record Undo()
        {
            return null;
        }

        public static Undo_record Redo()
        {
            return null;
        }

        public static void Clear()
        {
        }
    }
}
