/*
 * Monitor window for line frequency and, per circuit, voltage, current, power and energy. The
 * owning form, reached through objForm, starts and stops polling, takes its read list from
 * GetReadCommand and passes raw values to SetDataText. SetDataText scales them with the VT, CT and
 * rate fields and writes them into a 4×4 label grid built by the constructor. misMonitor records
 * whether monitoring is running, and SetPhaseLine decides which circuits are read and shown as
 * enabled.
 */
using System;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    /// <summary>
    /// モニタ画面：計測値の周期読み出しと表示
    /// </summary>
    /// 読み出しコマンド(ターミナル側もこの符号化に従う)
    ///   周波数 : CMD_FREQUENCY (1ワード、応答 = 0.1Hz単位)
    ///   回路c(0～3)の計測値 : 0x3200 | c << 6 | 種類(KIND_*) << 2 | 0:HH,1:HM,2:HL (各応答の下位バイトで24bit値)
    ///   電圧[V] = 値 / iScalingVT, 電流[A] = 値 / FULLSCALE * iScalingCT / 1000,
    ///   電力[W] = 値 * 比率, 電力量[kWh] = 値 * 比率 / 1000
    public partial class FormA428SWJ2PW1RMonitor : Form
    {
        public const ushort CMD_FREQUENCY = 0x32F0;
        public const ushort CMD_MEASURE = 0x3200;
        public const int KIND_VOLTAGE = 0;
        public const int KIND_CURRENT = 1;
        public const int KIND_POWER = 2;
        public const int KIND_ENERGY = 3;
        /// <summary>
        /// The largest 24-bit value with its top bit clear; current is value / FULLSCALE × CT /
        /// 1000.
        /// </summary>
        public const int FULLSCALE = 0x7FFFFF;
        /// <summary>
        /// The initial giInterval must appear in this list so that the constructor can select it.
        /// </summary>
        private static readonly int[] INTERVAL = new int[] { 500, 1000, 2000, 5000 };
        private static readonly string[] KINDNAME = new string[] { "電圧[V]", "電流[A]", "電力[W]", "電力量[kWh]" };

        /// <summary>FormA428SWJ2PW1Rのインスタンスオブジェクト</summary>
        public object objForm
        {
            get { return m_objForm; }
            set { m_objForm = value; }
        }
        private object m_objForm = null;

        public bool isButtonMsgEnable = true;
        /// <summary>読み出し間隔[ms]</summary>
        public int giInterval = 1000;
        /// <summary>
        /// Divisor for voltage; iScalingCT1–4 scale current per circuit, and fScalingRate1–4
        /// multiply power and energy per circuit.
        /// </summary>
        public int iScalingVT = 1;
        public int iScalingCT1 = 1, iScalingCT2 = 1, iScalingCT3 = 1, iScalingCT4 = 1;
        public float fScalingRate1 = 1, fScalingRate2 = 1, fScalingRate3 = 1, fScalingRate4 = 1;

        private bool misMonitor = false;
        /// <summary>
        /// Which circuits are read and have enabled labels; all are on until SetPhaseLine runs.
        /// </summary>
        private bool[] misCircuit = new bool[] { true, true, true, true };
        /// <summary>
        /// Indexed [circuit, kind], with kind following the KIND_* values.
        /// </summary>
        private Label[,] mLabelValue = new Label[4, 4];

        public FormA428SWJ2PW1RMonitor()
        {
            InitializeComponent();
            int c, k;
            // Kind headers go in row 0, columns 1–4; circuit names go in column 0; the value for
            // circuit c and kind k goes in cell (k+1, c+1).
            for (k = 0; k < 4; k++)
            {
                Label label = new Label();
                label.Text = KINDNAME[k];
                label.AutoSize = true;
                tableLayoutPanel1.Controls.Add(label, k + 1, 0);
            }
            for (c = 0; c < 4; c++)
            {
                Label label = new Label();
                label.Text = "回路" + (c + 1).ToString();
                label.AutoSize = true;
                tableLayoutPanel1.Controls.Add(label, 0, c + 1);
                for (k = 0; k < 4; k++)
                {
                    mLabelValue[c, k] = new Label();
                    mLabelValue[c, k].Text = "-";
                    mLabelValue[c, k].AutoSize = true;
                    tableLayoutPanel1.Controls.Add(mLabelValue[c, k], k + 1, c + 1);
                }
            }
            foreach (int iInterval in INTERVAL)
            {
                comboBoxInterval.Items.Add(iInterval.ToString() + "ms");
            }
            // With the default 1000, this selects index 1.
            comboBoxInterval.SelectedIndex = Array.IndexOf(INTERVAL, giInterval);
        }

        /// <summary>相線で使う回路の設定(使わない回路は表示しない)</summary>
        public void SetPhaseLine(bool isCircuit1, bool isCircuit2, bool isCircuit3, bool isCircuit4, int iPhaseLine)
        {
            // Unused circuits get disabled labels, and every label is reset to "-" so old readings
            // are not shown.
            misCircuit = new bool[] { isCircuit1, isCircuit2, isCircuit3, isCircuit4 };
            for (int c = 0; c < 4; c++)
            {
                for (int k = 0; k < 4; k++)
                {
                    mLabelValue[c, k].Enabled = misCircuit[c];
                    mLabelValue[c, k].Text = "-";
                }
            }
        }

        /// <summary>読み出しコマンド(3ワードで1つの値。次の要素が無効なら1ワードの値)</summary>
        public bool GetReadCommand(out bool[] isEnable, out ushort[] ushRead)
        {
            // 17 groups of three elements. Group 0 is frequency; only its first element is
            // enabled, which makes it a one-word read. Groups 1–16 hold circuit c, kind k at group
            // 1+c*4+k. For example, c=2, k=1, p=0 gives element 30 with command 0x3284.
            isEnable = new bool[3 * 17];
            ushRead = new ushort[3 * 17];
            isEnable[0] = true;
            ushRead[0] = CMD_FREQUENCY;
            for (int c = 0; c < 4; c++)
            {
                for (int k = 0; k < 4; k++)
                {
                    for (int p = 0; p < 3; p++)
                    {
                        int i = 3 * (1 + c * 4 + k) + p;
                        isEnable[i] = misCircuit[c];
                        ushRead[i] = (ushort)(CMD_MEASURE | (c << 6) | (k << 2) | p);
                    }
                }
            }
            // Always returns true.
            return true;
        }

        /// <summary>1ワードの値(通信スレッドから)</summary>
        public void SetDataText(int iIndex, ushort ushValue, bool isShow)
        {
            // Widens the value to uint and reuses the 24-bit path.
            SetDataText(iIndex, (uint)ushValue, isShow);
        }

        /// <summary>値の表示(通信スレッドから)</summary>
        public void SetDataText(int iIndex, uint ulValue, bool isShow)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the caller does not wait
                // for the label to change.
                BeginInvoke(new Action<int, uint, bool>(SetDataText), iIndex, ulValue, isShow);
                return;
            }
            // The check happens after the switch to the UI thread, so a hidden value is still
            // marshalled but then ignored.
            if (!isShow)
            {
                return;
            }
            // Frequency arrives in 0.1 Hz units, so 500 is shown as "50.0Hz".
            if (0 == iIndex)
            {
                labelFrequency.Text = (ulValue / 10.0).ToString("0.0") + "Hz";
                return;
            }
            // An index n of 1 or more maps to c=(n-1)/4 and k=(n-1)%4; for example, 10 gives
            // circuit 3, current. Indices above 16 give c≥4 and are ignored.
            int c = (iIndex - 1) / 4;
            int k = (iIndex - 1) % 4;
            if (4 <= c)
            {
                return;
            }
            int[] iScalingCT = new int[] { iScalingCT1, iScalingCT2, iScalingCT3, iScalingCT4 };
            float[] fRate = new float[] { fScalingRate1, fScalingRate2, fScalingRate3, fScalingRate4 };
            switch (k)
            {
                case KIND_VOLTAGE:
                    mLabelValue[c, k].Text = ((double)ulValue / iScalingVT).ToString("0.0");
                    break;
                case KIND_CURRENT:
                    // With a raw value of 0x7FFFFF and CT 100, this shows "0.10".
                    mLabelValue[c, k].Text = ((double)ulValue / FULLSCALE * iScalingCT[c] / 1000).ToString("0.00");
                    break;
                case KIND_POWER:
                    mLabelValue[c, k].Text = (ulValue * fRate[c]).ToString("0");
                    break;
                // k is 0–3 here, so this branch handles KIND_ENERGY: value × rate / 1000 with
                // three decimals.
                default:
                    mLabelValue[c, k].Text = (ulValue * fRate[c] / 1000).ToString("0.000");
                    break;
            }
        }

        /// <summary>モニタ中か</summary>
        public bool GetMonitorState()
        {
            return misMonitor;
        }

        /// <summary>モニタ終了時の画面状態に戻す</summary>
        public void Stop()
        {
            // Only resets the monitor flag and the controls; it tells the owner nothing, and it
            // does not marshal, so it must run on the UI thread.
            misMonitor = false;
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            comboBoxInterval.Enabled = true;
        }

        /// <summary>通信中の操作可否(モニタ中は停止のみ)</summary>
        public void SetEnableControler(bool isEnable)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(SetEnableControler), isEnable);
                return;
            }
            buttonStart.Enabled = isEnable;
            comboBoxInterval.Enabled = isEnable;
            // The Stop button follows misMonitor rather than isEnable, so it stays usable during
            // monitoring while Start and the interval box are disabled.
            buttonStop.Enabled = misMonitor;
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

        /// <summary>親画面が閉じられるとき</summary>
        public void ClosedMonitor()
        {
            // Clearing the owner first makes FormClosed skip its callbacks into an owner that is
            // already closing.
            m_objForm = null;
            Close();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (isButtonMsgEnable)
            {
                if (DialogResult.Cancel == MessageBox.Show("モニタを開始します。(通信あり)", "実行確認[モニタ開始]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }
            // The chosen interval and misMonitor are set before the owner is asked to start.
            giInterval = INTERVAL[comboBoxInterval.SelectedIndex];
            misMonitor = true;
            ((FormA428SWJ2PW1R)objForm).StartFormA428SWJ2PW1RMonitor();
        }

        /// <summary>
        /// misMonitor is not cleared here; only Stop clears it.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (isButtonMsgEnable)
            {
                if (DialogResult.Cancel == MessageBox.Show("モニタを停止します。", "実行確認[モニタ停止]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }
            ((FormA428SWJ2PW1R)objForm).StopFormA428SWJ2PW1RMonitor();
        }

        private void FormA428SWJ2PW1RMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When the user closes the window during monitoring, the owner is first asked to stop,
            // then told that the window is gone.
            if (null != objForm)
            {
                if (misMonitor)
                {
                    ((FormA428SWJ2PW1R)objForm).StopFormA428SWJ2PW1RMonitor();
                }
                ((FormA428SWJ2PW1R)objForm).NotifyFormA428SWJ2PW1RMonitor();
            }
        }
    }
}
