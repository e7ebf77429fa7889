using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 7)
    public class FormModifyHeader : Form
    {
        public iDBFShow.Database.Header header;
        public bool goChange = false;
    }
}
