/*
 * Result list that compares the terminal's settings with the on-screen settings. The owner adds
 * rows with SetBase and then SetCircuit; afterwards SetResultDataBase and SetResultDataCircuit
 * mark cells ○ or ×, possibly from a communication thread. Base rows use column 1 and show "-"
 * under the circuits; circuit rows do the reverse. ClearResult empties the result cells before the
 * next comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    /// <summary>
    /// 照合画面：ターミナルの設定値と画面の設定値の照合結果を項目ごとに表示する
    /// </summary>
    public partial class FormA428SWJ2PW1RVefify : Form
    {
        public const string MARK_MATCH = "○ ";
        public const string MARK_MISMATCH = "× ";
        private static readonly Color COLOR_MISMATCH = Color.Red;

        /// <summary>
        /// All row and cell text goes through this wrapper; only the cell colour in SetResult uses
        /// the ListView directly.
        /// </summary>
        private nsListViewClass.LISTVIEWCLASS m_lvResult = null;
        /// <summary>
        /// Circuit rows start after the base rows, so their row offsets assume every SetBase call
        /// comes before the first SetCircuit call.
        /// </summary>
        private int miBaseCount = 0;
        private int miCircuitCount = 0;

        /// <summary>FormA428SWJ2PW1Rのインスタンスオブジェクト</summary>
        public object objForm
        {
            get { return m_objForm; }
            set { m_objForm = value; }
        }
        private object m_objForm = null;

        public FormA428SWJ2PW1RVefify()
        {
            InitializeComponent();
            m_lvResult = new nsListViewClass.LISTVIEWCLASS(doubleBufferdListView1);
            m_lvResult.Init(false, false, true, new nsListViewClass._LVHEADINFO[]
            {
                new nsListViewClass._LVHEADINFO("要素名称", 170, HorizontalAlignment.Left),
                new nsListViewClass._LVHEADINFO("基本設定", 100, HorizontalAlignment.Left),
                new nsListViewClass._LVHEADINFO("回路1", 100, HorizontalAlignment.Left),
                new nsListViewClass._LVHEADINFO("回路2", 100, HorizontalAlignment.Left),
                new nsListViewClass._LVHEADINFO("回路3", 100, HorizontalAlignment.Left),
                new nsListViewClass._LVHEADINFO("回路4", 100, HorizontalAlignment.Left)
            });
        }

        /// <summary>基本設定の項目行を追加(項目順に呼ぶ)</summary>
        public void SetBase(string strName)
        {
            // "-" marks columns that do not apply to the row; ClearResult leaves those cells
            // alone.
            m_lvResult.AddItem(new string[] { strName, "", "-", "-", "-", "-" }, miBaseCount, -1, "");
            miBaseCount++;
        }

        /// <summary>回路設定の項目行を追加(基本設定の後に項目順に呼ぶ)</summary>
        public void SetCircuit(string strName)
        {
            m_lvResult.AddItem(new string[] { strName, "-", "", "", "", "" }, miBaseCount + miCircuitCount, -1, "");
            miCircuitCount++;
        }

        /// <summary>基本設定の照合結果(通信スレッドから)</summary>
        public void SetResultDataBase(int iItem, string strValue, bool isMatch)
        {
            SetResult(iItem, 1, strValue, isMatch);
        }

        /// <summary>回路設定の照合結果(通信スレッドから)</summary>
        public void SetResultDataCircuit(int iCircuit, int iItem, string strValue, bool isMatch)
        {
            // With 14 base rows, circuit 1 (iCircuit 0), item 2 lands on row 16, column 2.
            SetResult(miBaseCount + iItem, 2 + iCircuit, strValue, isMatch);
        }

        private void SetResult(int iRow, int iColumn, string strValue, bool isMatch)
        {
            if (InvokeRequired)
            {
                // Invoke makes the communication thread wait until the cell has been updated.
                Invoke(new Action<int, int, string, bool>(SetResult), iRow, iColumn, strValue, isMatch);
                return;
            }
            m_lvResult.SetSubItem((isMatch ? MARK_MATCH : MARK_MISMATCH) + strValue, iRow, iColumn);
            // A mismatch turns the cell red; a match restores the list's normal text colour.
            doubleBufferdListView1.Items[iRow].SubItems[iColumn].ForeColor = isMatch ? doubleBufferdListView1.ForeColor : COLOR_MISMATCH;
        }

        /// <summary>結果の値を消す(次の照合の前)</summary>
        public void ClearResult()
        {
            // Column 0 (the item name) and cells holding "-" are kept. Only the text is cleared,
            // so a red colour stays until SetResult writes that cell again.
            for (int iRow = 0; iRow < m_lvResult.GetItemCount(); iRow++)
            {
                for (int iColumn = 1; iColumn < 6; iColumn++)
                {
                    if ("-" != m_lvResult.GetSubItem(iRow, iColumn))
                    {
                        m_lvResult.SetSubItem("", iRow, iColumn);
                    }
                }
            }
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

        private void FormA428SWJ2PW1RVefify_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the owner that this window has closed.
            if (null != objForm)
            {
                ((FormA428SWJ2PW1R)objForm).NotifyFormA428SWJ2PW1RVefify();
            }
        }
    }
}
