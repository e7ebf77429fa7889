/*
 * Asks for a filter value and matching options. After the dialog closes, the caller reads goFind,
 * value and the public checkboxes useLike, cbUseStrict and DontUseRegister. The filter button, or
 * Enter in the text box, sets goFind and copies the text into value before closing. Cancel clears
 * goFind, and Escape only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    public class FormGlobalFilter : Form
    {
        public bool goFind = false;
        public String field;
        public String uslovie;
        public String value;
        public CheckBox useLike;
        public CheckBox DontUseRegister;
        private Button button2;
        public TextBox ValueTextBox;
        private Button button1;
        public CheckBox cbUseStrict;
        private IContainer components = null;

        public FormGlobalFilter()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            goFind = true;
            this.value = ValueTextBox.Text;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.goFind = false;
            this.Close();
        }

        private void columnsComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Puts focus in the value box so the user can start typing at once.
        /// </summary>
        private void FormPoisk_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
            this.ValueTextBox.Focus();
        }

        private void ValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
            if (e.KeyCode == Keys.Return) this.button1_Click(this, null);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape before its controls do and closes whichever
        /// control has focus.
        /// </summary>
        private void FormPoisk_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Escape)
           {
              e.Handled = true;
              this.Close();
           }
        }

        /// <summary>
        /// Strict search can be used only while substring search is off. Re-checking substring
        /// search disables the strict box but leaves its checked state as it is, and checking
        /// strict clears substring search.
        /// </summary>
        private void useLike_CheckedChanged(object sender, EventArgs e)
        {
            if(!this.useLike.Checked) this.cbUseStrict.Enabled = true; else this.cbUseStrict.Enabled = false;
        }

        private void cbUseStrict_CheckedChanged(object sender, EventArgs e)
        {
            if(this.cbUseStrict.Checked)
            {
                this.useLike.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.useLike = new CheckBox();
            this.DontUseRegister = new CheckBox();
            this.button2 = new Button();
            this.ValueTextBox = new TextBox();
            this.button1 = new Button();
            this.cbUseStrict = new CheckBox();
            this.SuspendLayout();
            // 
            // useLike
            // 
            this.useLike.AutoSize = true;
            this.useLike.Checked = true;
            this.useLike.CheckState = CheckState.Checked;
            this.useLike.Location = new Point(12, 38);
            this.useLike.Name = "useLike";
            this.useLike.Size = new Size(159, 17);
            this.useLike.TabIndex = 21;
            this.useLike.Text = "Искать вхождение строки";
            this.useLike.UseVisualStyleBackColor = true;
            this.useLike.CheckedChanged += new EventHandler(this.useLike_CheckedChanged);
            // 
            // DontUseRegister
            // 
            this.DontUseRegister.AutoSize = true;
            this.DontUseRegister.Checked = true;
            this.DontUseRegister.CheckState = CheckState.Checked;
            this.DontUseRegister.Enabled = false;
            this.DontUseRegister.Location = new Point(192, 61);
            this.DontUseRegister.Name = "DontUseRegister";
            this.DontUseRegister.Size = new Size(124, 17);
            this.DontUseRegister.TabIndex = 20;
            this.DontUseRegister.Text = "Без учета регистра";
            this.DontUseRegister.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Image = Resources.cancel;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(182, 97);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 18;
            this.button2.Text = "Отмена";
            this.button2.TextAlign = ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // ValueTextBox
            // 
            this.ValueTextBox.Location = new Point(12, 12);
            this.ValueTextBox.Name = "ValueTextBox";
            this.ValueTextBox.Size = new Size(325, 20);
            this.ValueTextBox.TabIndex = 17;
            this.ValueTextBox.KeyDown += new KeyEventHandler(this.ValueTextBox_KeyDown);
            // 
            // button1
            // 
            this.button1.Image = Resources.find;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(79, 97);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "Фильтр";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // cbUseStrict
            // 
            this.cbUseStrict.AutoSize = true;
            this.cbUseStrict.Enabled = false;
            this.cbUseStrict.Location = new Point(12, 61);
            this.cbUseStrict.Name = "cbUseStrict";
            this.cbUseStrict.Size = new Size(100, 17);
            this.cbUseStrict.TabIndex = 22;
            this.cbUseStrict.Text = "Строгий поиск";
            this.cbUseStrict.UseVisualStyleBackColor = true;
            this.cbUseStrict.CheckedChanged += new EventHandler(this.cbUseStrict_CheckedChanged);
            // 
            // FormGlobalFilter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(349, 128);
            this.Controls.Add(this.cbUseStrict);
            this.Controls.Add(this.useLike);
            this.Controls.Add(this.DontUseRegister);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.button1);
            this.Name = "FormGlobalFilter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Глобальный фильтр";
            this.Shown += new EventHandler(this.FormPoisk_Shown);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.FormPoisk_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
