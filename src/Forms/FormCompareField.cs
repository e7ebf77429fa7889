using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 10)
    public class FormCompareField : Form
    {
        public string fileName = "";
        public ListView listFields = new ListView();
        public ListBox compareList = new ListBox();
        public Label labelFileName = new Label();
        public ComboBox cbCountField = new ComboBox();
        public ComboBox cbValueField = new ComboBox();
        public bool goTableCompare = false;
    }
}
