using System.Windows.Forms;

namespace TelroZo.Forms
{
    public partial class FormInputBox : Form
    {
        public string mstrIPaddr, mstrUser, mstrPass;
    }
}
