/*
 * Collects the settings for filling a table column and hands them back through public fields once
 * the dialog closes. The user picks a target column, either a constant value or sequential
 * numbering, an optional row range, and an optional condition on another column. OK copies these
 * into goFill, selectedColumnIndex, selectedColumnUslovieIndex, value, min and max. The condition
 * operator, its value and the case option stay in the public controls themselves. Whatever max
 * holds when the form is shown becomes the end spinner's limit and starting value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using iDBFShow.Database;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    public class FormFill : Form
    {
        /// <summary>
        /// Type name of each column, indexed in the same order as the columnsComboBox items. OK
        /// compares the selected entry with DATE and DATETIME to decide whether the typed value
        /// must be checked.
        /// </summary>
        public String[] columnType;
        private GroupBox groupBox2;
        public CheckBox checkNoCase;
        public TextBox textBoxUslovieValue;
        public ComboBox comboBoxUslovie;
        public ComboBox comboBoxUslovieColumns;
        private CheckBox checkUslovie;
        private GroupBox groupBox1;
        private Label label2;
        private NumericUpDown numericEnd;
        private Label label1;
        private NumericUpDown numericStart;
        public CheckBox checkBox1;
        private Panel panel1;
        private RadioButton radioButtonAutoInc;
        private RadioButton radioButtonConst;
        private Button button2;
        private Button button1;
        public ComboBox columnsComboBox;
        public TextBox textValue;
        public bool goFill = false;
        public int selectedColumnIndex = 0;
        public int selectedColumnUslovieIndex = 0;
        public String value = "";
        public Boolean useConst = true;
        public Int32 min = 0;
        public Int32 max = 0;
        public Boolean useUslovie = false;
        private IContainer components = null;

        public FormFill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// goFill is set before validation, so it stays true unless the date check fails. min and
        /// max are overwritten only when the range box is checked; otherwise they keep their
        /// earlier values. For DATE and DATETIME columns the trimmed text must match the DB format
        /// set for that type under the invariant culture. The parsed date is thrown away because
        /// the parse only serves as a check, and empty text skips the check.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.goFill = true;
            this.selectedColumnIndex = this.columnsComboBox.SelectedIndex;
            this.selectedColumnUslovieIndex = this.comboBoxUslovieColumns.SelectedIndex;
            this.value = textValue.Text;
            if (checkBox1.Checked)
            {
                this.max = Convert.ToInt32(this.numericEnd.Value);
                this.min = Convert.ToInt32(this.numericStart.Value);
            }
            if (columnType[columnsComboBox.SelectedIndex] == "DATE" || columnType[columnsComboBox.SelectedIndex] == "DATETIME")
            {
                try
                {
                    if (textValue.Text != "") DateTime.ParseExact(textValue.Text.Trim(), columnType[columnsComboBox.SelectedIndex] == "DATE" ? DB.dateForms : DB.dateTimeForms,
                        CultureInfo.InvariantCulture, DateTimeStyles.None);
                }
                catch (Exception)
                {
                    this.goFill = false; // закрытие окна после отказа ничего не заполняет
                    MessageBox.Show("Не корректный формат даты");
                    return;
                }
            }
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.goFill = false;
            this.Close();
        }

        /// <summary>
        /// Marking every key press as handled blocks typing, so the column can only be changed by
        /// picking from the list.
        /// </summary>
        private void columnsComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice switches, so each handler
        /// acts only when its own button becomes checked. The constant text box can be used only in
        /// constant mode.
        /// </summary>
        private void radioButtonConst_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonConst.Checked)
            {
                this.useConst = true;
                this.textValue.Enabled = true;
            }
        }

        private void radioButtonAutoInc_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonAutoInc.Checked)
            {
                this.useConst = false;
                this.textValue.Enabled = false;
            }
        }

        /// <summary>
        /// Enter goes through the same path as OK, date check included. Escape cancels with goFill
        /// false.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
               this.goFill = false;
               this.Close();
            }
            if (e.KeyCode == Keys.Return) this.button1_Click(this, null);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                this.numericEnd.Enabled = true;
                this.numericStart.Enabled = true;
            }
            else
            {
                this.numericEnd.Enabled = false;
                this.numericStart.Enabled = false;
            }
        }

        /// <summary>
        /// These two handlers keep start no greater than end by pulling the edited spinner back.
        /// With end at 5, setting start to 8 resets start to 5. The correction raises ValueChanged
        /// again, but the condition is then false, so the handlers do not loop.
        /// </summary>
        private void numericStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericStart.Value > this.numericEnd.Value) this.numericStart.Value = this.numericEnd.Value;
        }

        private void numericEnd_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericEnd.Value < this.numericStart.Value) this.numericEnd.Value = this.numericStart.Value;
        }

        /// <summary>
        /// useUslovie follows the checkbox. The condition controls start disabled in the designer
        /// and are enabled only while it is checked.
        /// </summary>
        private void checkUslovie_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkUslovie.Checked)
            {
                this.useUslovie = true;
                this.comboBoxUslovie.Enabled = true;
                this.comboBoxUslovieColumns.Enabled = true;
                this.textBoxUslovieValue.Enabled = true;
                this.checkNoCase.Enabled = true;

            }
            else
            {
                this.useUslovie = false;
                this.comboBoxUslovie.Enabled = false;
                this.comboBoxUslovieColumns.Enabled = false;
                this.textBoxUslovieValue.Enabled = false;
                this.checkNoCase.Enabled = false;
            }

        }

        private void comboBoxUslovie_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// With max at 250 the end spinner's limit and value become 250, and with max 0 they become
        /// 1. Setting Value raises numericEnd_ValueChanged, which changes nothing because start is
        /// still at its initial value of 1.
        /// </summary>
        private void FormFill_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
            this.numericEnd.Maximum = Math.Max(this.max, 1); // в пустой таблице - не ниже Minimum
            this.numericEnd.Value = this.numericEnd.Maximum;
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
            this.groupBox2 = new GroupBox();
            this.checkNoCase = new CheckBox();
            this.textBoxUslovieValue = new TextBox();
            this.comboBoxUslovie = new ComboBox();
            this.comboBoxUslovieColumns = new ComboBox();
            this.checkUslovie = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.numericEnd = new NumericUpDown();
            this.label1 = new Label();
            this.numericStart = new NumericUpDown();
            this.checkBox1 = new CheckBox();
            this.textValue = new TextBox();
            this.panel1 = new Panel();
            this.radioButtonAutoInc = new RadioButton();
            this.radioButtonConst = new RadioButton();
            this.button2 = new Button();
            this.button1 = new Button();
            this.columnsComboBox = new ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numericEnd)).BeginInit();
            ((ISupportInitialize)(this.numericStart)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkNoCase);
            this.groupBox2.Controls.Add(this.textBoxUslovieValue);
            this.groupBox2.Controls.Add(this.comboBoxUslovie);
            this.groupBox2.Controls.Add(this.comboBoxUslovieColumns);
            this.groupBox2.Controls.Add(this.checkUslovie);
            this.groupBox2.Location = new Point(176, 102);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(293, 95);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "При условии";
            // 
            // checkNoCase
            // 
            this.checkNoCase.AutoSize = true;
            this.checkNoCase.Checked = true;
            this.checkNoCase.CheckState = CheckState.Checked;
            this.checkNoCase.Enabled = false;
            this.checkNoCase.Location = new Point(12, 36);
            this.checkNoCase.Name = "checkNoCase";
            this.checkNoCase.Size = new Size(124, 17);
            this.checkNoCase.TabIndex = 17;
            this.checkNoCase.Text = "Без учета регистра";
            this.checkNoCase.UseVisualStyleBackColor = true;
            // 
            // textBoxUslovieValue
            // 
            this.textBoxUslovieValue.Enabled = false;
            this.textBoxUslovieValue.Location = new Point(181, 59);
            this.textBoxUslovieValue.Name = "textBoxUslovieValue";
            this.textBoxUslovieValue.Size = new Size(106, 20);
            this.textBoxUslovieValue.TabIndex = 16;
            // 
            // comboBoxUslovie
            // 
            this.comboBoxUslovie.Enabled = false;
            this.comboBoxUslovie.FormattingEnabled = true;
            this.comboBoxUslovie.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<",
            ">=",
            "<=",
            "Вкл"});
            this.comboBoxUslovie.Location = new Point(129, 58);
            this.comboBoxUslovie.Name = "comboBoxUslovie";
            this.comboBoxUslovie.Size = new Size(46, 21);
            this.comboBoxUslovie.TabIndex = 15;
            this.comboBoxUslovie.Text = "=";
            this.comboBoxUslovie.KeyPress += new KeyPressEventHandler(this.comboBoxUslovie_KeyPress);
            // 
            // comboBoxUslovieColumns
            // 
            this.comboBoxUslovieColumns.Enabled = false;
            this.comboBoxUslovieColumns.FormattingEnabled = true;
            this.comboBoxUslovieColumns.Location = new Point(12, 58);
            this.comboBoxUslovieColumns.Name = "comboBoxUslovieColumns";
            this.comboBoxUslovieColumns.Size = new Size(111, 21);
            this.comboBoxUslovieColumns.TabIndex = 14;
            // 
            // checkUslovie
            // 
            this.checkUslovie.AutoSize = true;
            this.checkUslovie.Location = new Point(12, 19);
            this.checkUslovie.Name = "checkUslovie";
            this.checkUslovie.Size = new Size(143, 17);
            this.checkUslovie.TabIndex = 0;
            this.checkUslovie.Text = "Использовать условие";
            this.checkUslovie.UseVisualStyleBackColor = true;
            this.checkUslovie.CheckedChanged += new EventHandler(this.checkUslovie_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericEnd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericStart);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new Point(176, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(293, 84);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Диапазон";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(94, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(19, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "по";
            // 
            // numericEnd
            // 
            this.numericEnd.Enabled = false;
            this.numericEnd.Location = new Point(129, 48);
            this.numericEnd.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.numericEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericEnd.Name = "numericEnd";
            this.numericEnd.Size = new Size(65, 20);
            this.numericEnd.TabIndex = 3;
            this.numericEnd.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericEnd.ValueChanged += new EventHandler(this.numericEnd_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "с";
            // 
            // numericStart
            // 
            this.numericStart.Enabled = false;
            this.numericStart.Location = new Point(24, 48);
            this.numericStart.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.numericStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericStart.Name = "numericStart";
            this.numericStart.Size = new Size(64, 20);
            this.numericStart.TabIndex = 1;
            this.numericStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericStart.ValueChanged += new EventHandler(this.numericStart_ValueChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(9, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(150, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Использовать диапазон";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textValue
            // 
            this.textValue.Location = new Point(8, 161);
            this.textValue.Name = "textValue";
            this.textValue.Size = new Size(150, 20);
            this.textValue.TabIndex = 1;
            this.textValue.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radioButtonAutoInc);
            this.panel1.Controls.Add(this.radioButtonConst);
            this.panel1.Location = new Point(8, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(150, 81);
            this.panel1.TabIndex = 24;
            // 
            // radioButtonAutoInc
            // 
            this.radioButtonAutoInc.AutoSize = true;
            this.radioButtonAutoInc.Location = new Point(14, 34);
            this.radioButtonAutoInc.Name = "radioButtonAutoInc";
            this.radioButtonAutoInc.Size = new Size(118, 17);
            this.radioButtonAutoInc.TabIndex = 17;
            this.radioButtonAutoInc.Text = "Номер по порядку";
            this.radioButtonAutoInc.UseVisualStyleBackColor = true;
            this.radioButtonAutoInc.CheckedChanged += new EventHandler(this.radioButtonAutoInc_CheckedChanged);
            // 
            // radioButtonConst
            // 
            this.radioButtonConst.AutoSize = true;
            this.radioButtonConst.Checked = true;
            this.radioButtonConst.Location = new Point(14, 11);
            this.radioButtonConst.Name = "radioButtonConst";
            this.radioButtonConst.Size = new Size(78, 17);
            this.radioButtonConst.TabIndex = 16;
            this.radioButtonConst.TabStop = true;
            this.radioButtonConst.Text = "Константа";
            this.radioButtonConst.UseVisualStyleBackColor = true;
            this.radioButtonConst.CheckedChanged += new EventHandler(this.radioButtonConst_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Image = Resources.cancel;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(232, 218);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 23;
            this.button2.Text = "Отмена";
            this.button2.TextAlign = ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Image = Resources.apply;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(141, 218);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Ок";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // columnsComboBox
            // 
            this.columnsComboBox.FormattingEnabled = true;
            this.columnsComboBox.Location = new Point(8, 24);
            this.columnsComboBox.Name = "columnsComboBox";
            this.columnsComboBox.Size = new Size(150, 21);
            this.columnsComboBox.TabIndex = 21;
            this.columnsComboBox.KeyPress += new KeyPressEventHandler(this.columnsComboBox_KeyPress);
            // 
            // FormFill
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(481, 254);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.columnsComboBox);
            this.Name = "FormFill";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Заполнить";
            this.Shown += new EventHandler(this.FormFill_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numericEnd)).EndInit();
            ((ISupportInitialize)(this.numericStart)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
