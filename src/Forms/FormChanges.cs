/*
 * A read-only window showing the program's change list, loaded from an embedded resource.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Список изменений программы (текст changes.txt, встроенный в программу)
    /// </summary>
    public class FormChanges : Form
    {
        public TextBox textChanges;

        public FormChanges()
        {
            InitializeComponent();
            // The name must match the manifest resource name exactly. If it does not,
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            using (StreamReader reader = new StreamReader(typeof(FormChanges).Assembly.GetManifestResourceStream("changes.txt")))
                textChanges.Text = reader.ReadToEnd();
        }

        private void FormChanges_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            this.textChanges = new TextBox();
            this.textChanges.Multiline = true;
            this.textChanges.ReadOnly = true;
            this.textChanges.ScrollBars = ScrollBars.Vertical;
            this.textChanges.Dock = DockStyle.Fill;
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.textChanges);
            this.Text = "Список изменений";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.FormChanges_Shown);
        }
    }
}
