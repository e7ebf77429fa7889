/*
 * Edits the raw fields of a DBF header object supplied by the caller. On Shown its values are
 * copied into eight numeric boxes and a date picker. Save writes them back into the same header
 * object, sets goChange and closes; Cancel leaves the header untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Заголовок DBF: версия, число записей, дата изменения, размеры, кодовая страница, флаги
    /// </summary>
    public class FormModifyHeader : Form
    {
        public iDBFShow.Database.Header header;
        public bool goChange = false;
        private NumericUpDown[] numbers = new NumericUpDown[8];
        private DateTimePicker date;

        public FormModifyHeader()
        {
            InitializeComponent();
        }

        private void FormModifyHeader_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // headerSize and recordSize are signed shorts; the ushort cast shows them as 0 to
            // 65535, so -1 appears as 65535.
            int[] values = { header.byte1, header.recordsCount, (ushort)header.headerSize, (ushort)header.recordSize, header.codePage, header.haveIndex, header.crypt, header.openTransaction };
            for (int i = 0; i < 8; i++) numbers[i].Value = values[i];
            // год - от 1900
            try
            {
                // An invalid stored day or month throws ArgumentException, and the picker keeps
                // its current date.
                date.Value = new DateTime(1900 + header.yy, header.mm, header.dd);
            }
            catch (ArgumentException) { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            header.byte1 = (byte)numbers[0].Value;
            header.recordsCount = (int)numbers[1].Value;
            // Casting back through ushort restores the signed form, so 65535 is stored as -1.
            header.headerSize = (short)(ushort)numbers[2].Value;
            header.recordSize = (short)(ushort)numbers[3].Value;
            header.codePage = (byte)numbers[4].Value;
            header.haveIndex = (byte)numbers[5].Value;
            header.crypt = (byte)numbers[6].Value;
            header.openTransaction = (byte)numbers[7].Value;
            // The byte holds the year minus 1900, so only offsets 0 to 255 survive unchanged.
            header.yy = (byte)(date.Value.Year - 1900);
            header.mm = (byte)date.Value.Month;
            header.dd = (byte)date.Value.Day;
            goChange = true;
            Close();
        }

        private void InitializeComponent()
        {
            string[] labels = { "Версия (байт 0)", "Количество записей", "Размер заголовка", "Размер записи", "Кодовая страница (байт 29)",
                "Флаги таблицы (байт 28)", "Шифрование (байт 15)", "Транзакция (байт 14)", "Дата изменения" };
            int[] max = { 255, int.MaxValue, 65535, 65535, 255, 255, 255, 255 };
            date = new DateTimePicker();
            date.Format = DateTimePickerFormat.Short;
            for (int i = 0; i < 9; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + 28 * i), AutoSize = true });
                Control c = i < 8 ? numbers[i] = new NumericUpDown { Maximum = max[i] } : (Control)date;
                c.Location = new Point(180, 12 + 28 * i);
                c.Size = new Size(120, 20);
                Controls.Add(c);
            }
            FormFind.AddButtons(this, "Сохранить", Resources.save, 265).Click += new EventHandler(button1_Click);
            ClientSize = new Size(315, 300);
            Text = "Заголовок файла";
            Shown += new EventHandler(FormModifyHeader_Shown);
        }
    }
}
