/*
 * Panel of nine per-circuit setting rows. One class serves all four circuits, and SetCircuitNo
 * chooses which row of the two-dimensional gstCircuit_Info table supplies the read commands and
 * choices. Unlike the basic panel, it does not override GetInitIndex.
 */
using System.Windows.Forms;
using ST_CIRCUIT_ITEM = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_CIRCUIT_ITEM;

namespace TelroZo.UserCtrl
{
    /// <summary>
    /// 回路設定パネル(9項目)
    /// </summary>
    public partial class UserCtrlA428SWJ2PW1R_Circuit : UserCtrlA428SWJ2PW1R_Rows
    {
        /// <summary>
        /// Stays 0 until SetCircuitNo is called. It must be a valid first index of gstCircuit_Info,
        /// because every lookup uses it.
        /// </summary>
        private int miCircuitNo = 0;

        public UserCtrlA428SWJ2PW1R_Circuit()
        {
            InitializeComponent();
            InitRows(new CheckBox[] { checkBox0, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8 },
                new Label[] { label0, label1, label2, label3, label4, label5, label6, label7, label8 },
                new ComboBox[] { comboBox0, comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8 },
                UserCtrlA428SWJ2PW1R_Circuit_Table.ITEMNAME);
        }

        /// <summary>回路番号(0～3)の設定：コマンドに回路番号が入る</summary>
        public void SetCircuitNo(int iCircuitNo)
        {
            // Nothing is cached, so the next command or item lookup already uses the new circuit
            // number.
            miCircuitNo = iCircuitNo;
        }

        protected override ushort GetReadCommand(int iItem)
        {
            return UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info[miCircuitNo, iItem].ushSetMonitorCommand;
        }
        protected override ST_CIRCUIT_ITEM[] GetItems(int iItem)
        {
            return UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info[miCircuitNo, iItem].items;
        }
        protected override ushort GetWriteMask()
        {
            return UserCtrlA428SWJ2PW1R_Circuit_Table.COMMAND_MASK;
        }
    }
}
