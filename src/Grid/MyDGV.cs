using System.Windows.Forms;

namespace iDBFShow.Grid
{
    /// <summary>
    /// Грид таблицы (с двойной буферизацией, чтобы не мерцал при прокрутке)
    /// </summary>
    public class MyDGV : DataGridView
    {
        public MyDGV()
        {
            DoubleBuffered = true;
        }
    }
}
