using System.Windows.Forms;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1RVefify : Form
    {
        public object objForm;
        public void SetBase(string strName) { }
        public void SetCircuit(string strName) { }
        public void SetResultDataBase(int iItem, string strValue, bool isMatch) { }
        public void SetResultDataCircuit(int iCircuit, int iItem, string strValue, bool isMatch) { }
        public void ClearResult() { }
        public void MessageBoxShow(string strMessage, int iLevel, string methodName) { }
    }
}
