/*
 * Modal dialog for choosing one source circuit and any set of destination circuits. After OK, the
 * caller reads iSrcCircuit and isDestCircuit1–4; after Cancel, iSrcCircuit is -1.
 */
using System;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    /// <summary>
    /// 回路間コピー画面：コピー元の回路とコピー先の回路を選ぶ(モーダル)
    /// </summary>
    public partial class FormA428SWJ2PW1RCopy : Form
    {
        /// <summary>OK前に確認メッセージを出すか</summary>
        public bool isButtonMsgEnable = true;
        /// <summary>コピー元回路(0～3、キャンセル時は-1)</summary>
        public int iSrcCircuit = -1;
        /// <summary>
        /// These flags are copied from the check boxes only on OK, so on Cancel they keep their
        /// previous values.
        /// </summary>
        public bool isDestCircuit1 = false;
        public bool isDestCircuit2 = false;
        public bool isDestCircuit3 = false;
        public bool isDestCircuit4 = false;

        public FormA428SWJ2PW1RCopy()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            RadioButton[] radioSrc = new RadioButton[] { radioButtonSrc1, radioButtonSrc2, radioButtonSrc3, radioButtonSrc4 };
            if (isButtonMsgEnable)
            {
                // If the confirmation is cancelled, the dialog stays open and no field changes.
                if (DialogResult.Cancel == MessageBox.Show(this, "選択した回路の設定値をコピーします。(通信なし)", "実行確認[回路間コピー]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }
            // Index (0–3) of the first checked source radio button, or -1 if none is checked.
            iSrcCircuit = Array.FindIndex(radioSrc, radio => radio.Checked);
            isDestCircuit1 = checkBoxDest1.Checked;
            isDestCircuit2 = checkBoxDest2.Checked;
            isDestCircuit3 = checkBoxDest3.Checked;
            isDestCircuit4 = checkBoxDest4.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            iSrcCircuit = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
