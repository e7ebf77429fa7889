/*
 * Dialog that collects a source and a target encoding, the CHAR fields to convert and whether to
 * process all records. The caller reads the public controls after it closes and acts only when
 * goConvert is true. Both lists are filled from the same resource strings. On Shown, the source
 * list starts on whatever the caller put into cbSelectCodePage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Конвертировать кодировки: из какой, в какую, поля CHAR, все записи или показанные
    /// </summary>
    public class FormConvertCodePage : Form
    {
        public ComboBox cbSelectCodePage;
        public ComboBox cbActiveCodePage;
        public ListView listFields;
        public CheckBox cboxAllRecords;
        public bool goConvert = false;

        public FormConvertCodePage()
        {
            InitializeComponent();
            // тот же список, что у списка "Кодировка" главного окна
            ComponentResourceManager res = new ComponentResourceManager(typeof(Form1));
            string s;
            // Reads the keys "toolStripMenuItem2.Items", "toolStripMenuItem2.Items1",
            // "toolStripMenuItem2.Items2" and so on until the first missing key returns null, so
            // the list length follows the resources.
            for (int i = 0; (s = res.GetString("toolStripMenuItem2.Items" + (i == 0 ? "" : i.ToString()))) != null; i++)
            {
                cbActiveCodePage.Items.Add(s);
                cbSelectCodePage.Items.Add(s);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            goConvert = true;
            Close();
        }

        private void FormConvertCodePage_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
            // With the DropDownList style, this takes effect only when the text matches an item in
            // the list.
            cbActiveCodePage.Text = cbSelectCodePage.Text;
        }

        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled, so typed characters are not processed further by
            // the combo.
            e.Handled = true;
        }

        private void InitializeComponent()
        {
            Label label1 = new Label { Text = "Из кодировки", Location = new Point(12, 15), AutoSize = true };
            Label label2 = new Label { Text = "В кодировку", Location = new Point(12, 42), AutoSize = true };
            cbActiveCodePage = new ComboBox { Location = new Point(110, 12), Size = new Size(230, 21) };
            cbSelectCodePage = new ComboBox { Location = new Point(110, 39), Size = new Size(230, 21) };
            cbActiveCodePage.DropDownStyle = cbSelectCodePage.DropDownStyle = ComboBoxStyle.DropDownList; // только строки списка
            cbActiveCodePage.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
            cbSelectCodePage.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
            listFields = FormFind.AddFieldList(this, 68, 160);
            cboxAllRecords = new CheckBox { Text = "Все записи", Location = new Point(12, 236), AutoSize = true, Checked = true };
            FormFind.AddButtons(this, "Ок", Resources.apply, 262).Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] { label1, label2, cbActiveCodePage, cbSelectCodePage, cboxAllRecords });
            ClientSize = new Size(352, 297);
            Text = "Конвертировать кодировки";
            Shown += new EventHandler(FormConvertCodePage_Shown);
        }
    }
}
