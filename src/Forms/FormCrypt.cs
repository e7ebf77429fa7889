/*
 * Dialog asking for an encryption key and the CHAR fields to process. goCrypt is set only after a
 * non-empty key, and the caller then reads textKey and listFields.
 */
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
            // An empty key keeps the dialog open with goCrypt still false.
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
            listFields = FormFind.AddFieldList(this, 40, 160);
            FormFind.AddButtons(this, "Ок", Resources.apply, 210).Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] { label1, textKey });
            ClientSize = new Size(352, 245);
            Text = "Шифрование данных";
            Shown += new EventHandler(FormCrypt_Shown);
        }
    }
}
