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
            listFields = new ListView { Location = new Point(12, 12), Size = new Size(328, 160), View = View.Details, CheckBoxes = true, FullRowSelect = true };
            listFields.Columns.Add("Поле", 200);
            listFields.Columns.Add("Тип", 100);
            comboFunction = new ComboBox { Location = new Point(12, 180), Size = new Size(328, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            comboFunction.Items.AddRange(new object[] { "Выровнять по правому краю", "В верхний регистр", "В нижний регистр", "Удалить пробелы по краям",
                "Удалить пробелы справа", "Удалить пробелы слева", "Перевернуть", "Каждое слово с заглавной", "Транслитерация" });
            comboFunction.SelectedIndex = 1;
            Button buttonOk = new Button { Text = "Ок", Image = Resources.apply, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(184, 210), Size = new Size(75, 23) };
            Button buttonCancel = new Button { Text = "Отмена", Image = Resources.cancel, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(265, 210), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            buttonOk.Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] { listFields, comboFunction, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(352, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Модификация данных";
            Shown += new EventHandler(FormModifyData_Shown);
        }
    }
}
