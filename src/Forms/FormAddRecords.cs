using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 4)
    public class FormAddRecords : Form
    {
        public int value = 0;
        public bool goGo = false;
    }
}
