using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 11)
    public class FormRequest : Form
    {
        public string version = "";
    }
}
