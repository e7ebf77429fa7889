using System.Collections.Generic;

namespace iDBFShow
{
    // старое значение ячейки
    public class Undo_record
    {
        public int row;
        public int column;
        public string value;
    }

    /// <summary>
    /// Стеки отмены и повтора правок ячеек
    /// </summary>
    public static class UndoRedo
    {
        public static bool undo = false;
        public static bool redo = false;
        static Stack<Undo_record> undoStack = new Stack<Undo_record>();
        static Stack<Undo_record> redoStack = new Stack<Undo_record>();

        /// <summary>
        /// Запомнить старое значение: правка пользователя и повтор - в отмену, отмена - в повтор
        /// </summary>
        public static void Add(UndoRedoEnum type, int row, int column, string value)
        {
            if (type == UndoRedoEnum.Type) redoStack.Clear();
            (type == UndoRedoEnum.Undo ? redoStack : undoStack).Push(new Undo_record { row = row, column = column, value = value });
            Check();
        }

        public static Undo_record Undo()
        {
            return Pop(undoStack);
        }

        public static Undo_record Redo()
        {
            return Pop(redoStack);
        }

        public static void Clear()
        {
            undoStack.Clear();
            redoStack.Clear();
            Check();
        }

        static Undo_record Pop(Stack<Undo_record> stack)
        {
            Undo_record r = stack.Count > 0 ? stack.Pop() : null;
            Check();
            return r;
        }

        static void Check()
        {
            undo = undoStack.Count > 0;
            redo = redoStack.Count > 0;
        }
    }
}
