/*
 * Shows every program setting from OptionsValue as labelled controls and writes them back only
 * when OK is pressed. The constructor builds the controls through InitializeComponent, then copies
 * each OptionsValue field into its control. SaveValues maps them back, turning checkboxes into
 * "yes"/"no" where OptionsValue keeps strings. The eleven colour buttons follow the order of
 * colorNames, and both the constructor and SaveValues must repeat that order. The caller reads
 * goSave after the form closes to learn whether the values were accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDBFShow.Properties;

namespace iDBFShow.Forms
{
    /// <summary>
    /// Настройки программы: значения OptionsValue; OK переносит их обратно в OptionsValue
    /// </summary>
    public class FormSettings : Form
    {
        /// <summary>
        /// Set only by the OK handler, after SaveValues has already run.
        /// </summary>
        public bool goSave = false;
        private TableLayoutPanel table;
        public CheckBox cbUseDefaultEncoding, cbUseProxy, cbUseProxyLogin, cbAlignNumbersRight, cbUseDefaultHeaderSize;
        public ComboBox cbDefaultEncoding, cbCodePageHeader, cbUpdate, cbColumnsWidthType, cbFontFamily;
        public TextBox tUpdatePath, tAddressProxy, tPortProxy, tProxyLogin, tProxyPass;
        public NumericUpDown nFontSize;
        /// <summary>
        /// Index i matches colorNames[i]: 0 to 8 are field types, 9 is deleted records and 10 is
        /// the active row.
        /// </summary>
        public Button[] colors;
        static readonly string[] colorNames = { "FLOAT", "NUMERIC", "DOUBLE", "INTEGER", "CHAR", "BOOL", "DATE", "DATETIME", "CURRENCY", "Удалённые записи", "Активная строка" };

        /// <summary>
        /// codePages fills both editable code-page lists; the stored names are then assigned as
        /// Text, so a name that is not in the list still shows.
        /// </summary>
        public FormSettings(object[] codePages)
        {
            // Creates every control; the fields read below are null before this call.
            InitializeComponent(codePages);
            cbUseDefaultEncoding.Checked = OptionsValue.optionsUseDefaultEncoding;
            cbDefaultEncoding.Text = OptionsValue.optionsDefaultEncodingName;
            cbCodePageHeader.Text = OptionsValue.codePageHeaderName;
            cbUpdate.Text = OptionsValue.update;
            tUpdatePath.Text = OptionsValue.updatePath;
            cbUseProxy.Checked = OptionsValue.useProxy == "yes";
            tAddressProxy.Text = OptionsValue.addressProxy;
            tPortProxy.Text = OptionsValue.portProxy;
            cbUseProxyLogin.Checked = OptionsValue.useProxyLogin == "yes";
            tProxyLogin.Text = OptionsValue.proxyLogin;
            tProxyPass.Text = OptionsValue.proxyPass;
            // Only the stored "auto" selects the second entry; any other string, empty included,
            // selects the first. SaveValues turns index 1 back into "auto" and index 0 into an
            // empty string.
            cbColumnsWidthType.SelectedIndex = OptionsValue.columnsWidthType == "auto" ? 1 : 0;
            cbFontFamily.Text = OptionsValue.fontFamily;
            // An empty stored size falls back to 8. Any stored size must lie within nFontSize's 6
            // to 36 range, because NumericUpDown refuses values outside it.
            nFontSize.Value = OptionsValue.fontSize == "" ? 8 : Convert.ToDecimal(OptionsValue.fontSize);
            cbAlignNumbersRight.Checked = OptionsValue.alignNumbersRight == "yes";
            cbUseDefaultHeaderSize.Checked = OptionsValue.useDefaultHeaderSize;
            Color[] values = { OptionsValue.colorFloat, OptionsValue.colorNumeric, OptionsValue.colorDouble, OptionsValue.colorInteger, OptionsValue.colorChar,
                OptionsValue.colorBool, OptionsValue.colorDate, OptionsValue.colorDateTime, OptionsValue.colorCurrency, OptionsValue.colorDeletedRecords, OptionsValue.colorActiveRow };
            for (int i = 0; i < colors.Length; i++) colors[i].BackColor = values[i];
        }

        /// <summary>
        /// Перенести значения формы в OptionsValue
        /// </summary>
        public void SaveValues()
        {
            OptionsValue.optionsUseDefaultEncoding = cbUseDefaultEncoding.Checked;
            OptionsValue.optionsDefaultEncodingName = cbDefaultEncoding.Text;
            OptionsValue.codePageHeaderName = cbCodePageHeader.Text;
            OptionsValue.update = cbUpdate.Text;
            OptionsValue.updatePath = tUpdatePath.Text;
            OptionsValue.useProxy = cbUseProxy.Checked ? "yes" : "no";
            OptionsValue.addressProxy = tAddressProxy.Text;
            OptionsValue.portProxy = tPortProxy.Text;
            OptionsValue.useProxyLogin = cbUseProxyLogin.Checked ? "yes" : "no";
            OptionsValue.proxyLogin = tProxyLogin.Text;
            OptionsValue.proxyPass = tProxyPass.Text;
            OptionsValue.columnsWidthType = cbColumnsWidthType.SelectedIndex == 1 ? "auto" : "";
            OptionsValue.fontFamily = cbFontFamily.Text;
            OptionsValue.fontSize = Convert.ToString(nFontSize.Value);
            OptionsValue.alignNumbersRight = cbAlignNumbersRight.Checked ? "yes" : "no";
            OptionsValue.useDefaultHeaderSize = cbUseDefaultHeaderSize.Checked;
            OptionsValue.colorFloat = colors[0].BackColor;
            OptionsValue.colorNumeric = colors[1].BackColor;
            OptionsValue.colorDouble = colors[2].BackColor;
            OptionsValue.colorInteger = colors[3].BackColor;
            OptionsValue.colorChar = colors[4].BackColor;
            OptionsValue.colorBool = colors[5].BackColor;
            OptionsValue.colorDate = colors[6].BackColor;
            OptionsValue.colorDateTime = colors[7].BackColor;
            OptionsValue.colorCurrency = colors[8].BackColor;
            OptionsValue.colorDeletedRecords = colors[9].BackColor;
            OptionsValue.colorActiveRow = colors[10].BackColor;
        }

        /// <summary>
        /// SaveValues runs before goSave is set, so a caller that sees goSave true finds
        /// OptionsValue already updated.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveValues();
            goSave = true;
            Close();
        }

        /// <summary>
        /// The dialog opens on the button's current colour; cancelling leaves the colour unchanged.
        /// </summary>
        private void color_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = ((Button)sender).BackColor;
            if (dialog.ShowDialog() == DialogResult.OK) ((Button)sender).BackColor = dialog.Color;
        }

        private void FormSettings_Shown(object sender, EventArgs e)
        {
            this.Icon = Resources._0553;
        }

        /// <summary>
        /// Each call adds a label and then the control. With two columns the panel fills row by
        /// row, so the label lands on the left and the control on the right, and call order sets
        /// row order. The control is returned so the caller can store it in a field in one
        /// statement.
        /// </summary>
        private T Add<T>(string label, T control) where T : Control
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Width = 260;
            table.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// With dropDownList true only the listed items can be chosen; with false the text stays
        /// editable, so values outside the list can be typed or assigned.
        /// </summary>
        private ComboBox List(object[] items, bool dropDownList)
        {
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(items);
            if (dropDownList) combo.DropDownStyle = ComboBoxStyle.DropDownList;
            return combo;
        }

        /// <summary>
        /// The table is added before the OK button. Docking is processed from the last added
        /// control, so the button takes the bottom strip first and the table fills the rest. Every
        /// colour button is wired here to the shared color_Click.
        /// </summary>
        private void InitializeComponent(object[] codePages)
        {
            this.table = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
            this.cbUseDefaultEncoding = Add("Кодировка по умолчанию", new CheckBox());
            this.cbDefaultEncoding = Add("Кодовая страница по умолчанию", List(codePages, false));
            this.cbCodePageHeader = Add("Кодовая страница заголовка", List(codePages, false));
            this.cbUseDefaultHeaderSize = Add("Стандартный размер заголовка", new CheckBox());
            this.cbUpdate = Add("Обновление", List(new object[] { "http" }, false));
            this.tUpdatePath = Add("Адрес обновления", new TextBox());
            this.cbUseProxy = Add("Прокси сервер", new CheckBox());
            this.tAddressProxy = Add("Адрес прокси", new TextBox());
            this.tPortProxy = Add("Порт прокси", new TextBox());
            this.cbUseProxyLogin = Add("Авторизация на прокси", new CheckBox());
            this.tProxyLogin = Add("Логин", new TextBox());
            this.tProxyPass = Add("Пароль", new TextBox { PasswordChar = '*' });
            this.cbColumnsWidthType = Add("Ширина колонок", List(new object[] { "По размеру поля", "По содержимому" }, true));
            this.cbFontFamily = Add("Шрифт", List(Array.ConvertAll(FontFamily.Families, f => (object)f.Name), false));
            this.nFontSize = Add("Размер шрифта", new NumericUpDown { Minimum = 6, Maximum = 36, DecimalPlaces = 2 });
            this.cbAlignNumbersRight = Add("Числа по правому краю", new CheckBox());
            this.colors = new Button[colorNames.Length];
            for (int i = 0; i < colorNames.Length; i++)
            {
                this.colors[i] = Add("Цвет: " + colorNames[i], new Button());
                this.colors[i].Click += new EventHandler(this.color_Click);
            }
            Button buttonOK = new Button { Text = "OK", Dock = DockStyle.Bottom };
            buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.ClientSize = new Size(480, 560);
            this.Controls.Add(this.table);
            this.Controls.Add(buttonOK);
            this.Text = "Настройки";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.FormSettings_Shown);
        }
    }
}
