/*
 * Sends a free-text message with the program version to the update server. The caller sets version
 * before showing the form. Send rejects blank text, posts version and text as form fields to the
 * message address under OptionsValue.updatePath, and returns true. buttonSend_Click reports
 * success and closes, or shows the exception text and keeps the form open.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Сообщение автору: текст с версией программы отправляется на сервер обновлений
    /// </summary>
    public class FormRequest : Form
    {
        public string version = "";
        public TextBox textMessage;
        private Button buttonSend;

        public FormRequest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Отправить сообщение (POST UpdatePath/message: version, text)
        /// </summary>
        public bool Send()
        {
            if (textMessage.Text.Trim() == "")
            {
                MessageBox.Show("Введите текст сообщения");
                return false;
            }
            NameValueCollection values = new NameValueCollection();
            values.Add("version", version);
            values.Add("text", textMessage.Text);
            // A slash is added only when missing, so updatePath with or without a trailing slash
            // gives the same message address.
            string path = OptionsValue.updatePath.EndsWith("/") ? OptionsValue.updatePath : OptionsValue.updatePath + "/";
            // Errors from the upload reach the caller, and buttonSend_Click turns them into a
            // message box.
            Helper.Update.CreateClient().UploadValues(path + "message", values);
            return true;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank message has already shown its own warning, so the form just stays open.
                if (!Send()) return;
                MessageBox.Show("Сообщение отправлено");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось отправить сообщение: " + ex.Message);
            }
        }

        private void FormRequest_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
            this.Text = "Сообщение автору (версия " + version + ")";
        }

        private void InitializeComponent()
        {
            this.textMessage = new TextBox();
            this.buttonSend = new Button();
            this.textMessage.Multiline = true;
            this.textMessage.ScrollBars = ScrollBars.Vertical;
            this.textMessage.Location = new Point(8, 8);
            this.textMessage.Size = new Size(376, 200);
            this.buttonSend.Text = "Отправить";
            this.buttonSend.Location = new Point(284, 216);
            this.buttonSend.Size = new Size(100, 26);
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            this.ClientSize = new Size(392, 250);
            this.Controls.Add(this.textMessage);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.FormRequest_Shown);
        }
    }
}
