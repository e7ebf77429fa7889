using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 9)
    public class FormConvertCodePage : Form
    {
        public ComboBox cbSelectCodePage = new ComboBox();
        public ComboBox cbActiveCodePage = new ComboBox();
        public ListView listFields = new ListView();
        public CheckBox cboxAllRecords = new CheckBox();
        public bool goConvert = false;
    }
}
