using System.Windows.Forms;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1RAnyWireSeries : Form
    {
        public object objForm;
        public void SetData(ushort ushSeries) { }
        public void MessageBoxShow(string strMessage, int iLevel, string methodName) { }
    }
}
