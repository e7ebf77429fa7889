using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 6)
    public class FormSort : Form
    {
        public ListView listFields = new ListView();
        public ListView listFieldsSort = new ListView();
        public bool goSort = false;
    }
}
