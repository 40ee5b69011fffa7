using System.Windows.Forms;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1RMonitor : Form
    {
        public object objForm;
        public bool isButtonMsgEnable;
        public int giInterval = 1000;
        public int iScalingVT, iScalingCT1, iScalingCT2, iScalingCT3, iScalingCT4;
        public float fScalingRate1, fScalingRate2, fScalingRate3, fScalingRate4;
        public void SetPhaseLine(bool isC1, bool isC2, bool isC3, bool isC4, int iPhase) { }
        public bool GetReadCommand(out bool[] isEnable, out ushort[] ushRead) { isEnable = new bool[0]; ushRead = new ushort[0]; return true; }
        public void SetDataText(int iIndex, ushort ushValue, bool isShow) { }
        public void SetDataText(int iIndex, uint ulValue, bool isShow) { }
        public void Stop() { }
        public bool GetMonitorState() { return false; }
        public void SetEnableControler(bool isEnable) { }
        public void MessageBoxShow(string strMessage, int iLevel, string methodName) { }
        public void ClosedMonitor() { }
    }
}
