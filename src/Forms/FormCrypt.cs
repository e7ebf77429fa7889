using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Шифрование данных: ключ и поля CHAR; повтор с тем же ключом расшифровывает
    /// </summary>
    public class FormCrypt : Form
    {
        public ListView listFields;
        public TextBox textKey;
        public bool goCrypt = false;

        public FormCrypt()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textKey.Text == "")
            {
                MessageBox.Show("Введите ключ шифрования");
                return;
            }
            goCrypt = true;
            Close();
        }

        private void FormCrypt_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            textKey.Focus();
        }

        private void InitializeComponent()
        {
            Label label1 = new Label { Text = "Ключ", Location = new Point(12, 15), AutoSize = true };
            textKey = new TextBox { Location = new Point(60, 12), Size = new Size(280, 20) };
            listFields = new ListView { Location = new Point(12, 40), Size = new Size(328, 160), View = View.Details, CheckBoxes = true, FullRowSelect = true };
            listFields.Columns.Add("Поле", 200);
            listFields.Columns.Add("Тип", 100);
            Button buttonOk = new Button { Text = "Ок", Image = Resources.apply, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(184, 210), Size = new Size(75, 23) };
            Button buttonCancel = new Button { Text = "Отмена", Image = Resources.cancel, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(265, 210), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            buttonOk.Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] { label1, textKey, listFields, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(352, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Шифрование данных";
            Shown += new EventHandler(FormCrypt_Shown);
        }
    }
}
