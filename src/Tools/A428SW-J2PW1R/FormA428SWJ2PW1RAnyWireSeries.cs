/*
 * Dialog for reading and changing an AnyWire series value. Both buttons hand the work to the
 * FormA428SWJ2PW1R held in objForm, which reports back through SetData and MessageBoxShow. Those
 * two methods move to the UI thread when a communication thread calls them.
 */
using System;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    /// <summary>
    /// AnyWireシリーズ確認・変更画面
    /// </summary>
    public partial class FormA428SWJ2PW1RAnyWireSeries : Form
    {
        /// <summary>FormA428SWJ2PW1Rのインスタンスオブジェクト</summary>
        public object objForm
        {
            get { return m_objForm; }
            set { m_objForm = value; }
        }
        /// <summary>
        /// Must be set to the owning FormA428SWJ2PW1R before either button is clicked, because both
        /// click handlers cast it to that type.
        /// </summary>
        private object m_objForm = null;

        public FormA428SWJ2PW1RAnyWireSeries()
        {
            InitializeComponent();
        }

        /// <summary>読み出したシリーズ値の表示(通信スレッドから)</summary>
        public void SetData(ushort ushSeries)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has updated the text.
                Invoke(new Action<ushort>(SetData), ushSeries);
                return;
            }
            // A value of 1 is shown as the series prefix followed by "1".
            textBoxSeries.Text = "シリーズ" + ushSeries.ToString();
        }

        /// <summary>MessageBox.Showのラッパー(通信スレッドからも呼ばれる)</summary>
        public void MessageBoxShow(string strMessage, int iLevel, string methodName)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, int, string>(MessageBoxShow), strMessage, iLevel, methodName);
                return;
            }
            MessageBox.Show(this, strMessage, (0 == iLevel ? "Information:" : "Error:") + methodName,
                MessageBoxButtons.OK, 0 == iLevel ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Clears the box first, so an old value is not left on screen if the new read fails.
            textBoxSeries.Text = "";
            ((FormA428SWJ2PW1R)objForm).ReadFormA428SWJ2PW1RAnyWireSeries();
        }

        /// <summary>
        /// Sends 1 when the series-1 radio button is checked and 0 otherwise.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            ((FormA428SWJ2PW1R)objForm).WriteFormA428SWJ2PW1RAnyWireSeries(radioButtonSeries1.Checked ? 1 : 0);
        }

    }
}
