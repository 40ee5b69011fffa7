/*
 * Reset panel with three check boxes. GetWriteCommand turns them into parallel enable and command
 * lists for the owner to send; the reset button only raises ClickResetButton.
 */
using System;
using System.Windows.Forms;

namespace TelroZo.UserCtrl
{
    /// <summary>
    /// リセットパネル(最大値・最小値・積算値)
    /// </summary>
    /// リセットコマンド(ターミナル側もこの表に従う) : 最大値 0x43A1, 最小値 0x43A2, 積算値 0x43A4
    ///     応答 = コマンド & COMMAND_MASK
    public partial class UserCtrlA428SWJ2PW1R_Reset : UserControl
    {
        public const ushort COMMAND_MASK = 0x0FFF;
        /// <summary>
        /// The order matches mCheckBox: maximum, minimum, energy.
        /// </summary>
        public static readonly ushort[] RESETCMD = new ushort[] { 0x43A1, 0x43A2, 0x43A4 };

        /// <summary>リセットボタンが押されたとき</summary>
        public event ClickResetButtonEventHandler ClickResetButton;

        private CheckBox[] mCheckBox;

        public UserCtrlA428SWJ2PW1R_Reset()
        {
            InitializeComponent();
            mCheckBox = new CheckBox[] { checkBoxMax, checkBoxMin, checkBoxEnergy };
        }

        /// <summary>チェックONの選択肢のリセットコマンド</summary>
        public bool GetWriteCommand(out bool[] isEnable, out ushort[] ushWrite, out ushort ushWriteMask)
        {
            // The arrays are sized from RESETCMD, so mCheckBox needs at least that many entries.
            // With only energy checked, isEnable is {false, false, true}, and the expected reply
            // to 0x43A4 is 0x03A4.
            isEnable = new bool[RESETCMD.Length];
            ushWrite = new ushort[RESETCMD.Length];
            ushWriteMask = COMMAND_MASK;
            for (int i = 0; i < RESETCMD.Length; i++)
            {
                isEnable[i] = mCheckBox[i].Checked;
                ushWrite[i] = RESETCMD[i];
            }
            // Always returns true.
            return true;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing.
            if (null != ClickResetButton)
            {
                ClickResetButton(this, e);
            }
        }
    }
}
