/*
 * Lets the user build an ordered list of column names and save it to a text file. A typed name is
 * upper-cased and appended to listFields unless it is already there. The two arrow buttons move
 * the selected entry up or down. The save button writes the list in its current order to a file
 * picked in a save dialog. listFields is public, so other code can read or fill the list directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    public class FormExportFilter : Form
    {
        /// <summary>
        /// Single-column details view with MultiSelect off, so SelectedItems holds at most one
        /// item; the move handlers read only SelectedItems[0] and rely on this. HideSelection is
        /// off, so the moved entry stays highlighted.
        /// </summary>
        public ListView listFields;
        ColumnHeader columnHeader1;
        TextBox tbFieldName;
        Button buttonAdd;
        Label label1;
        GroupBox groupBox1;
        Button button1;
        SaveFileDialog saveFileDialog1;
        Button button6;
        Button button5;
        private IContainer components = null;

        public FormExportFilter()
        {
            InitializeComponent();
        }

        private void FormExportFilter_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
        }

        /// <summary>
        /// Names added here are upper-cased, so comparing them with the upper-cased input makes the
        /// duplicate check ignore case. With NAME in the list, typing name shows a message and adds
        /// nothing.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
           for (int j = 0; j <= listFields.Items.Count - 1; j++)
           {
              if (listFields.Items[j].Text == tbFieldName.Text.ToUpper())
              {
                 MessageBox.Show("Такое поле уже существует");
                 return;
              }
           }
           listFields.Items.Add(tbFieldName.Text.ToUpper());
        }

        /// <summary>
        /// Moves the selected entry one place up by removing it and reinserting it, then reselects
        /// it so repeated clicks keep moving the same name. Nothing happens with no selection or
        /// when the entry is already first. For example, selecting C in A,B,C gives A,C,B.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (listFields.SelectedItems.Count <= 0) return;
            if (listFields.SelectedItems[0].Index <= 0) return;

            string name = listFields.SelectedItems[0].Text;
            int index = listFields.SelectedItems[0].Index;
            listFields.Items.RemoveAt(index);
            listFields.Items.Insert(index-1, name);
            listFields.Items[index - 1].Selected = true;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (listFields.SelectedItems.Count <= 0) return;
            if (listFields.SelectedItems[0].Index >= listFields.Items.Count - 1) return;

            string name = listFields.SelectedItems[0].Text;
            int index = listFields.SelectedItems[0].Index;
            // The insert index is valid after removal. With 4 items and index = 2, removal leaves 3
            // items and the insert at 3 appends at the end.
            listFields.Items.RemoveAt(index);
            listFields.Items.Insert(index + 1, name);
            listFields.Items[index + 1].Selected = true;
        }

        /// <summary>
        /// Cancelling the dialog writes nothing. An empty list produces an empty file, and an
        /// existing file is replaced.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // имена колонок по одному в строке
                string[] names = new string[listFields.Items.Count];
                for (int i = 0; i < names.Length; i++) names[i] = listFields.Items[i].Text;
                File.WriteAllLines(saveFileDialog1.FileName, names);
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
            this.listFields = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.tbFieldName = new TextBox();
            this.buttonAdd = new Button();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.button6 = new Button();
            this.button5 = new Button();
            this.button1 = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listFields
            // 
            this.listFields.Activation = ItemActivation.OneClick;
            this.listFields.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listFields.FullRowSelect = true;
            this.listFields.HideSelection = false;
            this.listFields.Location = new Point(6, 19);
            this.listFields.MultiSelect = false;
            this.listFields.Name = "listFields";
            this.listFields.Size = new Size(132, 232);
            this.listFields.TabIndex = 12;
            this.listFields.UseCompatibleStateImageBehavior = false;
            this.listFields.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Имя колонки";
            this.columnHeader1.Width = 128;
            // 
            // tbFieldName
            // 
            this.tbFieldName.Location = new Point(190, 36);
            this.tbFieldName.Name = "tbFieldName";
            this.tbFieldName.Size = new Size(118, 20);
            this.tbFieldName.TabIndex = 13;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(190, 62);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(100, 27);
            this.buttonAdd.TabIndex = 14;
            this.buttonAdd.Text = "Добавить";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(187, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(121, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Имя колонки(столбца)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.listFields);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.tbFieldName);
            this.groupBox1.Location = new Point(12, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(439, 263);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтр";
            // 
            // button6
            // 
            this.button6.Image = Resources._1371712632_arrow_large_down;
            this.button6.Location = new Point(144, 59);
            this.button6.Name = "button6";
            this.button6.Size = new Size(26, 32);
            this.button6.TabIndex = 31;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Image = Resources._1371712602_arrow_large_up;
            this.button5.Location = new Point(144, 21);
            this.button5.Name = "button5";
            this.button5.Size = new Size(26, 32);
            this.button5.TabIndex = 30;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(18, 316);
            this.button1.Name = "button1";
            this.button1.Size = new Size(132, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // FormExportFilter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 353);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormExportFilter";
            this.Text = "Фильтры экспорта";
            this.Shown += new EventHandler(this.FormExportFilter_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
