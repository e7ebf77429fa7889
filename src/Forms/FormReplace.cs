using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 5)
    public class FormReplace : Form
    {
        public ListView listFields = new ListView();
        public ListView.CheckedListViewItemCollection checkedColumns;
        public string findValue = "";
        public string replaceValue = "";
        public CheckBox useLike = new CheckBox();
        public CheckBox cbUseStrict = new CheckBox();
        public CheckBox DontUseRegister = new CheckBox();
        public bool goReplace = false;
    }
}
