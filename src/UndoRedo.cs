/*
 * Keeps two stacks of old cell values, one for undo and one for redo, as static state shared by
 * the whole program. Undo and Redo pop a record holding row, column and value, or return null when
 * the stack is empty.
 */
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
        static Stack<Undo_record> undoStack = new Stack<Undo_record>();
        static Stack<Undo_record> redoStack = new Stack<Undo_record>();
        public static bool undo { get { return undoStack.Count > 0; } }
        public static bool redo { get { return redoStack.Count > 0; } }

        /// <summary>
        /// Запомнить старое значение: правка пользователя и повтор - в отмену, отмена - в повтор
        /// </summary>
        public static void Add(UndoRedoEnum type, int row, int column, string value)
        {
            // A fresh user edit discards everything that could have been redone. Values saved
            // while undoing go to the redo stack; any other type goes to the undo stack.
            if (type == UndoRedoEnum.Type) redoStack.Clear();
            (type == UndoRedoEnum.Undo ? redoStack : undoStack).Push(new Undo_record { row = row, column = column, value = value });
        }

        public static Undo_record Undo()
        {
            return Pop(undoStack);
        }

        public static Undo_record Redo()
        {
            return Pop(redoStack);
        }

        /// <summary>
        /// After this, both undo and redo report false.
        /// </summary>
        public static void Clear()
        {
            undoStack.Clear();
            redoStack.Clear();
        }

        static Undo_record Pop(Stack<Undo_record> stack)
        {
            return stack.Count > 0 ? stack.Pop() : null;
        }
    }
}
