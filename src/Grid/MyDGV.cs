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

        // правый щелчок по выделенной ячейке оставляет выделение для меню (Mono выделил бы одну ячейку)
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hit.Type == DataGridViewHitTestType.Cell && this[hit.ColumnIndex, hit.RowIndex].Selected) EndEdit();
            else base.OnMouseDown(e);
        }
    }
}
