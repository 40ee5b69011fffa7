/*
 * Panel of the fourteen basic setting rows, built on the shared row base class. It passes in its
 * controls and item names and answers the per-item overrides from UserCtrlA428SWJ2PW1R_Base_Table.
 * It also decides which circuits a phase-line choice allows, and raises ChangedPhaseLine whenever
 * comboBox0 changes so that listeners can enable or disable circuits.
 */
using System;
using System.Windows.Forms;
using ST_CIRCUIT_ITEM = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_CIRCUIT_ITEM;

namespace TelroZo.UserCtrl
{
    /// <summary>
    /// 基本設定パネル(14項目)
    /// </summary>
    public partial class UserCtrlA428SWJ2PW1R_Base : UserCtrlA428SWJ2PW1R_Rows
    {
        /// <summary>相線の選択が変わったとき</summary>
        public event ChangePhaseLineEventHandler ChangedPhaseLine;

        public UserCtrlA428SWJ2PW1R_Base()
        {
            InitializeComponent();
            // All three arrays list the same 14 rows in the same order, so index i names one row
            // throughout.
            InitRows(new CheckBox[] { checkBox0, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6,
                    checkBox7, checkBox8, checkBox9, checkBox10, checkBox11, checkBox12, checkBox13 },
                new Label[] { label0, label1, label2, label3, label4, label5, label6,
                    label7, label8, label9, label10, label11, label12, label13 },
                new ComboBox[] { comboBox0, comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6,
                    comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox12, comboBox13 },
                UserCtrlA428SWJ2PW1R_Base_Table.ITEMNAME);
            // comboBox0's selected index is treated as the phase-line value.
            comboBox0.SelectedIndexChanged += new EventHandler(comboBox0_SelectedIndexChanged);
        }

        protected override ushort GetReadCommand(int iItem)
        {
            // The basic table is indexed by item number only, unlike the per-circuit table.
            return UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info[iItem].ushSetMonitorCommand;
        }
        protected override ST_CIRCUIT_ITEM[] GetItems(int iItem)
        {
            return UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info[iItem].items;
        }
        protected override int GetInitIndex(int iItem)
        {
            return UserCtrlA428SWJ2PW1R_Base_Table.GetInitIndex(iItem);
        }
        protected override ushort GetWriteMask()
        {
            return UserCtrlA428SWJ2PW1R_Base_Table.COMMAND_MASK;
        }

        /// <summary>相線で使用できる回路(単相2線は回路1～4、単相3線・三相3線は2CTで回路1,3)</summary>
        public static bool IsEnabledCircuit(int iPhaseLine, int iCircuit)
        {
            return 0 == iPhaseLine || 0 == (iCircuit % 2);
        }

        /// <summary>相線に対するパルス出力1,2の整合性(使用できない回路を出力元にできない)</summary>
        public bool CheckPhaseLinePulseOut(int iPhaseLine, int iPulseOut1, int iPulseOut2)
        {
            return CheckIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PHASELINE, iPhaseLine) &&
                CheckIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PULSEOUT1, iPulseOut1) &&
                CheckIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PULSEOUT2, iPulseOut2) &&
                IsEnabledCircuit(iPhaseLine, iPulseOut1) && IsEnabledCircuit(iPhaseLine, iPulseOut2);
        }

        private void comboBox0_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserCtrlA428SWJ2PW1R_Base_PhaseLineEventArgs args = new UserCtrlA428SWJ2PW1R_Base_PhaseLineEventArgs();
            args.iIndex = comboBox0.SelectedIndex;
            // Circuits are numbered 0–3 here, matching IsEnabledCircuit.
            args.isEnabledCircuit1 = IsEnabledCircuit(args.iIndex, 0);
            args.isEnabledCircuit2 = IsEnabledCircuit(args.iIndex, 1);
            args.isEnabledCircuit3 = IsEnabledCircuit(args.iIndex, 2);
            args.isEnabledCircuit4 = IsEnabledCircuit(args.iIndex, 3);
            // With no subscribers the event is simply not raised.
            if (null != ChangedPhaseLine)
            {
                ChangedPhaseLine(this, args);
            }
        }
    }
}
