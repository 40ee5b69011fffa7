/*
 * Manages rows of checkbox, name label and option combobox whose options, initial choice, read
 * command and write mask come from virtual methods that a subclass overrides. InitRows binds the
 * control arrays and fills each combobox, and a ticked checkbox enables its row's combobox.
 * GetWriteReadCommand collects each row's tick state, the command of the selected option and the
 * read command. SetDataComboBox and CheckData map a response value back to an option by matching
 * ushSetMonitorResponse, running on the UI thread through OnUiThread.
 */
using System;
using System.Windows.Forms;
using ST_CIRCUIT_ITEM = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_CIRCUIT_ITEM;

namespace TelroZo.UserCtrl
{
    /// <summary>
    /// 設定項目の行(チェックボックス・名称・選択肢コンボボックス)を持つ基本/回路パネルの共通部分
    /// </summary>
    public class UserCtrlA428SWJ2PW1R_Rows : UserControl
    {
        /// <summary>
        /// These stay empty until InitRows runs, so every range check fails and the getters and
        /// setters return false before then.
        /// </summary>
        protected CheckBox[] mCheckBox = new CheckBox[0];
        protected Label[] mLabelName = new Label[0];
        protected ComboBox[] mComboBox = new ComboBox[0];

        /// <summary>項目の読み出しコマンド</summary>
        protected virtual ushort GetReadCommand(int iItem) { return 0; }
        /// <summary>項目の選択肢</summary>
        protected virtual ST_CIRCUIT_ITEM[] GetItems(int iItem) { return new ST_CIRCUIT_ITEM[0]; }
        /// <summary>項目の初期値の選択肢番号</summary>
        protected virtual int GetInitIndex(int iItem) { return 0; }
        /// <summary>書き込み応答のマスク</summary>
        protected virtual ushort GetWriteMask() { return 0; }

        /// <summary>行を登録して選択肢を並べる(コンストラクタから呼ぶ)</summary>
        protected void InitRows(CheckBox[] checkBox, Label[] label, ComboBox[] comboBox, string[] strName)
        {
            mCheckBox = checkBox;
            mLabelName = label;
            mComboBox = comboBox;
            // Loops use the combobox count, so label, checkBox and strName must each be at least
            // as long as comboBox.
            for (int i = 0; i < mComboBox.Length; i++)
            {
                mLabelName[i].Text = strName[i];
                // The row index stored in Tag lets the one shared handler find the combobox of the
                // box that changed.
                mCheckBox[i].Tag = i;
                mCheckBox[i].CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                mComboBox[i].Items.Clear();
                foreach (ST_CIRCUIT_ITEM stItem in GetItems(i))
                {
                    mComboBox[i].Items.Add(stItem.stItem.strItem);
                }
                // GetInitIndex must lie within the options just added, or the assignment throws.
                mComboBox[i].SelectedIndex = GetInitIndex(i);
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            int i = (int)((CheckBox)sender).Tag;
            // Ticking a box enables its combobox; a later SetEnableComboBox call can override
            // this.
            mComboBox[i].Enabled = mCheckBox[i].Checked;
        }

        /// <summary>通信スレッドから呼ばれてもUIスレッドで実行する</summary>
        protected T OnUiThread<T>(Func<T> func)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until func has run on the UI thread and returns its result as
                // object, hence the cast.
                return (T)Invoke(func);
            }
            return func();
        }

        public bool GetCheckBox(int iItem, out bool isChecked)
        {
            isChecked = false;
            if (0 > iItem || mCheckBox.Length <= iItem)
            {
                return false;
            }
            isChecked = mCheckBox[iItem].Checked;
            return true;
        }

        /// <summary>チェックボックスの設定(-1:全項目)</summary>
        public bool SetCheckBox(int iItem, bool isChecked)
        {
            if (-1 == iItem)
            {
                // With -1 the result is true even when no rows are registered.
                foreach (CheckBox checkBox in mCheckBox)
                {
                    checkBox.Checked = isChecked;
                }
                return true;
            }
            if (0 > iItem || mCheckBox.Length <= iItem)
            {
                return false;
            }
            mCheckBox[iItem].Checked = isChecked;
            return true;
        }

        public bool GetIndexComboBox(int iItem, out int iIndex)
        {
            iIndex = 0;
            if (0 > iItem || mComboBox.Length <= iItem)
            {
                return false;
            }
            iIndex = mComboBox[iItem].SelectedIndex;
            return true;
        }

        /// <summary>選択肢の設定(-1:初期値)</summary>
        public bool SetIndexComboBox(int iItem, int iIndex)
        {
            // -1 is replaced only for a valid row; for an invalid row it stays -1 and the range
            // check rejects it.
            if (-1 == iIndex && 0 <= iItem && mComboBox.Length > iItem)
            {
                iIndex = GetInitIndex(iItem);
            }
            if (!CheckIndexComboBox(iItem, iIndex))
            {
                return false;
            }
            mComboBox[iItem].SelectedIndex = iIndex;
            return true;
        }

        /// <summary>選択肢番号が項目の範囲内か</summary>
        public bool CheckIndexComboBox(int iItem, int iIndex)
        {
            // For example, with three options, index 3 gives false and index 2 gives true.
            return 0 <= iItem && mComboBox.Length > iItem && 0 <= iIndex && mComboBox[iItem].Items.Count > iIndex;
        }

        /// <summary>項目名と選択中の選択肢名</summary>
        public bool GetName(int iItem, out string strName, out string strComment)
        {
            strName = "";
            strComment = "";
            if (0 > iItem || mComboBox.Length <= iItem)
            {
                return false;
            }
            strName = mLabelName[iItem].Text;
            // The combobox text is the display string of the selected option.
            strComment = mComboBox[iItem].Text;
            return true;
        }

        /// <summary>コンボボックスの有効無効(-1:全項目)</summary>
        public bool SetEnableComboBox(int iItem, bool isEnable)
        {
            return OnUiThread(() =>
            {
                for (int i = 0; i < mComboBox.Length; i++)
                {
                    if (-1 == iItem || i == iItem)
                    {
                        mComboBox[i].Enabled = isEnable;
                    }
                }
                // An out-of-range item matches no row, so nothing changes and false is returned.
                return -1 == iItem || (0 <= iItem && mComboBox.Length > iItem);
            });
        }

        /// <summary>チェックボックスの有効無効(-1:全項目)</summary>
        public bool SetEnableCheckBox(int iItem, bool isEnable)
        {
            return OnUiThread(() =>
            {
                for (int i = 0; i < mCheckBox.Length; i++)
                {
                    if (-1 == iItem || i == iItem)
                    {
                        mCheckBox[i].Enabled = isEnable;
                    }
                }
                return -1 == iItem || (0 <= iItem && mCheckBox.Length > iItem);
            });
        }

        /// <summary>チェックONの項目の書き込み・読み出しコマンド</summary>
        public bool GetWriteReadCommand(out bool[] isEnable, out ushort[] ushWrite, out ushort ushWriteMask, out ushort[] ushRead)
        {
            // Every output array has one slot per row, so slot i of each describes the same row.
            int iCount = mComboBox.Length;
            isEnable = new bool[iCount];
            ushWrite = new ushort[iCount];
            ushRead = new ushort[iCount];
            ushWriteMask = GetWriteMask();
            for (int i = 0; i < iCount; i++)
            {
                isEnable[i] = mCheckBox[i].Checked;
                ushRead[i] = GetReadCommand(i);
                int iIndex = mComboBox[i].SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, and that row's write command then
                // stays 0.
                if (0 <= iIndex)
                {
                    // The combobox index maps straight into GetItems because InitRows added the
                    // options in the same order.
                    ushWrite[i] = GetItems(i)[iIndex].ushSetChangeCommand;
                }
            }
            return true;
        }

        /// <summary>応答値の選択肢番号(-1:選択肢にない)</summary>
        private int FindIndex(int iItem, ushort ushData)
        {
            if (0 > iItem || mComboBox.Length <= iItem)
            {
                return -1;
            }
            ST_CIRCUIT_ITEM[] items = GetItems(iItem);
            for (int i = 0; i < items.Length; i++)
            {
                // If two options share a response value, the first one wins.
                if (items[i].stItem.ushSetMonitorResponse == ushData)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>読み出した応答値を画面に反映(選択肢にない応答はfalse)</summary>
        public bool SetDataComboBox(int iItem, ushort ushData)
        {
            return OnUiThread(() =>
            {
                int iIndex = FindIndex(iItem, ushData);
                if (0 > iIndex)
                {
                    // An unknown response leaves the current selection unchanged.
                    return false;
                }
                mComboBox[iItem].SelectedIndex = iIndex;
                return true;
            });
        }

        /// <summary>読み出した応答値と画面の照合(0:一致,1:不一致,-1:選択肢にない)</summary>
        public int CheckData(int iItem, ushort ushData, out string strValue)
        {
            // The lambda assigns this captured local, and it is read only after Invoke returns,
            // which is synchronous.
            string strText = "";
            int iRet = OnUiThread(() =>
            {
                int iIndex = FindIndex(iItem, ushData);
                if (0 > iIndex)
                {
                    return -1;
                }
                strText = (string)mComboBox[iItem].Items[iIndex];
                // For example, a response that matches option 2 while option 0 is selected returns
                // 1, with strValue set to option 2's text.
                return (iIndex == mComboBox[iItem].SelectedIndex) ? 0 : 1;
            });
            // For -1 the lambda never assigns strText, so strValue stays empty.
            strValue = strText;
            return iRet;
        }
    }
}
