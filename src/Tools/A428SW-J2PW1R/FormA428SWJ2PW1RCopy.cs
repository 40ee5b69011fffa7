using System.Windows.Forms;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1RCopy : Form
    {
        public bool isButtonMsgEnable;
        public int iSrcCircuit = -1;
        public bool isDestCircuit1, isDestCircuit2, isDestCircuit3, isDestCircuit4;
    }
}
