using System;
using System.Windows.Forms;

namespace iDBFShow.Forms
{
    // TODO(issue 7)
    public class FormCreate : Form
    {
        public ListView listView1 = new ListView();
        public TypeDbf typeDBF = TypeDbf.DbaseIII;
        public bool goCreateDBF = false;
    }
}
