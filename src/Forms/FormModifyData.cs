/*
 * Lets the user check CHAR fields and pick a text function to apply to them. The caller fills
 * listFields; when goModify is true it reads the CheckedItems and function.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Модификация данных: поля CHAR и функция для них
    /// </summary>
    public class FormModifyData : Form
    {
        /// <summary>
        /// The order must match the combo captions, because buttonOk_Click uses SelectedIndex
        /// directly as an index into this array.
        /// </summary>
        static readonly FunctionForModify[] functions = { FunctionForModify.RightAlign, FunctionForModify.Upper, FunctionForModify.Lower, FunctionForModify.Trim,
            FunctionForModify.TrimEnd, FunctionForModify.TrimStart, FunctionForModify.Reverse, FunctionForModify.ProperCase, FunctionForModify.Translit };
        public ListView listFields;
        public ComboBox comboFunction;
        public FunctionForModify function;
        public bool goModify = false;

        public FormModifyData()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The combo is a drop-down list preset to index 1, so a valid index is always selected
            // here.
            function = functions[comboFunction.SelectedIndex];
            goModify = true;
            Close();
        }

        private void FormModifyData_Shown(object sender, EventArgs e)
        {
            Icon = Resources._0553;
        }

        private void InitializeComponent()
        {
            listFields = FormFind.AddFieldList(this, 12, 160);
            comboFunction = new ComboBox { Location = new Point(12, 180), Size = new Size(328, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            comboFunction.Items.AddRange(new object[] { "Выровнять по правому краю", "В верхний регистр", "В нижний регистр", "Удалить пробелы по краям",
                "Удалить пробелы справа", "Удалить пробелы слева", "Перевернуть", "Каждое слово с заглавной", "Транслитерация" });
            comboFunction.SelectedIndex = 1;
            FormFind.AddButtons(this, "Ок", Resources.apply, 210).Click += new EventHandler(buttonOk_Click);
            Controls.Add(comboFunction);
            ClientSize = new Size(352, 245);
            Text = "Модификация данных";
            Shown += new EventHandler(FormModifyData_Shown);
        }
    }
}
