/*
 * Dialog that shows one record as name and value rows for editing. The caller fills gridRecord and
 * reads the values after closing only if goEdit is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Поля записи: имя и значение; goEdit - нажата ОК
    /// </summary>
    public class FormEditRecord : Form
    {
        public bool goEdit = false;
        public DataGridView gridRecord;
        private Button button1;
        private Button button2;

        public FormEditRecord()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its text is in the grid before the caller
            // reads it.
            gridRecord.EndEdit();
            goEdit = true;
            Close();
        }

        private void FormEditRecord_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // Puts the cursor on the first value cell (column 1, row 0) when the grid has rows.
            if (gridRecord.RowCount > 0) gridRecord.CurrentCell = gridRecord[1, 0];
        }

        private void InitializeComponent()
        {
            gridRecord = new DataGridView();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            gridRecord.AllowUserToAddRows = false;
            gridRecord.AllowUserToDeleteRows = false;
            gridRecord.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridRecord.Location = new Point(8, 8);
            gridRecord.RowHeadersVisible = false;
            gridRecord.Size = new Size(416, 300);
            gridRecord.Columns.Add("name", "Поле");
            gridRecord.Columns.Add("value", "Значение");
            gridRecord.Columns[0].ReadOnly = true;
            gridRecord.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Image = Resources.apply;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(268, 316);
            button1.Size = new Size(75, 23);
            button1.Text = "Ок";
            button1.Click += new EventHandler(button1_Click);
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.DialogResult = DialogResult.Cancel;
            button2.Image = Resources.cancel;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.Location = new Point(349, 316);
            button2.Size = new Size(75, 23);
            button2.Text = "Отмена";
            button2.TextAlign = ContentAlignment.MiddleRight;
            CancelButton = button2;
            ClientSize = new Size(432, 348);
            Controls.AddRange(new Control[] { gridRecord, button1, button2 });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Редактировать запись";
            Shown += new EventHandler(FormEditRecord_Shown);
            ResumeLayout(false);
        }
    }
}
