/*
 * Runs the settings form for a four-circuit power measurement terminal. It keeps nine panels whose
 * layout, check states and indexes are stored in the appinfo XML file, and it can write them to or
 * read them from Shift-JIS CSV. Each communication button checks the input, builds per-panel
 * command tables through GetWriteReadCommand, and starts either the Modbus TCP worker or the USB
 * worker, chosen by the Ethernet radio button. Worker events reach CommThread_Event, which uses
 * miStatus and miReadWrite to chain the requests: the model and firmware read comes first for
 * operations 0 to 4, then base, each enabled circuit, reset or monitor. UI updates are marshalled
 * with Invoke, and an adjust mode lets the user drag and resize panels.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using TelroZo.comms;
using TelroZo.UserCtrl;
using TelroZo.UserDraw;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1R : Form
    {
        /// <summary>
        /// Header background colors, indexed like mPanel and mLabel: 0 base, 1 to 4 circuits, 5
        /// reset, 6 connection, 7 read/write and 8 firmware version. Load assigns LABELCOLOR[i] to
        /// mLabel[i] for all nine entries, so the order must stay aligned with the mPanel array
        /// built in the constructor.
        /// </summary>
        private static readonly Color[] LABELCOLOR = new Color[9]
        {
            Color.Cyan,Color.Magenta,Color.Orange,
            Color.Yellow,Color.Lime,Color.SkyBlue,
            Color.LightGreen,Color.Gold,Color.WhiteSmoke
        };

        /// <summary>
        /// Header texts in the same index order. The base and circuit entries get a [+], [-] or
        /// [pos,size] suffix appended at runtime, so these strings must not carry a suffix
        /// themselves. LoadCSVFile and tabControl1_DrawItem compare against their own literal
        /// texts, so renaming an entry here does not change those comparisons.
        /// </summary>
        private static readonly string[] PANELNAME = new string[9] {
            "基本設定","回路1設定","回路2設定",
            "回路3設定","回路4設定","リセット",
            "接続設定","読出/書込","ファームウェアバージョン\n(Read値)" };

        /// <summary>
        /// Appinfo element names for each panel's top position, indexed 0 to 7 like mPanel. Panel 8
        /// (firmware version) has no entry and is never stored: in the free layout its position
        /// follows panel 7 through the panel31 handlers, and in the tab layout SetWindowType places
        /// it.
        /// </summary>
        private static readonly string[] TOP = new string[] {
            "BASE_TOP","CIRCUIT1_TOP","CIRCUIT2_TOP",
            "CIRCUIT3_TOP","CIRCUIT4_TOP","RESET_TOP",
            "CONNECT_TOP","READWRITE_TOP"};
        /// <summary>
        /// Element names for the left positions, with the same eight-panel indexing as TOP. Load,
        /// DefaultSizePos and FormClosed all loop over indexes 0 to 7 of this array.
        /// </summary>
        private static readonly string[] LEFT = new string[] {
            "BASE_LEFT","CIRCUIT1_LEFT","CIRCUIT2_LEFT",
            "CIRCUIT3_LEFT","CIRCUIT4_LEFT","RESET_LEFT",
            "CONNECT_LEFT","READWRITE_LEFT"};
        /// <summary>
        /// Element names for panel widths. Entries 5 and 6 are empty because the reset and
        /// connection panels are never resized. Every loop that reads or writes these keys skips i
        /// == 5 and i == 6 before it uses them.
        /// </summary>
        private static readonly string[] WIDTH = new string[] {
            "BASE_WIDTH","CIRCUIT1_WIDTH","CIRCUIT2_WIDTH",
            "CIRCUIT3_WIDTH","CIRCUIT4_WIDTH","","","READWRITE_WIDTH"};
        /// <summary>
        /// Height keys, with the same empty slots and the same skip rule as WIDTH.
        /// </summary>
        private static readonly string[] HEIGHT = new string[] {
             "BASE_HEIGHT","CIRCUIT1_HEIGHT","CIRCUIT2_HEIGHT",
            "CIRCUIT3_HEIGHT","CIRCUIT4_HEIGHT","","","READWRITE_HEIGHT"};

        /// <summary>
        /// Key prefixes for the base panel's check-and-index records; the item number 0 to 13 is
        /// appended. Prefix 0 is only read, by LoadCheckIndex(3), to show the defaults. Prefix 1
        /// holds the user's state: SaveCheckIndex writes it and LoadCheckIndex(-1) reads it.
        /// Example: base item 5 of the stored state uses CHK_INDEX_BASEPATTERN[1] + "5".
        /// </summary>
        private static readonly string[] CHK_INDEX_BASEPATTERN = new string[2]{"BASED_ITEM","BASEZ_ITEM"};

        /// <summary>
        /// The same two prefixes per circuit, indexed [circuit 0..3, pattern], with the item number
        /// 0 to 8 appended. For example, the stored state of circuit 3 item 8 uses
        /// CHK_INDEX_CIRCUITPATTERN[2,1] + "8".
        /// </summary>
        private static readonly string[,] CHK_INDEX_CIRCUITPATTERN = new string[4,2]{
            {"CIRCUIT1D_ITEM","CIRCUIT1Z_ITEM"},{"CIRCUIT2D_ITEM","CIRCUIT2Z_ITEM"},
            {"CIRCUIT3D_ITEM","CIRCUIT3Z_ITEM"},{"CIRCUIT4D_ITEM","CIRCUIT4Z_ITEM"} };

        /// <summary>
        /// Panels in index order 0 to 8. These arrays are static, so every instance of the form
        /// shares them and each constructor replaces them with its own controls.
        /// </summary>
        private static Panel[] mPanel = null;
        /// <summary>
        /// Header labels that match mPanel index for index. Labels 0 to 7 start panel drags in
        /// adjust mode, and labels 0 to 4 also toggle check-all on a double-click.
        /// </summary>
        private static Label[] mLabel = null;
        /// <summary>
        /// True only while MovePanel's system move loop runs for that panel. During that time
        /// PreventReturnPanelPos accepts the new position; at any other time in adjust mode, a Move
        /// event puts the panel back.
        /// </summary>
        private static bool[] misPanelEnable = null;
        /// <summary>
        /// Last accepted top of panels 0 to 7. The constructor seeds it from the designer
        /// positions, and PreventReturnPanelPos updates it during an adjust-mode drag.
        /// </summary>
        private static int[] miPanelPosTop = null;
        /// <summary>
        /// Last accepted left positions, kept the same way as miPanelPosTop.
        /// </summary>
        private static int[] miPanelPosLeft = null;
        /// <summary>
        /// The four circuit controls in circuit order: circuit n (1 to 4) is element n - 1, panel n
        /// and mstRequest slot n.
        /// </summary>
        private static UserCtrlA428SWJ2PW1R_Circuit[] mUserCtrlCircuit = null;

        /// <summary>
        /// One flag per base and circuit panel. True shows [+] in the header and false shows [-]. A
        /// header double-click flips the flag and applies the new value to every item of that
        /// panel. LoadCheckIndex and LoadCSVFile set it to false only when no item of the panel is
        /// checked.
        /// </summary>
        private bool[] misCheckAll = new bool[5]{true,true,true,true,true};
        /// <summary>
        /// SetAdjustMode(true) fills this before it disables the controls, and SetAdjustMode(false)
        /// reads it back in the same order.
        /// </summary>
        private bool[] mEnableCtrlpre = new bool[11];   //11=Base1+Circuit4+Reset1+Connect4+ReadWrite1
                                                        //AdjustMode時の戻し用

        private ModbusTcpSqlcThread ModbusTcpSqlcEventObj;
        /// <summary>
        /// Worker for the USB path. Both workers are created and started in the constructor. Which
        /// one a request uses depends only on radioButton1 at the moment of the request.
        /// </summary>
        private SLABCP2112HidThread SLABCP2112HidEventObj;
        /// <summary>
        /// Circuit back colors for the enabled and disabled states, plus the tab-drawing colors.
        /// Transparent and ControlText are resolved by name through Color.FromName.
        /// </summary>
        private Color mCircuitColorEnable,mCircuitColorDisable,mcolorBackNormal = Color.FromName("Transparent"),mcolorBackSelect = Color.White,mcolorForeNormal = Color.FromName("ControlText"),mcolorForeDisable = Color.Gray;
        /// <summary>
        /// Back colors of the Verify, GS and Monitor buttons. The Disp color shows that the
        /// matching child window is open, and the Notify methods restore the normal color when that
        /// window closes.
        /// </summary>
        private Color mcolorButtonBackNormal = Color.FromName("Transparent"), mcolorButtonBackDisp = Color.Blue;
        /// <summary>
        /// True while the user repositions panels. In this mode the header double-click does
        /// nothing, the value and communication controls are disabled, and SaveCheckIndex,
        /// LoadCheckIndex and DefaultSizePos return without doing any work.
        /// </summary>
        private bool misAdjustMode = false;
        /// <summary>
        /// The MDI parent, read in Load. Its menu items are checked or disabled from this form, so
        /// any method that touches it needs Load to have run first.
        /// </summary>
        private MainForm mForm;
        /// <summary>
        /// Margins between the base panel and its inner table, measured once in Load from the
        /// designer sizes. ChangeSizePanel subtracts them so the table follows a resized panel.
        /// </summary>
        private int miOffsetWidthBase, miOffsetHeightBase;
        /// <summary>
        /// The same margins for the circuit panels. They are measured on circuit 1 and used for all
        /// four circuits, which share one layout.
        /// </summary>
        private int miOffsetWidthCircuit, miOffsetHeightCircuit;
        /// <summary>
        /// Height margin of the Cancel button and width margin of the read/write button table
        /// inside panel 7, both used by ChangeSizePanel.
        /// </summary>
        private int miOffsetHeightbuttonCandel, miOffsetWidthtableLayoutPanel31;
        /// <summary>
        /// Set by SetWindowType. timer2_Tick and the panel31 handlers branch on it.
        /// </summary>
        private int miWindowType = 0;   //0=初期起動画面,1=タブ切り替え画面
        /// <summary>
        /// Only value 1 makes SizeChanged start timer2. In the other modes, AutoScroll is not
        /// recomputed when the form is resized.
        /// </summary>
        private int miScrollBar = 0;    //0=非表示,1=表示,2=シンプル
        /// <summary>
        /// Set by StopFormA428SWJ2PW1RMonitor. timer1_Tick and mStartStopTimer check it to end the
        /// monitor polling loop instead of sending another read.
        /// </summary>
        private bool misMonitorCancel;
        /// <summary>
        /// Loaded from WRITEBUTTON. When a write run starts, CommThread_Event reads it to choose
        /// WriteRequest or WriteReadRequest, and that choice then applies to every panel of the
        /// run.
        /// </summary>
        private int miWriteButtonDousa; //0=書き込みのみ,1=書き込み・読み出し
        /// <summary>
        /// miStatus holds the mstRequest slot of the batch in flight, or 100 after an error so that
        /// no later END event moves the sequence on. miAWAddress is the checked address, 0 to 63.
        /// </summary>
        private int miStatus,miAWAddress;   //通信制御時のステータス
        /// <summary>
        /// Command table for one panel, with one slot per item. The control that builds it fills
        /// the arrays, and the code uses them in parallel by index.
        /// </summary>
        struct ST_REQUEST
        {
            /// <summary>
            /// Per-item flags passed to the worker together with the command arrays.
            /// CommThread_Event also reads them for monitor items, to tell whether a value spans
            /// three items.
            /// </summary>
            public bool[] isEnable;
            /// <summary>
            /// Words sent for each item on a write. The echoed response must equal this word ANDed
            /// with ushWriteMask.
            /// </summary>
            public ushort[] ushWrite;
            /// <summary>
            /// One mask for the whole panel, applied to the sent word before it is compared with
            /// the echo. For example, a sent word 0x1234 with a mask 0x00FF must come back as
            /// 0x0034.
            /// </summary>
            public ushort ushWriteMask;
            /// <summary>
            /// Words sent for each item on a read. The first word of each response is the value
            /// that is shown or compared.
            /// </summary>
            public ushort[] ushRead;
        }
        /// <summary>
        /// Rebuilt from scratch by each GetWriteReadCommand call, so every operation sends the
        /// current state of the UI.
        /// </summary>
        private ST_REQUEST[] mstRequest;    //mstRequest[0] : base,1-4:circuit1-4,5:reset,6:MonitorRead,7~8:ModelFWVersion
        /// <summary>
        /// 0 read, 1 write, 2 reset, 3 monitor, 4 verify, 5 series read, 6 series write.
        /// ExecuteRequest sets it; the model-read END uses it to pick the next step, and the error
        /// routing uses it to choose a window.
        /// </summary>
        private int miReadWrite;    //実行中の通信内容を保持

        //mstRequest[i]用定義
        private const int REQUEST_BASE = 0;
        /// <summary>
        /// Circuit slots 1 to 4 equal the tab index of each circuit, so SelectTab and the circuit
        /// loop in CommThread_Event can use the same number.
        /// </summary>
        private const int REQUEST_CIRCUIT1 = 1;
        private const int REQUEST_CIRCUIT2 = 2;
        private const int REQUEST_CIRCUIT3 = 3;
        private const int REQUEST_CIRCUIT4 = 4;
        /// <summary>
        /// Reset writes use slot 5. When its END arrives, the circuit loop does not run and the
        /// operation finishes.
        /// </summary>
        private const int REQUEST_RESET = 5;
        /// <summary>
        /// Monitor reads use slot 6, which is filled from the monitor window only while that window
        /// is open.
        /// </summary>
        private const int REQUEST_MONITOR = 6;
        /// <summary>
        /// Fixed two-item read of the model code and firmware version, sent first in every
        /// operation 0 to 4.
        /// </summary>
        private const int REQUEST_KISYU = 7;
        /// <summary>
        /// Two-slot series entry; miAnyWireSeries decides which slot is enabled.
        /// </summary>
        private const int REQUEST_SERIES = 8;

        /// <summary>
        /// Verify result window, created on demand by buttonVerify_Click. CommThread_Event writes
        /// results into it only while it exists and is not disposed.
        /// </summary>
        private FormA428SWJ2PW1RVefify formVerify;
        /// <summary>
        /// GS window, created by buttonFtp_Click after the credential dialog has been accepted.
        /// </summary>
        private FormA428SWJ2PW1RFtp formFtp;
        /// <summary>
        /// Monitor window. Whether it is open changes the behaviour of SetEnableControler,
        /// GetWriteReadCommand and ExecuteRequestErrorMessage.
        /// </summary>
        private FormA428SWJ2PW1RMonitor formMonitor;
        /// <summary>
        /// Loaded from CRCENABLE in the A428SWJ2PW1R_V12 section. Only the Modbus requests receive
        /// it; the USB calls take no such argument.
        /// </summary>
        private bool misCrcEnable;

        /// <summary>
        /// When false, every action button skips its confirmation dialog. It is set through
        /// ButtonMessageEnableDisable and copied to the monitor and copy windows.
        /// </summary>
        private bool misButtonMsgEnable = true;

        /// <summary>
        /// GateServer address, user and password, kept only for the lifetime of this form. The
        /// address starts from the terminal IP the first time the dialog opens.
        /// </summary>
        private string mstrGSipaddr = "";
        private string mstrGSuser = "";
        private string mstrGSpass = "";

        /// <summary>
        /// Series window. The worker event for slot 8 calls its SetData and MessageBoxShow, so
        /// series operations need it open.
        /// </summary>
        private FormA428SWJ2PW1RAnyWireSeries formAnywireSeries;

        /// <summary>
        /// 0 or 1 selects which of the two series slots GetWriteReadCommand enables; any other
        /// value leaves both slots disabled. WriteFormA428SWJ2PW1RAnyWireSeries sets it.
        /// </summary>
        private int miAnyWireSeries;   //PC側で保持するシリーズ値


        /// <summary>
        /// Accumulator for a monitor value that is split over three items (high, middle and low
        /// byte); see the REQUEST_MONITOR case in CommThread_Event.
        /// </summary>
        private uint mulDataHML;


        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern Int32 SendMessageGetTextLength(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int uMsg, int wParam ,string lParam) ;
        /// <summary>
        /// Overload used by MovePanel and ChangeSizePanel to send WM_SYSCOMMAND move and size
        /// commands to a panel's window handle. SendMessage returns only after Windows has finished
        /// the interactive move or size loop.
        /// </summary>
        [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// SetCapture followed at once by ReleaseCapture frees the mouse from the clicked label or
        /// panel, so the system move or size loop can track it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool SetCapture(IntPtr hWnd) ;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Standard Win32 values for the system command message and its move and size commands.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int SC_SIZE = 0xF000;

        /// <summary>
        /// Maps the designer controls into the indexed arrays, records the starting positions,
        /// hooks the child control events and starts both communication threads. Each instance
        /// therefore owns two running workers until FormClosed ends them.
        /// </summary>
        public FormA428SWJ2PW1R()
        {
            // Must run first, because every array below refers to controls that it creates.
            InitializeComponent();
            miWindowType = 0;
            // The order here defines what every panel index in this file means.
            mPanel = new Panel[] { panel0, panel1, panel2, panel3, panel4, panel11, panel21, panel31, panel51 };
            mLabel = new Label[] { label0, label1, label2, label3, label4, label11, label21, label31,label51};
            // Only panels 0 to 7 are tracked. Panel 8 follows panel 7 and has no drag handle.
            misPanelEnable = new bool[8];
            miPanelPosTop = new int[8];
            miPanelPosLeft = new int[8];
            for (int i = 0; i < 8; i++)
            {
                misPanelEnable[i] = false;
                // The designer position is the first position PreventReturnPanelPos restores until
                // a drag records a new one.
                miPanelPosTop[i] = mPanel[i].Top;
                miPanelPosLeft[i] = mPanel[i].Left;
            }
            mUserCtrlCircuit = new UserCtrlA428SWJ2PW1R_Circuit[4]{
                userCtrlA428SWJ2PW1R_Circuit1,userCtrlA428SWJ2PW1R_Circuit2,
                userCtrlA428SWJ2PW1R_Circuit3,userCtrlA428SWJ2PW1R_Circuit4};
            // Captures the designer back color so OnChangedBasePhaseLine can restore it after a
            // circuit has been greyed out.
            mCircuitColorEnable = mUserCtrlCircuit[0].BackColor;
            mCircuitColorDisable = Color.DarkGray;
            // A phase line change on the base panel enables or disables circuits through
            // OnChangedBasePhaseLine. The reset control's button starts a reset through
            // OnClickResetButton.
            userCtrlA428SWJ2PW1R_Base.ChangedPhaseLine += new ChangePhaseLineEventHandler(OnChangedBasePhaseLine);
            userCtrlA428SWJ2PW1R_Reset.ClickResetButton += new ClickResetButtonEventHandler(OnClickResetButton);
            // Both workers start here even though a request uses only one of them. Their events
            // arrive on worker threads, which is why CommThread_Event uses Invoke for all UI work.
            ModbusTcpSqlcEventObj = new ModbusTcpSqlcThread();
            ModbusTcpSqlcEventObj.ThreadEvt += new ModbusTcpSqlcThread.ThreadEventHandler(this.ModbusThread_Event);
            ModbusTcpSqlcEventObj.Start();
            SLABCP2112HidEventObj = new SLABCP2112HidThread();
            SLABCP2112HidEventObj.ThreadEvt += new SLABCP2112HidThread.ThreadEventHandler(this.CP2112Thread_Event);
            SLABCP2112HidEventObj.Start();
        }

        /// <summary>フォームShow直後の初期化処理(settingsファイルの読み出しなど)</summary>
        private void FormA428SWJ2PW1R_Load(object sender, EventArgs e)
        {
            int i,iValue,iJ,iK;
            iJ = 0;
            iK = 0;
            string strXMLIn, strConnectType;
            int iOutAwAddress;
            // Stays 0 unless a valid AWADDRESS from 0 to 63 is read. It becomes the combo index at
            // the end of Load.
            iOutAwAddress = 0;

            //OFFSETサイズ取得
            miOffsetWidthBase = mPanel[0].Width - userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Width - 7;
            // The margins are measured before any stored size is applied, so they come from the
            // designer sizes. A negative margin is clamped to 0. Example: a 334-pixel panel around
            // a 320-pixel table gives 334 - 320 - 7 = 7.
            if (0 > miOffsetWidthBase) miOffsetWidthBase = 0;
            miOffsetHeightBase = mPanel[0].Height-userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Height;
            if (0 > miOffsetHeightBase) miOffsetHeightBase = 0;
            //回路123togetherサイズ
            miOffsetWidthCircuit = mPanel[1].Width - mUserCtrlCircuit[0].tableLayoutPanel1.Width;
            // Circuit margins come from circuit 1 only and are clamped in the same way.
            if (0 > miOffsetWidthCircuit) miOffsetWidthCircuit = 0;
            miOffsetHeightCircuit = mPanel[1].Height - mUserCtrlCircuit[0].tableLayoutPanel1.Height;
            if (0 > miOffsetHeightCircuit) miOffsetHeightCircuit = 0;
            //readwritebtntogetherサイズ
            miOffsetHeightbuttonCandel = mPanel[7].Height - buttonCancel.Height;
            // Width left beside the button table in panel 7. At the designer sizes, 458 - 382
            // gives 76 pixels.
            miOffsetWidthtableLayoutPanel31 = mPanel[7].Width - tableLayoutPanel31.Width;
            //appinfoファイル読み出し
            strXMLIn = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);
            // This code treats an empty result as a loaded file, "File None" as a missing file and
            // any other text as a broken file. The same three-way rule is used by every settings
            // method in this form.
            if (string.Empty == strXMLIn)
            {
                // Connection type 0 selects Ethernet; any other stored value selects USB.
                if (XMLAccess.ReadString("A428SWJ2PW1R", "CONNECT_TYPE", out strConnectType))
                {
                    if ("0" == strConnectType)
                    {
                        radioButton1.Checked = true;
                    }
                    else
                    {
                        radioButton2.Checked = true;
                    }
                    // Called directly because radioButton1 may not change state, for example when
                    // USB is chosen while neither button was checked. In that case its handler
                    // would not run, and the address fields would keep their designer state.
                    radioButton1_CheckedChanged(null, null);
                }
                IPAddress IpAddr = null;
                string strIPAddress;
                if (XMLAccess.ReadString("A428SWJ2PW1R", "IPADDRESS", out strIPAddress))
                {
                    // A stored IP that cannot be parsed is replaced by the built-in default text
                    // before it is shown.
                    if (!IPAddress.TryParse(strIPAddress, out IpAddr))
                    {
                        strIPAddress = "192.168.0.36";
                    }
                    textBoxIPAddress.Text = strIPAddress;
                }
                // strConnectType is reused here to hold the address text.
                if (XMLAccess.ReadString("A428SWJ2PW1R", "AWADDRESS", out strConnectType))
                {
                    // Non-numeric text or a value outside 0 to 63 falls back to address 0, which
                    // also keeps the SelectedIndex assignment at the end of Load in range.
                    if (!int.TryParse(strConnectType, out iOutAwAddress) ||
                        63 < iOutAwAddress || 0 > iOutAwAddress)
                    {
                        iOutAwAddress = 0;
                    }
                }
                // Positions are applied for panels 0 to 7, and sizes are skipped for panels 5 and
                // 6. A stored size of 0 is ignored, so a zeroed value keeps the designer size,
                // while a stored top or left of 0 is applied.
                for (i = 0; i < 8; i++)
                {
                    if (XMLAccess.ReadInt("A428SWJ2PW1R", TOP[i], out iValue))
                    {
                        mPanel[i].Top = iValue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R", LEFT[i], out iValue))
                    {
                        mPanel[i].Left = iValue;
                    }
                    if (5 == i || 6 == i)
                    {
                        continue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R", WIDTH[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Width = iValue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R", HEIGHT[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Height = iValue;
                    }
                    // Resizes the inner controls to fit the panel just sized. Option 1 is the
                    // programmatic path and runs only when adjust mode is off.
                    ChangeSizePanel(i, 1, 0, 0);
                }
                // The wait times are applied only when all three values are present. The Modbus
                // worker takes all three; the USB worker takes only the last two.
                if (XMLAccess.ReadInt("A428SWJ2PW1R", "WAITSYNCB15", out iValue) &&
                    XMLAccess.ReadInt("A428SWJ2PW1R", "WAITWRITEREAD", out iJ) &&
                    XMLAccess.ReadInt("A428SWJ2PW1R", "WAITCOMMAND", out iK))
                {
                    ModbusTcpSqlcEventObj.SetWaitTime(iValue, iJ, iK);
                    SLABCP2112HidEventObj.SetWaitTime(iJ, iK);
                }
                // Write only unless WRITEBUTTON is stored. GetWriteButton at the end of Load
                // mirrors this value into the main menu.
                miWriteButtonDousa = 0;
                if (XMLAccess.ReadInt("A428SWJ2PW1R", "WRITEBUTTON", out iValue))
                {
                    miWriteButtonDousa = iValue;
                }
                // SCROLLBAR 1 turns on the resize-driven AutoScroll check; a missing value means
                // 0.
                if (!XMLAccess.ReadInt("A428SWJ2PW1R", "SCROLLBAR", out miScrollBar))
                {
                    miScrollBar = 0;
                }
                // CRC use is read from a separate section and is on only when the stored value is
                // exactly 1.
                if (!XMLAccess.ReadInt("A428SWJ2PW1R_V12", "CRCENABLE", out iValue))
                {
                    misCrcEnable = false;
                }
                else if(1==iValue)
                {
                    misCrcEnable = true;
                }
                else
                {
                    misCrcEnable = false;
                }
                // Releases the file loaded above. Each successful XMLAccess.Load in this form is
                // followed by UnLoad.
                XMLAccess.UnLoad();
            }
            else if("File None" != strXMLIn)
            {//XMLの方式変更以前から移行時のみを想定
                //XMLファイル読み込みエラー
                XMLAccess.UnLoad();
                // A broken settings file ends the application. The user must delete the file; at
                // the next start it is treated as missing and the defaults are used.
                mMessageBoxShow("設定ファイル(appinfo.xml)が壊れています。\n" +
                    "設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n" +
                    "[注意]各種設定は初期化されます。", 1, "設定ファイル");
                System.Windows.Forms.Application.Exit();
                return;
            }
            // Header labels span the width of their panel. The base and circuit headers start with
            // [+] to match misCheckAll, which LoadCheckIndex may change in Shown.
            mLabel[0].Width = mPanel[0].Width;
            mLabel[0].BackColor = LABELCOLOR[0];
            mLabel[0].Text = PANELNAME[0] + "[+]";
            misCheckAll[0] = true;
            for (i = 0; i < 4; i++)
            {
                // Gives each circuit control its number, 0 to 3.
                mUserCtrlCircuit[i].SetCircuitNo(i);
                mLabel[i + 1].Width = mPanel[i + 1].Width;
                mLabel[i + 1].BackColor = LABELCOLOR[i + 1];
                mLabel[i + 1].Text = PANELNAME[i + 1] + "[+]";
                misCheckAll[i + 1] = true;
            }
            mLabel[5].Width = mPanel[5].Width;
            mLabel[5].BackColor = LABELCOLOR[5];
            mLabel[5].Text = PANELNAME[5];
            mLabel[6].BackColor = LABELCOLOR[6];
            mLabel[6].Text = PANELNAME[6];
            mLabel[7].BackColor = LABELCOLOR[7];
            mLabel[7].Text = PANELNAME[7];
            mLabel[8].BackColor = LABELCOLOR[8];
            mLabel[8].Text = PANELNAME[8];
            // The combo holds 0 to 63 in order, so an item's index equals its address and the
            // saved address can be selected by index.
            comboBoxAWAddress.Items.Clear();
            for (i = 0; i < 64; i++)
            {
                comboBoxAWAddress.Items.Add(i.ToString());
            }
            comboBoxAWAddress.SelectedIndex = iOutAwAddress;
            // Owner drawing lets tabControl1_DrawItem grey out the tabs of disabled circuits.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            // The designer hides the icon; it is shown only after loading has completed.
            this.ShowIcon = true;

            // MdiParent must be a MainForm, otherwise the cast throws. GetWriteButton, called
            // right after, needs mForm to be set.
            mForm = (MainForm)MdiParent;
            GetWriteButton();
        }

        /// <summary>フォーム初回表示直後の処理(初期設定値の表示など)</summary>
        private void FormA428SWJ2PW1R_Shown(object sender, EventArgs e)
        {
            LoadCheckIndex(-1);     //appinfoから設定値を取得して表示する
            // Runs the scroll check once, now that every panel has its final size.
            FormA428SWJ2PW1R_SizeChanged(null, null);
        }
        /// <summary>閉じるボタンが押されたとき</summary>
        private void FormA428SWJ2PW1R_FormClosed(object sender, FormClosedEventArgs e)
        {
            int i;
            // Becomes true only when some stored value differs, so the file is rewritten only
            // after a change.
            bool isWrite = false;
            try
            {
                // Each worker is unhooked before End, so no event reaches this closing form.
                // Exceptions here are ignored so that the settings below are still saved.
                if (null != ModbusTcpSqlcEventObj)
                {
                    ModbusTcpSqlcEventObj.ThreadEvt -=
                        new ModbusTcpSqlcThread.ThreadEventHandler(this.ModbusThread_Event);
                    ModbusTcpSqlcEventObj.End();    //スレッド終了
                    ModbusTcpSqlcEventObj = null;
                }
            }
            catch (Exception) {}
            try
            {
                if (null != SLABCP2112HidEventObj)
                {
                    SLABCP2112HidEventObj.ThreadEvt -=
                        new SLABCP2112HidThread.ThreadEventHandler(this.CP2112Thread_Event);
                    SLABCP2112HidEventObj.End();    //スレッド終了
                    SLABCP2112HidEventObj = null;
                }
            }
            catch (Exception) {}
            // Removing a new delegate instance works because delegate equality compares target and
            // method.
            userCtrlA428SWJ2PW1R_Base.ChangedPhaseLine -= new ChangePhaseLineEventHandler(OnChangedBasePhaseLine);
            userCtrlA428SWJ2PW1R_Reset.ClickResetButton -= new ClickResetButtonEventHandler(OnClickResetButton);
            try
            {
                // Tells an open monitor window that this form is closing; any exception is
                // ignored.
                if (null != formMonitor && !formMonitor.IsDisposed)
                {
                    formMonitor.ClosedMonitor();
                }
            }
            catch (Exception) { }
            //フォームのサイズ・位置と各要素の保存
            try
            {
                // Uses LINQ to XML directly instead of XMLAccess. A missing or unreadable file
                // throws here, and the outer handler then skips all saving, SaveCheckIndex
                // included.
                XElement xel = XElement.Load(GlobalVariable.gstrAppInfoFilePath);
                try
                {
                    //データの取り出し
                    XElement xElement = xel.Elements("A428SWJ2PW1R").Select(item => item).Single();
                    //接続方式とIPアドレスは忘れることのないようにすぐに書く
                    if (this.radioButton1.Checked)
                    {
                        // 0 for Ethernet and 1 for USB, the same rule Load uses to read the value
                        // back.
                        i = 0;
                    }
                    else
                    {
                        i = 1;
                    }
                    // Only changed elements are written. A missing element throws on .Value, which
                    // jumps to the finally block and skips the remaining values.
                    if (i.ToString("d") != xElement.Element("CONNECT_TYPE").Value)
                    {
                        xElement.Element("CONNECT_TYPE").Value = i.ToString();
                        isWrite = true;
                    }
                    if (this.textBoxIPAddress.Text != xElement.Element("IPADDRESS").Value)
                    {
                        xElement.Element("IPADDRESS").Value = this.textBoxIPAddress.Text;
                        isWrite = true;
                    }
                    if (this.comboBoxAWAddress.Text != xElement.Element("AWADDRESS").Value)
                    {
                        xElement.Element("AWADDRESS").Value = this.comboBoxAWAddress.Text;
                        isWrite = true;
                    }
                    // Each per-panel value has its own try block, so one missing element does not
                    // stop the others. Sizes of panels 5 and 6 are not stored.
                    for (i = 0; i < 8; i++)
                    {
                        try
                        {
                            if (mPanel[i].Top.ToString() != xElement.Element(TOP[i]).Value)
                            {
                                xElement.Element(TOP[i]).Value = mPanel[i].Top.ToString();
                                isWrite = true;
                            }
                        }
                        catch (Exception) { }
                        try
                        {
                            if (mPanel[i].Left.ToString() != xElement.Element(LEFT[i]).Value)
                            {
                                xElement.Element(LEFT[i]).Value = mPanel[i].Left.ToString();
                                isWrite = true;
                            }
                        }
                        catch (Exception) { }
                        if (5 == i || 6 == i) continue;
                        try
                        {
                            if (mPanel[i].Width.ToString() != xElement.Element(WIDTH[i]).Value)
                            {//パネルの大きさを変更している
                                xElement.Element(WIDTH[i]).Value = mPanel[i].Width.ToString();
                                isWrite = true;
                            }
                        }
                        catch (Exception) { }
                        try
                        {
                            if (mPanel[i].Height.ToString() != xElement.Element(HEIGHT[i]).Value)
                            {//パネルの大きさを変更している
                                xElement.Element(HEIGHT[i]).Value = mPanel[i].Height.ToString();
                                isWrite = true;
                            }
                        }
                        catch (Exception) { }
                    }
                }
                catch (Exception) {}
                finally
                {
                    // The file is saved first, so the XMLAccess load inside SaveCheckIndex starts
                    // from this updated version and cannot overwrite it with older layout values.
                    if (isWrite)
                    {
                        xel.Save(GlobalVariable.gstrAppInfoFilePath);
                    }
                    // Runs even when the layout section was missing or duplicated, as long as the
                    // file itself loaded.
                    SaveCheckIndex(-1);
                }
            }
            catch (Exception) {}        //既存ファイル読み込みエラー時は何もしない
        }

        /// <summary>MenuStripのTools > AdjustModeのクリックハンドラからの指示でフォームの大きさを変更可能とする・戻す</summary>
        public void SetAdjustMode(bool isOnOff)
        {
            // The labels show which panels can only be moved ([pos]) and which can also be resized
            // ([pos,size]). Panels 5 and 6 are move-only.
            misAdjustMode = isOnOff;
            if (true == isOnOff)
            {
                mLabel[0].Text = PANELNAME[0] + "[pos,size]";
                mLabel[1].Text = PANELNAME[1] + "[pos,size]";
                mLabel[2].Text = PANELNAME[2] + "[pos,size]";
                mLabel[3].Text = PANELNAME[3] + "[pos,size]";
                mLabel[4].Text = PANELNAME[4] + "[pos,size]";
                mLabel[5].Text = PANELNAME[5] + "[pos]";
                mLabel[6].Text = PANELNAME[6] + "[pos]";
                mLabel[7].Text = PANELNAME[7] + "[pos,size]";
                //通信制御コントロールを触らせないようにする
                mEnableCtrlpre[0] = userCtrlA428SWJ2PW1R_Base.Enabled;
                // The states are saved before anything is disabled, so leaving adjust mode
                // restores the exact states, including circuits disabled by the phase line, rather
                // than setting everything enabled.
                mEnableCtrlpre[1] = mUserCtrlCircuit[0].Enabled;
                mEnableCtrlpre[2] = mUserCtrlCircuit[1].Enabled;
                mEnableCtrlpre[3] = mUserCtrlCircuit[2].Enabled;
                mEnableCtrlpre[4] = mUserCtrlCircuit[3].Enabled;
                mEnableCtrlpre[5] = userCtrlA428SWJ2PW1R_Reset.Enabled;
                mEnableCtrlpre[6] = radioButton1.Enabled;
                mEnableCtrlpre[7] = radioButton2.Enabled;
                mEnableCtrlpre[8] = textBoxIPAddress.Enabled;
                mEnableCtrlpre[9] = comboBoxAWAddress.Enabled;
                mEnableCtrlpre[10] = tableLayoutPanel31.Enabled;
                // Disables everything that could start communication or change values while panels
                // are being dragged.
                mUserCtrlCircuit[0].Enabled = false;
                mUserCtrlCircuit[1].Enabled = false;
                mUserCtrlCircuit[2].Enabled = false;
                mUserCtrlCircuit[3].Enabled = false;
                userCtrlA428SWJ2PW1R_Base.Enabled = false;
                userCtrlA428SWJ2PW1R_Reset.Enabled = false;
                radioButton1.Enabled = false;
                radioButton2.Enabled = false;
                textBoxIPAddress.Enabled = false;
                comboBoxAWAddress.Enabled = false;
                tableLayoutPanel31.Enabled = false;
            }
            else
            {
                // Leaving adjust mode restores the [+] or [-] suffix from misCheckAll, since the
                // [pos,size] text replaced it.
                if (misCheckAll[0])
                {
                    mLabel[0].Text = PANELNAME[0] + "[+]";
                }
                else
                {
                    mLabel[0].Text = PANELNAME[0] + "[-]";
                }
                if (misCheckAll[1])
                {
                    mLabel[1].Text = PANELNAME[1] + "[+]";
                }
                else
                {
                    mLabel[1].Text = PANELNAME[1] + "[-]";
                }
                if (misCheckAll[2])
                {
                    mLabel[2].Text = PANELNAME[2] + "[+]";
                }
                else
                {
                    mLabel[2].Text = PANELNAME[2] + "[-]";
                }
                if (misCheckAll[3])
                {
                    mLabel[3].Text = PANELNAME[3] + "[+]";
                }
                else
                {
                    mLabel[3].Text = PANELNAME[3] + "[-]";
                }
                if (misCheckAll[4])
                {
                    mLabel[4].Text = PANELNAME[4] + "[+]";
                }
                else
                {
                    mLabel[4].Text = PANELNAME[4] + "[-]";
                }
                mLabel[5].Text = PANELNAME[5];
                mLabel[6].Text = PANELNAME[6];
                mLabel[7].Text = PANELNAME[7];
                // Restores the saved states in the order they were stored.
                userCtrlA428SWJ2PW1R_Base.Enabled = mEnableCtrlpre[0];
                mUserCtrlCircuit[0].Enabled = mEnableCtrlpre[1];
                mUserCtrlCircuit[1].Enabled = mEnableCtrlpre[2];
                mUserCtrlCircuit[2].Enabled = mEnableCtrlpre[3];
                mUserCtrlCircuit[3].Enabled = mEnableCtrlpre[4];
                userCtrlA428SWJ2PW1R_Reset.Enabled = mEnableCtrlpre[5];
                radioButton1.Enabled = mEnableCtrlpre[6];
                radioButton2.Enabled = mEnableCtrlpre[7];
                textBoxIPAddress.Enabled = mEnableCtrlpre[8];
                comboBoxAWAddress.Enabled = mEnableCtrlpre[9];
                tableLayoutPanel31.Enabled = mEnableCtrlpre[10];
            }
        }
        /// <summary>
        /// Applies a stored default layout. iParam 0 or 1 picks the section suffix; for example, 1
        /// reads section A428SWJ2PW1R_DEFAULT1. Other values, and calls made in adjust mode, do
        /// nothing.
        /// </summary>
        public void DefaultSizePos(int iParam)
        {
            string strXMLIn = string.Empty;
            int i;
            int iValue = 0;

            if (misAdjustMode)
            {
                return;
            }
            if ((0 != iParam) && (1 != iParam))
            {
                return;
            }
            //appinfoファイル読み出し
            strXMLIn = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);
            if (string.Empty == strXMLIn)
            {
                for (i = 0; i < 8; i++)
                {
                    // Unlike Load, a zero top or left is also ignored here, so a default of 0
                    // keeps the current position.
                    if (XMLAccess.ReadInt("A428SWJ2PW1R_DEFAULT"+iParam.ToString("d"),
                        TOP[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Top = iValue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R_DEFAULT" + iParam.ToString("d"),
                        LEFT[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Left = iValue;
                    }
                    if (5 == i || 6 == i)
                    {
                        continue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R_DEFAULT" + iParam.ToString("d"),
                        WIDTH[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Width = iValue;
                    }
                    if (XMLAccess.ReadInt("A428SWJ2PW1R_DEFAULT" + iParam.ToString("d"),
                        HEIGHT[i], out iValue))
                    {
                        if (0 != iValue) mPanel[i].Height = iValue;
                    }
                    // The inner controls are resized to follow each panel, as in Load.
                    ChangeSizePanel(i, 1, 0, 0);
                }
                XMLAccess.UnLoad();
            }
            else if ("File None" != strXMLIn)
            {//XMLの方式変更以前から移行時のみを想定
                //XMLファイル読み込みエラー
                XMLAccess.UnLoad();
                // Here the application keeps running after the message, unlike in Load and
                // SaveCheckIndex.
                mMessageBoxShow("設定ファイル(appinfo.xml)が壊れています。\n" +
                    "設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n" +
                    "[注意]各種設定は初期化されます。", 1, "設定ファイル");
            }
        }
        /// <summary>一体型と個別タブ型の切り換え</summary>
        public void SetWindowType(int iParam)
        {
            // AutoScroll is reset to false before the panels move; timer2_Tick may turn it on
            // again at the next resize check.
            this.AutoScroll = false;

            // Mode 0 returns panels 0 to 5 to the form itself. Adding a control to another
            // Controls collection also removes it from its current parent, so the tab pages
            // release them without an explicit removal.
            if (0 == iParam)
            {
                //MDI直下
                this.Controls.Add(mPanel[0]);
                this.Controls.Add(mPanel[1]);
                this.Controls.Add(mPanel[2]);
                this.Controls.Add(mPanel[3]);
                this.Controls.Add(mPanel[4]);
                this.Controls.Add(mPanel[5]);
                //tabControl 非表示
                tabControl1.Visible = false;
                miWindowType = 0;
            }
            else
            {
                // Mode 1 places panels 0 to 5 inside the six tab pages at 12,12 and lines up
                // panels 6, 7 and 8 to the right of the tab control.
                tabControl1.Top = 12;
                tabControl1.Left = 12;
                tabControl1.Visible = true;
                //tabControlパーツ
                tabBase.Controls.Add(mPanel[0]);
                tabCircuit1.Controls.Add(mPanel[1]);
                tabCircuit2.Controls.Add(mPanel[2]);
                tabCircuit3.Controls.Add(mPanel[3]);
                tabCircuit4.Controls.Add(mPanel[4]);
                tabReset.Controls.Add(mPanel[5]);
                //MDI直下
                for (int i = 0; i < 6; i++)
                {
                    mPanel[i].Top = 12;
                    mPanel[i].Left = 12;
                }
                mPanel[6].Top = 12;
                // With the designer tab control at left 12 and width 381, the connection panel
                // goes to left 403. The read/write panel sits 10 pixels below it, and the firmware
                // panel sits 6 pixels to the right of the connection panel.
                mPanel[6].Left = tabControl1.Left + tabControl1.Width + 10;
                mPanel[7].Top = mPanel[6].Top + mPanel[6].Height + 10;
                mPanel[7].Left = mPanel[6].Left;
                mPanel[8].Top = mPanel[6].Top;
                mPanel[8].Left = mPanel[6].Left + mPanel[6].Width + 6;
                miWindowType = 1;
            }
        }
        /// <summary>設定値のファイル書き出し(CSVファイルの内容はExcel表で作ってStdioにエクスポートできるようにする方針)</summary>
        public bool SaveCSVFile(string strFilePath)
        {
            bool isRes = false;
            int iDevno = 0;
            int iItemLoop = 0;
            bool isChecked = false;
            int iValue = 0;
            string strName = "";
            string strComment = "";
            System.IO.StreamWriter streamWriter = null;
            
            try
            {
                // The file is overwritten (append is false) in Shift-JIS, the same encoding that
                // LoadCSVFile reads.
                streamWriter = new System.IO.StreamWriter(strFilePath, false, GlobalVariable.gEncSJIS);
                // Header row; LoadCSVFile skips the first line without checking it.
                streamWriter.WriteLine("基本・回路,要素名称,Index,check,設定値(コメント)");
                // 14 base rows, then 9 rows per circuit, each written as
                // section,name,index,check,comment with check 1 or 0. For example, a checked
                // circuit 2 item at index 3 becomes 回路2設定,name,3,1,comment.
                for (iItemLoop = 0; iItemLoop < 14; iItemLoop++)
                {
                    isRes = userCtrlA428SWJ2PW1R_Base.GetCheckBox(iItemLoop, out isChecked);    //チェックON/OFF
                    isRes = userCtrlA428SWJ2PW1R_Base.GetIndexComboBox(iItemLoop, out iValue);
                    isRes = userCtrlA428SWJ2PW1R_Base.GetName(iItemLoop, out strName, out strComment);
                    if (isChecked)
                    {
                        streamWriter.WriteLine("基本設定," + strName + "," + iValue.ToString() + ",1," + strComment);
                    }
                    else
                    {
                        streamWriter.WriteLine("基本設定," + strName + "," + iValue.ToString() + ",0," + strComment);
                    }
                }
                for (iDevno = 0; iDevno < 4; iDevno++)
                {
                    for (iItemLoop = 0; iItemLoop < 9; iItemLoop++)
                    {
                        isRes = mUserCtrlCircuit[iDevno].GetCheckBox(iItemLoop, out isChecked);    //チェックON/OFF
                        isRes = mUserCtrlCircuit[iDevno].GetIndexComboBox(iItemLoop, out iValue);
                        isRes = mUserCtrlCircuit[iDevno].GetName(iItemLoop, out strName, out strComment);
                        if (isChecked)
                        {
                            streamWriter.WriteLine("回路" + (iDevno + 1).ToString() + "設定," + strName + "," + iValue.ToString() + ",1," + strComment);
                        }
                        else
                        {
                            streamWriter.WriteLine("回路" + (iDevno + 1).ToString() + "設定," + strName + "," + iValue.ToString() + ",0," + strComment);
                        }
                    }
                }
                // isRes shows only that the file was written; the results of the getters above are
                // not kept.
                streamWriter.Close();
                isRes = true;
            }
            catch(Exception ex)
            {
                isRes = false;
                if (null != streamWriter)
                {
                    try
                    {
                        streamWriter.Close();   //書き込み失敗の後はCloseも同じ例外を出すが、ファイルは閉じる
                    }
                    catch (Exception)
                    {
                    }
                }
                // Errors are shown to the user here before false is returned.
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isRes;
        }
        /// <summary>設定値のファイル書き出しの逆処理(CSVファイルから設定値を読み込む)</summary>
        public bool LoadCSVFile(string strFilePath,int iType)
        {
            bool isRes = false;
            int iDevno = 0;
            bool isChecked = false;
            int iIndex = 0;
            int iLineCnt = 0;
            int iTmp = 0;
            string strName = "";
            SplashForm splashForm = null;
            // Phase line and pulse output 1 and 2 indexes from the file, -1 until they are read.
            // They are checked together after validation.
            int iErrorBiPhase = -1;
            int iErrorPoutBiPhaseSrc = -1;
            int iErrorPoutBiPhaseDst = -1;
            // One flag per base and circuit panel. Each stays true while no loaded item of that
            // panel is checked, and it decides the [+] or [-] header at the end.
            bool[] isCheckAll = { true, true, true, true, true };
            System.IO.StreamReader streamReader = null;

            try
            {
                // A splash window covers both passes. Each early return closes it, and the finally
                // block closes it again.
                SplashContorl.CntrlSplashWindow(ref splashForm, true, "各要素の設定情報を読み出し中です","");
                // Current item names, matched against the second CSV column. During validation, a
                // matched name gets a 16-character marker prefix.
                string[] strBase = new string[14];
                string[] strCircuit1 = new string[9];
                string[] strCircuit2 = new string[9];
                string[] strCircuit3 = new string[9];
                string[] strCircuit4 = new string[9];
                for (iDevno = 0; iDevno < 14; iDevno++)
                {
                    isRes = userCtrlA428SWJ2PW1R_Base.GetName(iDevno, out strBase[iDevno], out strName);
                    // DoEvents keeps the splash window painting during the loops.
                    System.Windows.Forms.Application.DoEvents();
                }
                for (iDevno = 0; iDevno < 9; iDevno++)
                {
                    isRes = mUserCtrlCircuit[0].GetName(iDevno, out strCircuit1[iDevno], out strName);
                    isRes = mUserCtrlCircuit[1].GetName(iDevno, out strCircuit2[iDevno], out strName);
                    isRes = mUserCtrlCircuit[2].GetName(iDevno, out strCircuit3[iDevno], out strName);
                    isRes = mUserCtrlCircuit[3].GetName(iDevno, out strCircuit4[iDevno], out strName);
                    System.Windows.Forms.Application.DoEvents();
                }
                streamReader = new System.IO.StreamReader(strFilePath, GlobalVariable.gEncSJIS);
                streamReader.ReadLine();
                iLineCnt = 1;
                while (streamReader.Peek() >= 0)
                {
                    iLineCnt++;
                    string[] fileString = streamReader.ReadLine().Split(',');
                    // Rows with fewer than four fields are skipped without a message.
                    if (4 <= fileString.Length)
                    {
                        // Validation order: the check column must be 0 or 1, the index column must
                        // be an integer, and then the index must be valid for the matched item.
                        // Any failure breaks out of the loop with the line already counted.
                        isRes = int.TryParse(fileString[3], out iTmp);
                        if (false == isRes || (0 != iTmp && 1 != iTmp))
                        {   //(1) チェックON/OFF
                            break;
                        }
                        isRes = int.TryParse(fileString[2], out iTmp);
                        if (false == isRes)
                        {   //(2) 設定値Index
                            break;
                        }
                        iIndex = iTmp;
                        // Rows whose section or name matches nothing leave isRes true and are
                        // ignored.
                        isRes = true;   //ここから先はエラー無しでいく

                        for (iDevno = 0; iDevno < 14; iDevno++)
                        {
                            if ("基本設定" == fileString[0] && strBase[iDevno] == fileString[1])
                            {
                                isRes = userCtrlA428SWJ2PW1R_Base.CheckIndexComboBox(iDevno, iIndex);
                                if (false == isRes)
                                {   //(3) 個別回路のIndex値が各要素ごとに正常値か
                                    break;
                                }
                                // Marks the item as seen. Because its name now carries the prefix,
                                // a second row for the same item no longer matches in this pass.
                                strBase[iDevno] = "[AnyWirecheckOK]" + strBase[iDevno];
                                // Keeps the values needed for the phase line and pulse output
                                // cross-check.
                                if (UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PHASELINE == iDevno)
                                {
                                    iErrorBiPhase = iIndex;
                                }
                                if (UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PULSEOUT1 == iDevno)
                                {
                                    iErrorPoutBiPhaseSrc = iIndex;
                                }
                                if (UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PULSEOUT2 == iDevno)
                                {
                                    iErrorPoutBiPhaseDst = iIndex;
                                }
                                break;
                            }
                        }
                        if (false == isRes)
                        {
                            break;
                        }

                        // Circuit rows are matched the same way; the section text picks which of
                        // the four name arrays is used.
                        for (iDevno = 0; iDevno < 9; iDevno++)
                        {
                            if ("回路1設定" == fileString[0] && strCircuit1[iDevno] == fileString[1])
                            {
                                isRes = mUserCtrlCircuit[0].CheckIndexComboBox(iDevno, iIndex);
                                if (false == isRes)
                                {   //(3) 個別回路のIndex値が各要素ごとに正常値か
                                    break;
                                }
                                strCircuit1[iDevno] = "[AnyWirecheckOK]" + strCircuit1[iDevno];
                                break;
                            }
                            else if ("回路2設定" == fileString[0] && strCircuit2[iDevno] == fileString[1])
                            {
                                isRes = mUserCtrlCircuit[1].CheckIndexComboBox(iDevno, iIndex);
                                if (false == isRes)
                                {   //(3) 個別回路のIndex値が各要素ごとに正常値か
                                    break;
                                }
                                strCircuit2[iDevno] = "[AnyWirecheckOK]" + strCircuit2[iDevno];
                                break;
                            }
                            else if ("回路3設定" == fileString[0] && strCircuit3[iDevno] == fileString[1])
                            {
                                isRes = mUserCtrlCircuit[2].CheckIndexComboBox(iDevno, iIndex);
                                if (false == isRes)
                                {   //(3) 個別回路のIndex値が各要素ごとに正常値か
                                    break;
                                }
                                strCircuit3[iDevno] = "[AnyWirecheckOK]" + strCircuit3[iDevno];
                                break;
                            }
                            else if ("回路4設定" == fileString[0] && strCircuit4[iDevno] == fileString[1])
                            {
                                isRes = mUserCtrlCircuit[3].CheckIndexComboBox(iDevno, iIndex);
                                if (false == isRes)
                                {   //(3) 個別回路のIndex値が各要素ごとに正常値か
                                    break;
                                }
                                strCircuit4[iDevno] = "[AnyWirecheckOK]" + strCircuit4[iDevno];
                                break;
                            }
                        }
                        if (false == isRes)
                        {
                            break;
                        }    
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A break leaves lines unread, so input still left here means a row failed, and
                // iLineCnt names that row.
                if (streamReader.Peek() >= 0)
                {
                    streamReader.Close();
                    SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                    System.Windows.Forms.MessageBox.Show(this, "CSVファイル内データ[" + iLineCnt.ToString() + "行目]が間違っています。\n・1行には4項目以上必要です\n・3項目目は数値です\n" +
                        "・4項目目は数値で 0 or 1 です\n・Indexが範囲外です", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                streamReader.Close();
                // Every base name must carry the marker. Stripping it restores the real name for
                // the second pass. The first unmarked name stops the loop early, so an iDevno
                // below 14 reports a missing item.
                for (iDevno = 0; iDevno < 14; iDevno++)
                {
                    if (16 < strBase[iDevno].Length && "[AnyWirecheckOK]" == strBase[iDevno].Substring(0, 16))
                    {
                        strBase[iDevno] = strBase[iDevno].Substring(16, strBase[iDevno].Length - 16);
                    }
                    else
                    {
                        break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                if (14 > iDevno)
                {
                    SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                    System.Windows.Forms.MessageBox.Show(this, "CSVファイル内データには基本設定14要素、回路設定 各9要素 すべて必要です",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Runs after the completeness check, so all three indexes come from the file.
                isRes = userCtrlA428SWJ2PW1R_Base.CheckPhaseLinePulseOut(iErrorBiPhase,
                    iErrorPoutBiPhaseSrc, iErrorPoutBiPhaseDst);
                if (false == isRes)
                {//相線とパルス出力の整合性エラー
                    SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                    System.Windows.Forms.MessageBox.Show(this, "基本設定(相線設定)に対してパルス出力１,２要素の設定が異常です。",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Circuit names are unmarked together: item n of all four circuits is handled
                // before item n+1, and any missing one stops the loop with iDevno below 9.
                for (iDevno = 0; iDevno < 9; iDevno++)
                {
                    if (16 < strCircuit1[iDevno].Length && "[AnyWirecheckOK]" == strCircuit1[iDevno].Substring(0, 16))
                    {
                        strCircuit1[iDevno] = strCircuit1[iDevno].Substring(16, strCircuit1[iDevno].Length - 16);
                    }
                    else
                    {
                        break;
                    }
                    if (16 < strCircuit2[iDevno].Length && "[AnyWirecheckOK]" == strCircuit2[iDevno].Substring(0, 16))
                    {
                        strCircuit2[iDevno] = strCircuit2[iDevno].Substring(16, strCircuit2[iDevno].Length - 16);
                    }
                    else
                    {
                        break;
                    }
                    if (16 < strCircuit3[iDevno].Length && "[AnyWirecheckOK]" == strCircuit3[iDevno].Substring(0, 16))
                    {
                        strCircuit3[iDevno] = strCircuit3[iDevno].Substring(16, strCircuit3[iDevno].Length - 16);
                    }
                    else
                    {
                        break;
                    }
                    if (16 < strCircuit4[iDevno].Length && "[AnyWirecheckOK]" == strCircuit4[iDevno].Substring(0, 16))
                    {
                        strCircuit4[iDevno] = strCircuit4[iDevno].Substring(16, strCircuit4[iDevno].Length - 16);
                    }
                    else
                    {
                        break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                if (9 > iDevno)
                {
                    SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                    System.Windows.Forms.MessageBox.Show(this, "CSVファイル内データには基本設定14要素、回路設定 各9要素 すべて必要です",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Second pass: the file is reopened and every row is applied, now that all rows
                // have passed validation.
                isRes = false;
                streamReader = new System.IO.StreamReader(strFilePath, GlobalVariable.gEncSJIS);
                streamReader.ReadLine();
                while (streamReader.Peek() >= 0)
                {
                    string[] fileString = streamReader.ReadLine().Split(',');
                    if (4 <= fileString.Length)
                    {
                        isRes = int.TryParse(fileString[3], out iTmp);
                        // iType 0 loads only the values and clears every check; any other iType
                        // uses the file's check column.
                        if(0 == iTmp)
                        {
                            isChecked = false;
                        }
                        else
                        {
                            isChecked = true;
                        }
                        if (0 == iType)
                        {
                            isChecked = false;
                        }
                        isRes = int.TryParse(fileString[2], out iTmp);
                        iIndex = iTmp;
                        for (iDevno = 0; iDevno < 14; iDevno++)
                        {
                            if ("基本設定" == fileString[0] && strBase[iDevno] == fileString[1])
                            {
                                // Per item, the index is set before the check box.
                                userCtrlA428SWJ2PW1R_Base.SetIndexComboBox(iDevno, iIndex);
                                userCtrlA428SWJ2PW1R_Base.SetCheckBox(iDevno, isChecked);
                                // The panel's isCheckAll flag drops to false at its first checked
                                // item.
                                if (false == isChecked)
                                {
                                    break;
                                }
                                isCheckAll[0] = false;
                                break;
                            }
                        }
                        for (iDevno = 0; iDevno < 9; iDevno++)
                        {
                            if ("回路1設定" == fileString[0] && strCircuit1[iDevno] == fileString[1] )
                            {
                                mUserCtrlCircuit[0].SetIndexComboBox(iDevno,iIndex);
                                mUserCtrlCircuit[0].SetCheckBox(iDevno, isChecked);
                                if (false == isChecked)
                                {
                                    break;
                                }
                                isCheckAll[1] = false;
                                break;
                            }
                            else if ("回路2設定" == fileString[0] && strCircuit2[iDevno] == fileString[1])
                            {
                                mUserCtrlCircuit[1].SetIndexComboBox(iDevno, iIndex);
                                mUserCtrlCircuit[1].SetCheckBox(iDevno, isChecked);
                                if (false == isChecked)
                                {
                                    break;
                                }
                                isCheckAll[2] = false;
                                break;
                            }
                            else if ("回路3設定" == fileString[0] && strCircuit3[iDevno] == fileString[1])
                            {
                                mUserCtrlCircuit[2].SetIndexComboBox(iDevno, iIndex);
                                mUserCtrlCircuit[2].SetCheckBox(iDevno, isChecked);
                                if (false == isChecked)
                                {
                                    break;
                                }
                                isCheckAll[3] = false;
                                break;
                            }
                            else if ("回路4設定" == fileString[0] && strCircuit4[iDevno] == fileString[1])
                            {
                                mUserCtrlCircuit[3].SetIndexComboBox(iDevno, iIndex);
                                mUserCtrlCircuit[3].SetCheckBox(iDevno, isChecked);
                                if (false == isChecked)
                                {
                                    break;
                                }
                                isCheckAll[4] = false;
                                break;
                            }
                        }                 
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                streamReader.Close();
                // A panel with no checked item shows [-] and gets misCheckAll false, so its next
                // header double-click checks everything; any other panel shows [+].
                for (iDevno = 0; iDevno < 5; iDevno++)
                {
                    if (isCheckAll[iDevno])
                    {
                        mLabel[iDevno].Text = PANELNAME[iDevno] + "[-]";
                        misCheckAll[iDevno] = false;
                    }
                    else
                    {
                        mLabel[iDevno].Text = PANELNAME[iDevno] + "[+]";
                        misCheckAll[iDevno] = true;
                    }
                }
                isRes = true;
            }
            catch(Exception ex)
            {
                // On an exception the reader is closed here. The splash is closed twice, by this
                // handler and by the finally block.
                if (null != streamReader)
                {
                    streamReader.Close();
                }
                SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                isRes = false;
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
            }
            return isRes;
        }
        /// <summary>設定値のチェックボックスと値(Index値)の選択状態をappinfoファイルに保存(フォームを閉じた時)</summary>
        public void SaveCheckIndex(int iType)
        {
            string strXMLIn = string.Empty;
            int iDevno = 0;
            int iItemLoop = 0;
            bool res;
            bool isChecked;
            int iIndex;
            int iPattern;

            // Skipped in adjust mode, so closing the form while adjusting keeps the earlier check
            // states in the file.
            if (this.misAdjustMode)
            {//アジャストモードのときは何もしない
                return;
            }
            // Only -1 is accepted; any other value shows an internal error message and returns.
            if (-1 != iType)
            {
                MessageBox.Show("内部異常(SaveCheckIndex)" + iType);
                return;
            }
            //appinfoファイル読み出し
            strXMLIn = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);
            if (string.Empty == strXMLIn)
            {
                // Writes to the pattern 1 keys, which LoadCheckIndex(-1) reads back.
                iPattern = 1;
                for (iItemLoop = 0; iItemLoop < 14; iItemLoop++)
                {
                    res = userCtrlA428SWJ2PW1R_Base.GetCheckBox(iItemLoop, out isChecked);
                    res = userCtrlA428SWJ2PW1R_Base.GetIndexComboBox(iItemLoop, out iIndex);
                    // Each item is stored as "check,index"; for example, "1,4" is a checked item
                    // at index 4.
                    if (isChecked)
                    {
                        res = XMLAccess.WriteString("A428SWJ2PW1R", 
                            CHK_INDEX_BASEPATTERN[iPattern] + iItemLoop.ToString(), "1," + iIndex.ToString());
                    }
                    else
                    {
                        res = XMLAccess.WriteString("A428SWJ2PW1R",
                            CHK_INDEX_BASEPATTERN[iPattern] + iItemLoop.ToString(), "0," + iIndex.ToString());
                    }
                }
                for (iDevno = 0; iDevno < 4; iDevno++)
                {
                    for (iItemLoop = 0; iItemLoop < 9; iItemLoop++)
                    {
                        res = mUserCtrlCircuit[iDevno].GetCheckBox(iItemLoop, out isChecked);
                        res = mUserCtrlCircuit[iDevno].GetIndexComboBox(iItemLoop, out iIndex);
                        if (isChecked)
                        {
                            res = XMLAccess.WriteString("A428SWJ2PW1R", 
                                CHK_INDEX_CIRCUITPATTERN[iDevno, iPattern] + iItemLoop.ToString(), "1," + iIndex.ToString());
                        }
                        else
                        {
                            res = XMLAccess.WriteString("A428SWJ2PW1R",
                                CHK_INDEX_CIRCUITPATTERN[iDevno, iPattern] + iItemLoop.ToString(), "0," + iIndex.ToString());
                        }
                    }
                }
                XMLAccess.UnLoad();
            }
            else if ("File None" != strXMLIn)
            {//XMLの方式変更以前から移行時のみを想定
                //XMLファイル読み込みエラー
                XMLAccess.UnLoad();
                mMessageBoxShow("設定ファイル(appinfo.xml)が壊れています。\n" +
                    "設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n" +
                    "[注意]各種設定は初期化されます。", 1, "設定ファイル");
                // As in Load, the application exits when the file is broken.
                System.Windows.Forms.Application.Exit();
                return;
            }
        }
        /// <summary>設定値のチェックボックスと値(Index値)の選択状態をappinfoファイルから読んでコントロールに表示(フォーム表示時とデフォルト値表示)</summary>
        /// <param name="iType">-1:記憶値表示,3:デフォルト値</param>
        public int LoadCheckIndex(int iType)
        {
            string strXMLIn = string.Empty;
            int iDevno = 0;
            int iItemLoop = 0;
            bool isRes,isAllCheckOff;
            int iIndex;
            int iTmp;
            int iPattern = 0;    //LoadCheckIndex(-1)は記憶値が優先される
            bool isError = false;

            if (this.misAdjustMode)
            {//アジャストモードのときは何もしない
                return -1;
            }
            // Values other than -1 and 3 are rejected with a message and return -1.
            if (-1 != iType && 3 != iType)
            {//-1,3以外はなにもしない
                MessageBox.Show("内部異常(SaveCheckIndex)" + iType);
                return -1;
            }
            //appinfoファイル読み出し
            strXMLIn = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);
            if (string.Empty == strXMLIn)
            {
                // -1 reads the stored state (pattern 1) and 3 reads the defaults (pattern 0). The
                // return value is that pattern number, or -1 after a rejection or a broken file.
                if (-1 == iType)
                {
                    iPattern = 1;
                    isRes = true;
                }    //フォーム表示
                else if (3 == iType)
                {
                    iPattern = 0;
                    isRes = true;
                }                 //デフォルト値表示
                else
                {
                    isRes = false;
                }
                if (isRes)
                {
                    isAllCheckOff = true;
                    for (iItemLoop = 0; iItemLoop < 14; iItemLoop++)
                    {
                        // ReadInt2 returns the check flag and the index of one "check,index"
                        // record. A missing or unreadable record sets isError, but the remaining
                        // items are still applied.
                        isRes = XMLAccess.ReadInt2("A428SWJ2PW1R",
                            CHK_INDEX_BASEPATTERN[iPattern] + iItemLoop.ToString(), out iTmp, out iIndex);
                        if (isRes)
                        {   //要素が取れた
                            userCtrlA428SWJ2PW1R_Base.SetIndexComboBox(iItemLoop, iIndex);
                            // The combo's enabled state follows the check box only for -1. Loading
                            // the defaults leaves the enabled states unchanged.
                            if (0 == iTmp)
                            {   //要素がOFFのとき
                                userCtrlA428SWJ2PW1R_Base.SetCheckBox(iItemLoop, false);
                                if (-1 == iType)
                                {//起動画面表示にてDisableにしておく
                                    userCtrlA428SWJ2PW1R_Base.SetEnableComboBox(iItemLoop, false);
                                }
                            }
                            else
                            {   //要素がONのとき
                                userCtrlA428SWJ2PW1R_Base.SetCheckBox(iItemLoop, true);
                                if (-1 == iType)
                                {//起動画面表示にてEnableにしておく
                                    userCtrlA428SWJ2PW1R_Base.SetEnableComboBox(iItemLoop, true);
                                }
                                isAllCheckOff = false;
                            }
                        }
                        else
                        {
                            isError = true;
                        }
                    }
                    // The header shows [-] only when no base item is checked.
                    if (isAllCheckOff)
                    {
                        mLabel[0].Text = PANELNAME[0] + "[-]";
                        misCheckAll[0] = false;
                    }
                    else
                    {
                        mLabel[0].Text = PANELNAME[0] + "[+]";
                        misCheckAll[0] = true;
                    }
                    for (iDevno = 0; iDevno < 4; iDevno++)
                    {
                        isAllCheckOff = true;
                        for (iItemLoop = 0; iItemLoop < 9; iItemLoop++)
                        {
                            isRes = XMLAccess.ReadInt2("A428SWJ2PW1R",
                                CHK_INDEX_CIRCUITPATTERN[iDevno, iPattern] + iItemLoop.ToString(), out iTmp, out iIndex);
                            if (isRes)
                            {
                                mUserCtrlCircuit[iDevno].SetIndexComboBox(iItemLoop, iIndex);
                                if (0 == iTmp)
                                {//要素がOFFのとき
                                    mUserCtrlCircuit[iDevno].SetCheckBox(iItemLoop, false);
                                    if (-1 == iType)
                                    {//起動画面表示にてDisableにしておく
                                        mUserCtrlCircuit[iDevno].SetEnableComboBox(iItemLoop, false);
                                    }
                                }
                                else
                                {   //要素がONのとき
                                    mUserCtrlCircuit[iDevno].SetCheckBox(iItemLoop, true);
                                    if (-1 == iType)
                                    {//起動画面表示にてEnableにしておく
                                        mUserCtrlCircuit[iDevno].SetEnableComboBox(iItemLoop, true);
                                    }
                                    isAllCheckOff = false;
                                }
                            }
                            else
                            {
                                isError = true;
                            }
                        }
                        if (isAllCheckOff)
                        {
                            mLabel[1 + iDevno].Text = PANELNAME[1 + iDevno] + "[-]";
                            misCheckAll[1 + iDevno] = false;
                        }
                        else
                        {
                            mLabel[1 + iDevno].Text = PANELNAME[1 + iDevno] + "[+]";
                            misCheckAll[1 + iDevno] = true;
                        }
                    }
                }
                XMLAccess.UnLoad();
                // After a partial read only an information message is shown, and the application
                // keeps running.
                if (isError)
                {
                    mMessageBoxShow("設定ファイル(appinfo.xml)が壊れている可能性があります。\n" +
                        "設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n" +
                        "[注意]各種設定は初期化されます。", 0, "設定ファイル");
                }
            }
            else if ("File None" == strXMLIn)
            {   //XMLファイルが存在しない
                // Without a settings file, every item is checked and given index -1, and every
                // header gets [+].
                for (iItemLoop = 0; iItemLoop < 14; iItemLoop++)
                {   //基本部分
                    userCtrlA428SWJ2PW1R_Base.SetIndexComboBox(iItemLoop, -1);
                    userCtrlA428SWJ2PW1R_Base.SetCheckBox(iItemLoop, true);
                }
                for (iDevno = 0; iDevno < 4; iDevno++)
                {
                    for (iItemLoop = 0; iItemLoop < 9; iItemLoop++)
                    {
                        mUserCtrlCircuit[iDevno].SetIndexComboBox(iItemLoop, -1);
                        mUserCtrlCircuit[iDevno].SetCheckBox(iItemLoop, true);
                    }
                }
                mLabel[0].Text = PANELNAME[0] + "[+]";
                misCheckAll[0] = true;
                mLabel[1].Text = PANELNAME[1] + "[+]";
                misCheckAll[1] = true;
                mLabel[2].Text = PANELNAME[2] + "[+]";
                misCheckAll[2] = true;
                mLabel[3].Text = PANELNAME[3] + "[+]";
                misCheckAll[3] = true;
                mLabel[4].Text = PANELNAME[4] + "[+]";
                misCheckAll[4] = true;
            }
            else
            {
                //XMLファイル読み込みエラー
                XMLAccess.UnLoad();
                mMessageBoxShow("設定ファイル(appinfo.xml)が壊れています。\n" +
                    "設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n" +
                    "[注意]各種設定は初期化されます。", 1, "設定ファイル");
                System.Windows.Forms.Application.Exit();
                return -1;
            }
            return(iPattern);
        }

        /// <summary>
        /// Stores the write button mode (0 write only, 1 write then read) in WRITEBUTTON and
        /// updates the menu checks; other values change nothing. UnLoad runs whether or not the
        /// file loaded.
        /// </summary>
        public void SetWriteButton(int iWriteType)
        {
            //ファイルの文字列取得
            string strXMLIn = string.Empty;
            strXMLIn = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);

            if (string.Empty == strXMLIn)
            {
                switch(iWriteType)
                {
                    case 0://書込みのみ実行
                        miWriteButtonDousa = 0;
                        XMLAccess.WriteString("A428SWJ2PW1R", "WRITEBUTTON", miWriteButtonDousa.ToString());
                        GetWriteButton();
                        break;
                    case 1://読込・書込み連続実行
                        miWriteButtonDousa = 1;
                        XMLAccess.WriteString("A428SWJ2PW1R", "WRITEBUTTON", miWriteButtonDousa.ToString());
                        GetWriteButton();
                        break;
                    default:
                        break;
                }
            }
            XMLAccess.UnLoad();
            return;
        }

        /// <summary>
        /// Mirrors miWriteButtonDousa into the two main menu items and returns it. Any non-zero
        /// value counts as write then read.
        /// </summary>
        public int GetWriteButton()
        {
            //メインフォームの情報取得
            if (0 == miWriteButtonDousa)
            {
                mForm.writeOnlyToolStripMenuItem.Checked = true;
                mForm.writeReadToolStripMenuItem.Checked = false;
            }
            else
            {
                mForm.writeOnlyToolStripMenuItem.Checked = false;
                mForm.writeReadToolStripMenuItem.Checked = true;
            }
            return miWriteButtonDousa;
        }

        /// <summary>MessageBox.Showのラッパー(Invokeできるようにする)</summary>
        private void mMessageBoxShow(string strMessage,int iLevel,string methodName)
        {
            // Level 0 shows an information box and any other level an error box; the method name
            // becomes part of the caption. It must run on the UI thread, so worker code reaches it
            // through Invoke.
            if (0 == iLevel)
            {
                MessageBox.Show(this, strMessage, "Information:"+methodName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this,strMessage, "Error:"+methodName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>[中断]ボタンがクリックされたとき</summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Targets the worker that matches the connection type. The radio buttons are disabled
            // while communication runs, so this is the worker in use.
            if (radioButton1.Checked)//Ethernet接続の場合
            {
                this.ModbusTcpSqlcEventObj.RequestCancel();
            }
            else
            {
                this.SLABCP2112HidEventObj.RequestCancel();
            }
        }

        //別スレッドから呼ばれるのでInvokeする&miReadWrite==4であればFormVerifyに表示
        private void ExecuteRequestErrorMessage(string strMessage, string strTitle,int iRW)
        {
            // Verify errors go to the verify window and monitor errors to the monitor window when
            // those are open. Otherwise the message is marshalled to this form's UI thread with
            // Invoke, which blocks the calling worker until the box is closed.
            if ((4 == iRW) && (null != this.formVerify) && (!this.formVerify.IsDisposed))
            {
                this.formVerify.MessageBoxShow(strMessage, 1, strTitle);
            }
            else if ((3 == iRW) && (null != this.formMonitor) && (!this.formMonitor.IsDisposed))
            {
                this.formMonitor.MessageBoxShow(strMessage, 1, strTitle);
            }
            else
            {
                this.Invoke(new Action<string, int, string>(mMessageBoxShow), strMessage, 1, strTitle);
            }
        }

        /// <summary> 入力のチェック正常時に通信制御開始(イベントProcからTimerが起動) </summary>
        /// 照合では別スレッドメソッドからInvokeで呼ぶ
        /// <param name="iRW">0:読出,1:書込,2:リセット,3:モニタ,4:照合</param>
        private bool ExecuteRequest(int iRW)
        {
            bool res;
            IPAddress ipAddr = null;

            // Log writing is turned off for monitor polling and on for every other operation. The
            // flag is global and keeps its value until the next request.
            if (3 == iRW)
            {
                GlobalVariable.gisLogWriteEnable = false;
            }
            else
            {
                GlobalVariable.gisLogWriteEnable = true;
            }

            int i;

            // Ethernet path: check the address and IP, build the commands, connect on port 502
            // (the standard Modbus TCP port), then send the first request.
            if (radioButton1.Checked)
            {
                //入力値チェック
                res = int.TryParse(comboBoxAWAddress.Text,out miAWAddress);
                if (false == res || 63 < miAWAddress || 0 > miAWAddress)
                {
                    Log.ErrorWrite("Modbus通信", "AnyWireアドレスが異常です(Error)");
                    ExecuteRequestErrorMessage("AnyWireアドレスが異常です", "Message",iRW);
                    return false;
                }
                res = IPAddress.TryParse(textBoxIPAddress.Text, out ipAddr);
                if (false == res)
                {
                    Log.ErrorWrite("Modbus通信", "IPアドレスが異常です(Error)");
                    ExecuteRequestErrorMessage("IPアドレスが異常です", "Message",iRW);
                    return false;
                }
                if (null == ModbusTcpSqlcEventObj)
                {
                    Log.ErrorWrite("Modbus通信", "内部異常です_1(ModbusTCP_SQLCスレッド未起動)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(ModbusTCP_SQLCスレッド未起動)", "ExecuteRequest",iRW);
                    return false;
                }
                //書き込みと読み出しデータの準備
                res = GetWriteReadCommand();
                // The commands are built from the current UI before connecting, so a failure here
                // leaves no connection open.
                if (false == res)
                {//明細のオブジェクト取得でエラー(内部異常)
                    return false;
                }
                try
                {
                    ModbusTcpSqlcEventObj.Connect(textBoxIPAddress.Text, 502);    //スレッド開始後かつ接続
                }
                catch (Exception exc)
                {
                    // These two HResult values are reported as a missing Modbus library; any other
                    // exception shows its code and text.
                    if ((unchecked((int)0x80131534) == exc.HResult)||(unchecked((int)0x80070002) == exc.HResult))
                    {
                        ModbusTcpSqlcEventObj.Disconnect();
                        Log.ErrorWrite("Modbus通信", "Anywire.Framework.ModbusTCP.dll ファイルが見つかりませんでした(Error)");
                        ExecuteRequestErrorMessage("Anywire.Framework.ModbusTCP.dll ファイルが見つかりません。\n実行ファイルと同じ場所に置いてください。",
                            "Modbus/TCP接続",iRW);
                    }
                    else
                    {
                        Log.ErrorWrite("Modbus通信", "" + exc.ToString() + "(Error)");
                        ExecuteRequestErrorMessage("" + exc.HResult.ToString() + "\n" + exc.ToString(), "Modbus/TCP接続",iRW);
                    }
                    return false;
                }
                // Connect can return without an exception and still not be connected, so the state
                // is checked explicitly.
                res = ModbusTcpSqlcEventObj.IsConnected();
                if (false == res)
                {
                    ModbusTcpSqlcEventObj.Disconnect();
                    Log.ErrorWrite("Modbus通信", "Ethernet接続できませんでした(Error)");
                    ExecuteRequestErrorMessage("Ethernet接続できませんでした。\nLANケーブル接続、IPアドレスなどを確認して下さい。", "Modbus/TCP接続",iRW);
                    return false;
                }
                //要求開始
                //miReadWrite,miStatusの設定とFWバージョン,シリーズ以外の要求(Notスレッド)
                if (0 <= iRW && 4 >= iRW)
                {
                    // Operations 0 to 4 all start with the fixed model code and firmware read, and
                    // CommThread_Event switches to the real first step when that batch ends.
                    // Example: a write (iRW 1) sends slot 7, then on its END sends slot 0 with
                    // WriteRequest or WriteReadRequest.
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_KISYU;  //イベントProcが参照する要求の状態(最初はFWバージョン要求に行かせる)
                    res = ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                }
                else if (5 == iRW)
                {
                    // Series read and series write go straight to slot 8, without the model check.
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_SERIES;  //Anywireシリーズ読み込み要求
                    res = ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                }
                else if (6 == iRW)
                {
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_SERIES;  //Anywireシリーズ書き込み要求
                    res = ModbusTcpSqlcEventObj.WriteRequest(this.miAWAddress,
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushWrite, this.misCrcEnable);
                }
                else
                {
                    Log.ErrorWrite("Modbus通信", "内部異常です_3(引数 範囲外)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(引数 範囲外)", "ExecuteRequest",iRW);
                    return false;
                }
                // A false result is treated as the worker still being busy with another request,
                // so the connection is dropped and the operation fails.
                if (false == res)
                {   //立ち上がっている(MessageBoxを表示して停止でも良いかもしれない)
                    ModbusTcpSqlcEventObj.Disconnect();
                    Log.ErrorWrite("Modbus通信", "内部異常です_4(他の要求が実行中のまま)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "ExecuteRequest",iRW);
                    return false;
                }
            }
            else
            {
                // USB path: the same sequence without the address and IP checks, since the USB
                // worker takes no address.
                if (null == SLABCP2112HidEventObj)
                {
                    Log.ErrorWrite("USB通信", "内部異常です_5(SLABCP2112スレッド未起動)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(SLABCP2112スレッド未起動)", "ExecuteRequest",iRW);
                    return false;
                }
                //書き込みと読み出しデータの準備
                res = GetWriteReadCommand();
                if (false == res)
                {//明細のオブジェクト取得でエラー(内部異常)
                    return false;
                }
                // Up to three connection attempts. A false result disconnects and retries; an
                // exception ends the operation at once.
                for (i = 0; i < 3; i++)
                {
                    try
                    {
                        res = SLABCP2112HidEventObj.Connect();    //スレッド開始後かつ接続
                        if (false == res)
                        {
                            SLABCP2112HidEventObj.Disconnect();
                            continue;
                        }
                    }
                    catch (Exception exc)
                    {
                        // This HResult is reported as missing USB libraries.
                        if (unchecked((int)0x80131524) == exc.HResult)
                        {
                            SLABCP2112HidEventObj.Disconnect();
                            Log.ErrorWrite("USB通信", "SLABHIDtoSMBus.dll/SLABHIDDevice.dll ファイルが見つかりませんでした(Error)");
                            ExecuteRequestErrorMessage("SLABHIDtoSMBus.dll/SLABHIDDevice.dll ファイルが見つかりません。\n実行ファイルと同じ場所に置いてください。",
                                "USB接続",iRW);
                        }
                        else
                        {
                            Log.ErrorWrite("USB通信", "" + exc.ToString() + "(Error)");
                            ExecuteRequestErrorMessage("" + exc.ToString(), "USB接続",iRW);
                        }
                        return false;
                    }
                    // A successful attempt leaves the loop with res true; after three failures res
                    // stays false.
                    break;
                }
                if (false == res)
                {
                    SLABCP2112HidEventObj.Disconnect();
                    Log.ErrorWrite("USB通信", "USB接続できませんでした(Error)");
                    ExecuteRequestErrorMessage("USB接続できませんでした。", "USB接続",iRW);
                    return false;
                }
                //要求開始
                //miReadWrite,miStatusの設定とFWバージョン,シリーズ以外の要求(Notスレッド)
                if (0 <= iRW && 4 >= iRW)
                {
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_KISYU;  //イベントProcが参照する要求の状態(最初はFWバージョン要求に行かせる)
                    res = SLABCP2112HidEventObj.ReadRequest(
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushRead);
                }
                else if (5 == iRW)
                {
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_SERIES;  //Anywireシリーズ読み込み要求
                    res = SLABCP2112HidEventObj.ReadRequest(
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushRead);
                }
                else if (6 == iRW)
                {
                    this.miReadWrite = iRW;
                    this.miStatus = REQUEST_SERIES;  //Anywireシリーズ書き込み要求
                    res = SLABCP2112HidEventObj.WriteRequest(
                        mstRequest[this.miStatus].isEnable, mstRequest[this.miStatus].ushWrite);
                }
                else
                {
                    Log.ErrorWrite("USB通信", "内部異常です_7(引数 範囲外)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(引数 範囲外)", "ExecuteRequest",iRW);
                    return false;
                }
                if (false == res)
                {   //立ち上がっている(MessageBoxを表示して停止でも良いかもしれない)
                    SLABCP2112HidEventObj.Disconnect();
                    Log.ErrorWrite("USB通信", "内部異常です_8(他の要求が実行中のまま)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "ExecuteRequest",iRW);
                    return false;
                }
            }
            // True means only that the first request was sent. Completion and errors arrive later
            // through CommThread_Event, which unlocks the controls again.
            return true;
        }

        /// <summary>個別通信ボタンが押されたとき、回路タブ選択状態にして応答が帰ってくるたびにタブを進める(すでにInvokeしているので直接)</summary>
        private void SelectTab(int iStatus)
        {
            //基本画面非対応
            if (0 == this.miWindowType)
            {
                // The free layout has no tabs, so nothing is selected.
                return;
            }
            if (0 <= iStatus && 4 >= iStatus)
            {//タブなしはStatus==0,FWverは飛ばすIndexなのでStatus==7以上は見ない
                this.tabControl1.SelectTab(iStatus);
                // DoEvents repaints the newly selected tab while the caller is still busy.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary> 全要素のチェックをONにする(UIスレッドから直接でInvokeも兼ねる予定)</summary>
        private void buttonCheckONAll_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to Cancel (the second button), so pressing Enter does
            // nothing.
            if (misButtonMsgEnable)
            {
                DialogResult result = MessageBox.Show("全要素のチェックをONにします。(通信なし)", "実行確認[一括チェックON]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            // On failure the error box is shown through Invoke. Because this handler already runs
            // on the UI thread, Invoke simply runs the call directly.
            if (false == SetEnableAllRequest(true))
            {
                Log.ErrorWrite("一括チェックON", "内部異常です_9(チェックボックスアクセス不可)(Error)");
                this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                    "内部異常です(チェックボックスアクセス不可)", 1, "buttonCheckONAll_Click");
                return;
            }
        }

        /// <summary> 全要素のチェックをOFFにする(UIスレッドから直接でInvokeも兼ねる予定)</summary>
        private void buttonCheckOFFAll_Click(object sender, EventArgs e)
        {
            // Same as buttonCheckONAll_Click, with false.
            if (misButtonMsgEnable)
            {
                DialogResult result = MessageBox.Show("全要素のチェックをOFFにします。(通信なし)", "実行確認[一括チェックOFF]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            if (false == SetEnableAllRequest(false))
            {
                Log.ErrorWrite("一括チェックOFF", "内部異常です_10(チェックボックスアクセス不可)(Error)");
                this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                    "内部異常です(チェックボックスアクセス不可)", 1, "buttonCheckOFFAll_Click");
                return;
            }
        }

        /// <summary> [読み出し]ボタンが押されたとき</summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            if (misButtonMsgEnable)
            {
                // Over Ethernet the prompt adds a warning to make sure GateServer is not measuring
                // this terminal.
                if (radioButton1.Checked)
                {
                    strMsg = "チェックONの要素に対してターミナルから設定値を読み出します。(通信あり)\n" +
                        "[注意事項]\nGateServerにて対象のターミナルと計測中(SXXX_mon.cfg/RXXX_mon.cfg)でないことを確認してから実施してください。";
                }
                else
                {
                    strMsg = "チェックONの要素に対してターミナルから設定値を読み出します。(通信あり)";
                }
                DialogResult result = MessageBox.Show(strMsg, "実行確認[読み出し]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            // Shows the base tab first; CommThread_Event moves to each circuit's tab as that
            // circuit starts.
            SelectTab(0);
            // Controls are locked before the request starts. If the start fails they are unlocked
            // here; otherwise CommThread_Event unlocks them when the run ends or fails.
            SetEnableControler(false);  //EnableButtonNotHandle
            if (false == ExecuteRequest(0))     //通信スレッド開始イベント
            {
                SetEnableControler(true);   //DisableButtonNotHandle
            }
        }

        /// <summary> [書き込み]ボタンが押されたとき</summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            if (misButtonMsgEnable)
            {
                if (radioButton1.Checked)
                {
                    strMsg = "チェックONの要素に対してターミナルへ設定値を書き込みます。(通信あり)\n" +
                        "[注意事項]\nGateServerにて対象のターミナルと計測中(SXXX_mon.cfg/RXXX_mon.cfg)でないことを確認してから実施してください。";
                }
                else
                {
                    strMsg = "チェックONの要素に対してターミナルへ設定値を書き込みます。(通信あり)";
                }
                DialogResult result = MessageBox.Show(strMsg, "実行確認[書き込み]",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            SelectTab(0);
            SetEnableControler(false);  //EnableButtonNotHandle
            // Operation 1 is a write. Whether each panel is also read back is decided later, from
            // miWriteButtonDousa.
            if (false == ExecuteRequest(1))     //通信スレッド開始イベント
            {
                SetEnableControler(true);   //DisableButtonNotHandle
            }
        }

        /// <summary> Resetボタンが押された </summary>
        protected void OnClickResetButton(object sender, System.EventArgs e)
        {
            string strMsg = "";
            if (misButtonMsgEnable)
            {
                if (radioButton1.Checked)
                {
                    strMsg = "選択項目の最大値・最小値・積算値のリセットを行います。(通信あり)\n" +
                        "[注意事項]\nGateServerにて対象のターミナルと計測中(SXXX_mon.cfg/RXXX_mon.cfg)でないことを確認してから実施してください。";
                }
                else
                {
                    strMsg = "選択項目の最大値・最小値・積算値のリセットを行います。(通信あり)";
                }
                DialogResult result = MessageBox.Show(strMsg, "実行確認[リセット]",
                MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            // Operation 2 writes only slot 5 after the model check. No tab is selected for a
            // reset.
            SetEnableControler(false);  //EnableButtonNotHandle
            if (false == ExecuteRequest(2))     //通信スレッド開始イベント
            {
                SetEnableControler(true);   //DisableButtonNotHandle
            }
        }

        /// <summary> 初期設定に戻すボタンがクリックされたとき</summary>
        private void buttonInitValue_Click(object sender, EventArgs e)
        {
            if (misButtonMsgEnable)
            {
                DialogResult result = MessageBox.Show("全要素の設定値を初期設定値に戻します。(通信なし)", "実行確認[初期設定値]",
                MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {//キャンセルボタンが押されたら何もしない
                    return;
                }
            }
            // Loads the pattern 0 defaults from the settings file into the controls; nothing is
            // sent to the terminal.
            LoadCheckIndex(3);  //デフォルト値を表示する
        }
        /// <summary> バージョン取得時の画面表示</summary>
        private void ShowFWVersion(ushort ushVersion)
        {
            // Runs on the UI thread through Invoke. It shows the version word in decimal and the
            // local time it was read.
            DateTime dtNow = DateTime.Now;
            labelFWVersion.Text = "Version " + ushVersion.ToString();
            this.labelDateTime.Text = "取得日時\n" + dtNow.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary> 要素名称の取得</summary>
        private string GetYousoName(int iStatus,int iArrayNo)
        {
            // Builds "section[item name]" for messages. Statuses outside 0 to 4, such as reset,
            // monitor or 100, give an empty string, which the cancel handler uses to choose a
            // generic message.
            string strYousoName = "";
            string name = "";
            string comment = "";

            switch (iStatus)
            {
                case 0:
                    userCtrlA428SWJ2PW1R_Base.GetName(iArrayNo, out name, out comment);
                    strYousoName = "基本設定[" + name + "]";
                    break;
                case 1:
                    mUserCtrlCircuit[0].GetName(iArrayNo, out name, out comment);
                    strYousoName = "回路1設定[" + name + "]";
                    break;
                case 2:
                    mUserCtrlCircuit[1].GetName(iArrayNo, out name, out comment);
                    strYousoName = "回路2設定[" + name + "]";
                    break;
                case 3:
                    mUserCtrlCircuit[2].GetName(iArrayNo, out name, out comment);
                    strYousoName = "回路3設定[" + name + "]";
                    break;
                case 4:
                    mUserCtrlCircuit[3].GetName(iArrayNo, out name, out comment);
                    strYousoName = "回路4設定[" + name + "]";
                    break;
            }
            return strYousoName;
        }
        /// <summary> 個別項目に対する通信の実体</summary>
        /// <param name="sender">iArrayNo,miReadWriteの保持者</param>
        /// <param name="e">処理結果</param>
        /// <param name="iOption">0:Modbus,1:CP2112</param> 
        private void ModbusThread_Event(Object sender, ThreadEventArgs e)
        {
            // Modbus events are handled as option 0.
            CommThread_Event(sender, e, 0);
        }
        private void CP2112Thread_Event(Object sender, ThreadEventArgs e)
        {
            // USB events are handled as option 1. Both workers report results with the same
            // ModbusTcpSqlcThread result constants.
            CommThread_Event(sender, e, 1);
        }
        /// <summary>
        /// Runs on the worker thread for every event. e.iType is the batch kind (0 read, 1 write, 2
        /// write then read). e.iResult is RESULT_END for a finished batch, RESULT_OK for one item's
        /// response, or an error code. miStatus tells which mstRequest slot the event belongs to.
        /// </summary>
        private void CommThread_Event(Object sender, ThreadEventArgs e, int iOption)
        {
            int i;
            bool res;
            ushort[] ushResponse1 = null;
            ushort[] ushResponse2 = null;
            string strYousoName = "";
            switch (e.iType)
            {
                case 0: case 1: case 2:
                    //EventProcは読み出し,書き込み状態のイベント処理とUIスレッド実行に別れる。
                    if (ModbusTcpSqlcThread.RESULT_END == e.iResult)
                    {
                        // A finished batch moves the sequence on according to its slot. Status 100
                        // falls into default, so the sequence stops there.
                        switch (this.miStatus)
                        {
                            default:
                                break;
                            case REQUEST_BASE: case REQUEST_CIRCUIT1: case REQUEST_CIRCUIT2: case REQUEST_CIRCUIT3:
                            case REQUEST_CIRCUIT4: case REQUEST_RESET:  //UI処理前に通信が終わっていく
                                // Looks for the next enabled circuit after the slot that just
                                // ended: slot 0 (base) starts at circuit index 0 and slot 2 at
                                // index 2. With circuits 1 and 3 enabled, a base run sends slot 1,
                                // then slot 3, then finishes. Slot 5 (reset) skips the loop
                                // because 5 is not below 4.
                                for (i = this.miStatus; i < 4; i++)
                                {
                                    if (mUserCtrlCircuit[i].Enabled)
                                    {
                                        // Selects the tab of the circuit about to be sent; Invoke
                                        // blocks until the UI thread has done so.
                                        this.Invoke(new Action<int>(this.SelectTab), i + 1);
                                        // miStatus is updated before the request, so the response
                                        // events of the new batch are matched to this circuit.
                                        this.miStatus = i + 1;    //進めてから(値はタブ番号)
                                        if (0 == iOption)
                                        {
                                            // The next batch uses the same kind as the one that
                                            // just ended, so a write-then-read run stays write
                                            // then read for every circuit.
                                            if (0 == e.iType)
                                            {//読み出し
                                                res = this.ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushRead, this.misCrcEnable);
                                            }
                                            else if (1 == e.iType)
                                            {
                                                res = this.ModbusTcpSqlcEventObj.WriteRequest(this.miAWAddress,
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushWrite, this.misCrcEnable);
                                            }
                                            else
                                            {
                                                res = this.ModbusTcpSqlcEventObj.WriteReadRequest(this.miAWAddress,
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushWrite, this.mstRequest[i + 1].ushRead,
                                                    this.misCrcEnable);
                                            }
                                            if (false == res)
                                            {
                                                this.ModbusTcpSqlcEventObj.Disconnect();
                                            }
                                        }
                                        else
                                        {
                                            if (0 == e.iType)
                                            {//読み出し
                                                res = this.SLABCP2112HidEventObj.ReadRequest(
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushRead);
                                            }
                                            else if (1 == e.iType)
                                            {
                                                res = this.SLABCP2112HidEventObj.WriteRequest(
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushWrite);
                                            }
                                            else
                                            {
                                                res = this.SLABCP2112HidEventObj.WriteReadRequest(
                                                    this.mstRequest[i + 1].isEnable, this.mstRequest[i + 1].ushWrite, this.mstRequest[i + 1].ushRead);
                                            }
                                            if (false == res)
                                            {
                                                this.SLABCP2112HidEventObj.Disconnect();
                                            }
                                        }
                                        if (false == res)
                                        {   //立ち上がっている(MessageBoxを表示して停止でも良いかもしれない)
                                            // 100 marks the sequence as failed, so later events do
                                            // not move it on.
                                            this.miStatus = 100;
                                            Log.ErrorWrite("内部異常", "内部異常です_13(他の要求が実行中のまま)");
                                            ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "CommThread_Event",this.miReadWrite);
                                        }
                                        break;
                                    }
                                }
                                // An i below 4 means a circuit batch was started, so this event is
                                // finished.
                                if (4 > i)
                                {
                                    break;
                                }
                                //以降は回路選択が終わるか，回路全OFF時
                                if (0 == iOption)
                                {
                                    this.ModbusTcpSqlcEventObj.Disconnect();
                                }
                                else
                                {
                                    this.SLABCP2112HidEventObj.Disconnect();
                                }
                                // Reached only when no circuit is left: the connection is closed
                                // and a completion message for the batch kind is shown. Verify
                                // runs report their end in the verify window.
                                if (0 == e.iType)
                                {
                                    if ((4 == this.miReadWrite) && (null != this.formVerify) && (!this.formVerify.IsDisposed))
                                    {
                                        Log.Write("通信終了", "照合終了しました。");
                                        this.formVerify.MessageBoxShow("照合終了しました。",0, "Message");
                                    }
                                    else
                                    {
                                        Log.Write("通信終了", "読み出し終了しました。");
                                        this.Invoke(new Action<string,int,string>(mMessageBoxShow),
                                            "読み出し終了しました。",0,"Message");
                                    }
                                }
                                else if (1 == e.iType)
                                {
                                    Log.Write("通信終了", "書き込み終了しました。");
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                        "書き込み終了しました。", 0, "Message");
                                }
                                else
                                {
                                    Log.Write("通信終了", "書き込み・読み出し終了しました。");
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                        "書き込み・読み出し終了しました。", 0, "Message");
                                }
                                // Unlocks the form through the UI thread once the sequence is
                                // complete.
                                this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                break;
                            case REQUEST_MONITOR:
                                // Monitor batches do not chain here; the UI thread restarts
                                // timer1, which sends the next poll.
                                this.Invoke(new Action<bool>(this.mStartStopTimer), true);
                                break;
                            case REQUEST_KISYU:
                                // The model batch is always a read, so the real first step is
                                // chosen from miReadWrite.
                                this.miStatus = REQUEST_BASE;  //ここに入るのはREAD
                                if (0 == iOption)
                                {
                                    if (0 == this.miReadWrite)
                                    {
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        res = this.ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                                    }
                                    else if (1 == this.miReadWrite)
                                    {   //読み出し・書き込みの場合
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        // Write mode picks a plain write or write then read from
                                        // the menu setting, and that kind carries through the
                                        // circuit loop.
                                        if (0 == this.miWriteButtonDousa)
                                        {
                                            res = this.ModbusTcpSqlcEventObj.WriteRequest(this.miAWAddress,
                                                this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite, this.misCrcEnable);
                                        }
                                        else
                                        {
                                            res = this.ModbusTcpSqlcEventObj.WriteReadRequest(this.miAWAddress,
                                                this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite,
                                                this.mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                                        }
                                    }
                                    else if (2 == this.miReadWrite)
                                    {   //リセットの場合
                                        // Reset writes slot 5. Its END then closes the connection
                                        // without visiting any circuit.
                                        this.miStatus = REQUEST_RESET;
                                        res = this.ModbusTcpSqlcEventObj.WriteRequest(this.miAWAddress,
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite, this.misCrcEnable);
                                    }
                                    else if (3 == this.miReadWrite)
                                    {   //モニタ測定値受信の場合
                                        //要求はタイマーイベントだけで発生し，発生ごとに履歴を保持する
                                        this.miStatus = REQUEST_MONITOR;
                                        // The first monitor read starts here. After its END,
                                        // timer1 sends each following read.
                                        res = this.ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                                    }
                                    else if (4 == this.miReadWrite)
                                    {   //照合の場合
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        res = this.ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead, this.misCrcEnable);
                                    }
                                    else
                                    {   //iType不正
                                        // Unknown operation: disconnect and mark the sequence as
                                        // failed.
                                        this.ModbusTcpSqlcEventObj.Disconnect();
                                        this.miStatus = 100;
                                        Log.ErrorWrite("Modbus通信", "内部異常です_14(引数 範囲外)(Error)");
                                        this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                            "内部異常です(引数 範囲外)(Error)", 1, "CommThread_Event");
                                        break;
                                    }
                                    if (false == res)
                                    {   //立ち上がっている(MessageBoxを表示して停止でも良いかもしれない)
                                        this.ModbusTcpSqlcEventObj.Disconnect();
                                        this.miStatus = 100;
                                        Log.ErrorWrite("内部異常", "内部異常です_15(他の要求が実行中のまま)");
                                        ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "CommThread_Event",this.miReadWrite);
                                    }
                                }
                                else
                                {
                                    // The USB branch matches the Modbus branch, without the
                                    // address and CRC arguments.
                                    if (0 == this.miReadWrite)
                                    {
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        res = this.SLABCP2112HidEventObj.ReadRequest(
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead);
                                    }
                                    else if (1 == this.miReadWrite)
                                    {   //読み出し・書き込みの場合
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        if (0 == this.miWriteButtonDousa)
                                        {
                                            res = this.SLABCP2112HidEventObj.WriteRequest(
                                                this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite);
                                        }
                                        else
                                        {
                                            res = this.SLABCP2112HidEventObj.WriteReadRequest(
                                                this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite,
                                                this.mstRequest[this.miStatus].ushRead);
                                        }
                                    }
                                    else if (2 == this.miReadWrite)
                                    {   //リセットの場合
                                        this.miStatus = REQUEST_RESET;
                                        res = this.SLABCP2112HidEventObj.WriteRequest(
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushWrite);
                                    }
                                    else if (3 == this.miReadWrite)
                                    {   //モニタ測定値受信の場合
                                        //要求はタイマーイベントだけで発生し，発生ごとに履歴を保持する
                                        this.miStatus = REQUEST_MONITOR;
                                        res = this.SLABCP2112HidEventObj.ReadRequest(
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead);
                                    }
                                    else if (4 == this.miReadWrite)
                                    {   //照合の場合
                                        this.miStatus = REQUEST_BASE;    //基本側から進める
                                        res = this.SLABCP2112HidEventObj.ReadRequest(
                                            this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead);
                                    }
                                    else
                                    {   //iType不正
                                        this.SLABCP2112HidEventObj.Disconnect();
                                        this.miStatus = 100;
                                        Log.ErrorWrite("USB通信", "内部異常です_16(引数 範囲外)(Error)");
                                        this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                            "内部異常です(引数 範囲外)(Error)", 1, "CommThread_Event");
                                        break;
                                    }
                                    if (false == res)
                                    {   //立ち上がっている(MessageBoxを表示して停止でも良いかもしれない)
                                        this.SLABCP2112HidEventObj.Disconnect();
                                        this.miStatus = 100;
                                        Log.ErrorWrite("内部異常", "内部異常です_17(他の要求が実行中のまま)");
                                        ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "CommThread_Event",this.miReadWrite);
                                    }
                                }
                                break;
                            case REQUEST_SERIES:
                                // Series operations are single batches: the connection closes and
                                // the series window is told that they ended.
                                if (0 == iOption)
                                {
                                    this.ModbusTcpSqlcEventObj.Disconnect();
                                }
                                else
                                {
                                    this.SLABCP2112HidEventObj.Disconnect();
                                }
                                this.formAnywireSeries.MessageBoxShow("終了しました。",0, "Message");
                                break;
                        }
                    }
                    else
                    {
                        // One item's response: first check for a missing response or an error
                        // reply, then, for writes, the echo; only then is the value applied
                        // according to the slot.
                        if (ModbusTcpSqlcThread.RESULT_OK == e.iResult)
                        {
                            //受信データのオブジェクトを読み替える
                            ushResponse1 = e.pushResponse1;
                            ushResponse2 = e.pushResponse2;
                            // A missing first response word is an error for every request kind.
                            // The batch is cancelled, the item is named in the message and the
                            // controls are unlocked.
                            if (null == ushResponse1)
                            {//空オブジェクトを返してきたので標準応答は要素1コも必要
                                if (0 == iOption)
                                {
                                    this.ModbusTcpSqlcEventObj.RequestCancel();
                                }
                                else
                                {
                                    this.SLABCP2112HidEventObj.RequestCancel();
                                }
                                strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                this.miStatus = 100;
                                Log.ErrorWrite("レスポンスデータ異常", strYousoName + "レスポンスデータなし");
                                ExecuteRequestErrorMessage("レスポンスデータ異常です。(レスポンスデータなし)",
                                    strYousoName, this.miReadWrite);
                                this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                break;
                            }
                            //レスポンスデータチェック(0値の判定用でMaskはしない,要素1のみ確認)
                            if (0x7F00 == (ushResponse1[0] & 0x7F00))
                            {
                                // A response whose high byte has every bit of 0x7F00 set is the
                                // terminal's error reply. The batch is cancelled before the reply
                                // is decoded.
                                if (0 == iOption)
                                {
                                    this.ModbusTcpSqlcEventObj.RequestCancel();
                                }
                                else
                                {
                                    this.SLABCP2112HidEventObj.RequestCancel();
                                }
                                strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                this.miStatus = 100;
                                // Keeps only the low byte, where each set bit adds one line to the
                                // message. For example, a response 0x7F05 becomes 0x05, lists bits
                                // 0 and 2, and is logged as 0x05.
                                ushResponse1[0] = (ushort)(ushResponse1[0] & 0x00FF);
                                string errormsg = "エラー内容";
                                if (0x0001 == (ushResponse1[0] & 0x0001))
                                {
                                    errormsg += "\n・未定義コマンド(コマンド)";
                                }
                                if (0x0002 == (ushResponse1[0] & 0x0002))
                                {
                                    errormsg += "\n・指定要素範囲外(計測モード,要素,データアドレス)";
                                }
                                if (0x0004 == (ushResponse1[0] & 0x0004))
                                {
                                    errormsg += "\n・指定範囲外：設定値変更要求";
                                }
                                if (0x0008 == (ushResponse1[0] & 0x0008))
                                {
                                    errormsg += "\n・仕様未定義(bit3 ON)";
                                }
                                if (0x0010 == (ushResponse1[0] & 0x0010))
                                {
                                    errormsg += "\n・更新フラグエラー";
                                }
                                if (0x0020 == (ushResponse1[0] & 0x0020))
                                {
                                    errormsg += "\n・電力量データ要求エラー";
                                }
                                if (0x0040 == (ushResponse1[0] & 0x0040))
                                {
                                    errormsg += "\n・設定変更中";
                                }
                                if (0x0080 == (ushResponse1[0] & 0x0080))
                                {
                                    errormsg += "\n・仕様未定義(bit7 ON)";
                                }
                                Log.ErrorWrite("レスポンスデータ異常", strYousoName + "エラーレスポンス0x" + ushResponse1[0].ToString("x2"));
                                ExecuteRequestErrorMessage("レスポンスデータ異常です。(エラーレスポンス0x" + ushResponse1[0].ToString("x2") + ")\n" + errormsg,
                                    strYousoName, this.miReadWrite);
                                this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                break;
                            }
                            //要求値と一致確認(Maskは必要)
                            if (1 == e.iType)
                            {
                                // A write must be echoed as the sent word masked with the panel's
                                // mask; a mismatch cancels the batch.
                                if ((mstRequest[this.miStatus].ushWrite[e.iArrayNo] & mstRequest[this.miStatus].ushWriteMask) != ushResponse1[0])
                                {
                                    if (0 == iOption)
                                    {
                                        this.ModbusTcpSqlcEventObj.RequestCancel();
                                    }
                                    else
                                    {
                                        this.SLABCP2112HidEventObj.RequestCancel();
                                    }
                                    strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                    this.miStatus = 100;
                                    Log.ErrorWrite("レスポンスデータ異常", strYousoName + "要求に対するレスポンス異常");
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                        "レスポンスデータ異常です。(要求に対するレスポンス異常)", 1, strYousoName);
                                    this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    break;
                                }
                            }
                            else if(2 == e.iType)
                            {
                                // Write then read checks the echo in the first response and
                                // expects the value read back in the second one.
                                if ((mstRequest[this.miStatus].ushWrite[e.iArrayNo] & mstRequest[this.miStatus].ushWriteMask) != ushResponse1[0])
                                {
                                    if (0 == iOption)
                                    {
                                        this.ModbusTcpSqlcEventObj.RequestCancel();
                                    }
                                    else
                                    {
                                        this.SLABCP2112HidEventObj.RequestCancel();
                                    }
                                    strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                    this.miStatus = 100;
                                    Log.ErrorWrite("レスポンスデータ異常", strYousoName + "要求に対するレスポンス異常");
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                        "レスポンスデータ異常です。(要求に対するレスポンス異常)", 1, strYousoName);
                                    this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    break;
                                }
                                if (null == ushResponse2)
                                {//空オブジェクトを返してきたのでデータ要素1コ要素2コも必要
                                    if (0 == iOption)
                                    {
                                        this.ModbusTcpSqlcEventObj.RequestCancel();
                                    }
                                    else
                                    {
                                        this.SLABCP2112HidEventObj.RequestCancel();
                                    }
                                    strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                    this.miStatus = 100;
                                    Log.ErrorWrite("レスポンスデータ異常", strYousoName + "レスポンスデータなし");
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow), 
                                        "レスポンスデータ異常です。(レスポンスデータなし)", 1, strYousoName);
                                    this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    break;
                                }
                                //受信データエラーレスポンスチェック(0値の判定用でMaskはしない,要素2のみ確認)
                                if (0x7F00 == (ushResponse2[0] & 0x7F00))
                                {
                                    if (0 == iOption)
                                    {
                                        this.ModbusTcpSqlcEventObj.RequestCancel();
                                    }
                                    else
                                    {
                                        this.SLABCP2112HidEventObj.RequestCancel();
                                    }
                                    strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                    this.miStatus = 100;
                                    // The second response is decoded with the same bit list as the
                                    // first.
                                    ushResponse2[0] = (ushort)(ushResponse2[0] & 0x00FF);
                                    string errormsg = "エラー内容";
                                    if (0x0001 == (ushResponse2[0] & 0x0001))
                                    {
                                        errormsg += "\n・未定義コマンド(コマンド)";
                                    }
                                    if (0x0002 == (ushResponse2[0] & 0x0002))
                                    {
                                        errormsg += "\n・指定要素範囲外(計測モード,要素,データアドレス)";
                                    }
                                    if (0x0004 == (ushResponse2[0] & 0x0004))
                                    {
                                        errormsg += "\n・指定範囲外：設定値変更要求";
                                    }
                                    if (0x0008 == (ushResponse2[0] & 0x0008))
                                    {
                                        errormsg += "\n・仕様未定義(bit3 ON)";
                                    }
                                    if (0x0010 == (ushResponse2[0] & 0x0010))
                                    {
                                        errormsg += "\n・更新フラグエラー";
                                    }
                                    if (0x0020 == (ushResponse2[0] & 0x0020))
                                    {
                                        errormsg += "\n・電力量データ要求エラー";
                                    }
                                    if (0x0040 == (ushResponse2[0] & 0x0040))
                                    {
                                        errormsg += "\n・設定変更中";
                                    }
                                    if (0x0080 == (ushResponse2[0] & 0x0080))
                                    {
                                        errormsg += "\n・仕様未定義(bit7 ON)";
                                    }
                                    Log.ErrorWrite("レスポンスデータ異常", strYousoName + "エラーレスポンス0x" + ushResponse2[0].ToString("x2"));
                                    this.Invoke(new Action<string, int, string>(mMessageBoxShow),
                                        "レスポンスデータ異常です。(エラーレスポンス0x" + ushResponse2[0].ToString("x2") + ")\n" + errormsg, 1, strYousoName);
                                    this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    break;
                                }
                            }
                            // Applies the value according to the slot. Reset responses need
                            // nothing beyond the echo check.
                            switch (this.miStatus)
                            {
                                case REQUEST_RESET://リセットモード([設定変更]単独)の場合
                                    break;
                                case REQUEST_BASE: //基本設定の場合(一体型はこっち)
                                    // Write then read shows the value read back. A plain read
                                    // either fills the combo or, in verify runs, compares the
                                    // value with the combo. A plain write has nothing to show.
                                    if (2 == e.iType)
                                    {   //書き込み・読み出しの場合の処理
                                        res =  userCtrlA428SWJ2PW1R_Base.SetDataComboBox(e.iArrayNo, ushResponse2[0]);
                                    }
                                    else if (0 == e.iType)
                                    {
                                        if (4 == this.miReadWrite)
                                        {   //照合の場合
                                            if (null != this.formVerify && !this.formVerify.IsDisposed)
                                            {
                                                int iCheck;
                                                string strValue="";
                                                // The code treats 0 as a match and 1 as a mismatch,
                                                // and both are recorded in the verify window. Any
                                                // other result is an unusable value and stops the
                                                // run.
                                                iCheck = userCtrlA428SWJ2PW1R_Base.CheckData(e.iArrayNo, ushResponse1[0], out strValue);
                                                if (0 == iCheck)
                                                {//値が一致
                                                    this.formVerify.SetResultDataBase(e.iArrayNo, strValue, true);
                                                    res = true;     //UIへの反映成功(パネル左側チェックボックスON)
                                                }
                                                else if (1 == iCheck)
                                                {//値が不一致
                                                    this.formVerify.SetResultDataBase(e.iArrayNo, strValue, false);
                                                    res = true;     //UIへの反映成功(パネル左側チェックボックスON)
                                                }
                                                else
                                                {//なにかが異常
                                                    res = false;    //値が正しくない
                                                }
                                            }
                                            else
                                            {//照合用パネル異常
                                                res = false;
                                            }
                                        }
                                        else
                                        {//通常受信の場合
                                            //UI反映(読み出し)
                                            res = userCtrlA428SWJ2PW1R_Base.SetDataComboBox(e.iArrayNo, ushResponse1[0]);
                                        }
                                    }
                                    else
                                    {
                                        res = true;
                                    }
                                    // A handled item has its combo and check box re-enabled, which
                                    // shows progress while the rest of the panel stays locked.
                                    if (res)
                                    {
                                        userCtrlA428SWJ2PW1R_Base.SetEnableComboBox(e.iArrayNo, true);
                                        userCtrlA428SWJ2PW1R_Base.SetEnableCheckBox(e.iArrayNo, true);
                                    }
                                    else
                                    {   //(値が正しくない)
                                        // A value the control rejects cancels the batch and is
                                        // reported as out of range.
                                        if (0 == iOption)
                                        {
                                            this.ModbusTcpSqlcEventObj.RequestCancel();
                                        }
                                        else
                                        {
                                            this.SLABCP2112HidEventObj.RequestCancel();
                                        }
                                        strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                        this.miStatus = 100;
                                        Log.ErrorWrite("レスポンスデータ異常", strYousoName + "範囲外");
                                        ExecuteRequestErrorMessage("レスポンスデータ異常です。(範囲外)",
                                            strYousoName, this.miReadWrite);
                                        this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    }
                                    break;
                                case REQUEST_CIRCUIT1: case REQUEST_CIRCUIT2: case REQUEST_CIRCUIT3: case REQUEST_CIRCUIT4:
                                    //回路1,回路タブと回路1～4の関係なので-1
                                    i = this.miStatus - 1;
                                    // Slots 1 to 4 map to circuit controls 0 to 3; everything else
                                    // works as in the base slot.
                                    if (2 == e.iType)
                                    {   //書き込み・読み出しの場合の処理
                                        res = mUserCtrlCircuit[i].SetDataComboBox(e.iArrayNo, ushResponse2[0]);
                                    }
                                    else if (0 == e.iType)
                                    {
                                        if (4 == this.miReadWrite)
                                        {   //照合の場合
                                            if (null != this.formVerify && !this.formVerify.IsDisposed)
                                            {
                                                int iCheck;
                                                string strValue = "";
                                                iCheck = mUserCtrlCircuit[i].CheckData(e.iArrayNo,
                                                    ushResponse1[0], out strValue);
                                                if (0 == iCheck)
                                                {//値が一致
                                                    this.formVerify.SetResultDataCircuit(i, e.iArrayNo, strValue, true);
                                                    res = true;     //UIへの反映成功(パネル左側チェックボックスON)
                                                }
                                                else if (1 == iCheck)
                                                {//値が不一致
                                                    this.formVerify.SetResultDataCircuit(i, e.iArrayNo, strValue, false);
                                                    res = true;     //UIへの反映成功(パネル左側チェックボックスON)
                                                }
                                                else
                                                {//なにかが異常
                                                    res = false;    //値が正しくない
                                                }
                                            }
                                            else
                                            {//照合用パネル異常
                                                res = false;    //値が正しくない
                                            }
                                        }
                                        else
                                        {//通常受信の場合
                                            //UI反映(読み出し)
                                            res = mUserCtrlCircuit[i].SetDataComboBox(e.iArrayNo, ushResponse1[0]);
                                        }
                                    }
                                    else
                                    {
                                        res = true;
                                    }
                                    if (res)
                                    {
                                        mUserCtrlCircuit[i].SetEnableComboBox(e.iArrayNo, true);
                                        mUserCtrlCircuit[i].SetEnableCheckBox(e.iArrayNo, true);
                                    }
                                    else
                                    {   //(値が正しくない)
                                        if (0 == iOption)
                                        {
                                            this.ModbusTcpSqlcEventObj.RequestCancel();
                                        }
                                        else
                                        {
                                            this.SLABCP2112HidEventObj.RequestCancel();
                                        }
                                        strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                                        this.miStatus = 100;
                                        Log.ErrorWrite("レスポンスデータ異常", strYousoName + "範囲外");
                                        ExecuteRequestErrorMessage("レスポンスデータ異常です。(範囲外)",
                                            strYousoName, this.miReadWrite);
                                        this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                    }
                                    break;
                                case REQUEST_MONITOR: //モニタ読み出し要求の場合
                                    // Monitor items come in threes: one value split into high,
                                    // middle and low bytes. Example: bytes 0x12, 0x34 and 0x56
                                    // build 0x1200, then 0x123400, then 0x123456, which is shown
                                    // as value iArrayNo / 3.
                                    if (0 == (e.iArrayNo % 3))
                                    {   //HH
                                        // If the next item exists and is disabled, the first item
                                        // alone is the value and is passed on unchanged. The same
                                        // happens for a first item with no slot after it.
                                        if ((e.iArrayNo + 2) <= mstRequest[this.miStatus].isEnable.Length)
                                        {
                                            if (false == mstRequest[this.miStatus].isEnable[e.iArrayNo + 1])
                                            {   //要素が１つの時
                                                if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                                                {
                                                    this.formMonitor.SetDataText(e.iArrayNo / 3, ushResponse1[0], true);
                                                }
                                            }
                                            else
                                            {
                                                // Only the low byte of each word is used.
                                                this.mulDataHML = (uint)(ushResponse1[0] & 0x000000FF);
                                                this.mulDataHML <<= 8;
                                            }
                                        }
                                        else
                                        {
                                            if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                                            {
                                                this.formMonitor.SetDataText(e.iArrayNo / 3, ushResponse1[0], true);
                                            }
                                        }
                                    }
                                    else if (1 == (e.iArrayNo % 3))
                                    {   //HM
                                        this.mulDataHML += (uint)(ushResponse1[0] & 0x000000FF);
                                        this.mulDataHML <<= 8;
                                    }
                                    else
                                    {   //HL
                                        this.mulDataHML += (uint)(ushResponse1[0] & 0x000000FF);
                                        if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                                        {
                                            // (iArrayNo - 2) / 3 gives the same value number as
                                            // the first of the three items; for example, items 3,
                                            // 4 and 5 all give value 1.
                                            this.formMonitor.SetDataText((e.iArrayNo - 2) / 3, this.mulDataHML, true);
                                        }
                                    }
                                    break;
                                case REQUEST_KISYU:
                                    // Item 0 is the model code and must equal 19; any other value
                                    // cancels the run before any setting is sent. Item 1 is the
                                    // firmware version.
                                    if (0 == e.iArrayNo)
                                    {
                                        if (19 == ushResponse1[0])//機種コード=19　for 4回路電力測定ターミナル
                                        {
                                        }
                                        else
                                        {
                                            if (0 == iOption)
                                            {
                                                this.ModbusTcpSqlcEventObj.RequestCancel();
                                            }
                                            else
                                            {
                                                this.SLABCP2112HidEventObj.RequestCancel();
                                            }
                                            this.miStatus = 100;
                                            ExecuteRequestErrorMessage("4回路電力測定ターミナルではありません。(機種コード異常)",
                                                "Message", this.miReadWrite);
                                            this.Invoke(new Action<bool>(this.SetEnableControler), true);
                                        }
                                    }
                                    else if (1 == e.iArrayNo)
                                    {
                                        this.Invoke(new Action<ushort>(this.ShowFWVersion), ushResponse1[0]);
                                    }
                                    break;
                                case REQUEST_SERIES:
                                    // A series read passes the value to the series window; a
                                    // series write has nothing to show.
                                    if (0 == e.iType)
                                    {
                                        this.formAnywireSeries.SetData(ushResponse1[0]);
                                    }
                                    break;
                                default:
                                    this.ExecuteRequestErrorMessage("内部異常です(範囲外)", "CommThread_Event",this.miReadWrite);
                                    break;
                            }
                        }
                        else if (ModbusTcpSqlcThread.RESULT_TMOUT == e.iResult)
                        {   //応答がタイムアウトした
                            // A timeout names the item in flight and unlocks the form.
                            strYousoName = GetYousoName(this.miStatus, e.iArrayNo);
                            this.ExecuteRequestErrorMessage("タイムアウトしました", strYousoName,this.miReadWrite);
                            this.Invoke(new Action<bool>(this.SetEnableControler), true);
                        }
                        else if (ModbusTcpSqlcThread.RESULT_DISCONNECT == e.iResult)
                        {   //通信が切断されている(wrapでRead/WriteするのでIsConnectedで事前に検出できない)
                            this.ExecuteRequestErrorMessage("通信が切断されてます", "Message",this.miReadWrite);
                            this.Invoke(new Action<bool>(this.SetEnableControler), true);
                        }
                        else if (ModbusTcpSqlcThread.RESULT_CRCERROR == e.iResult)
                        {
                            this.ExecuteRequestErrorMessage("CRC通信異常です。", "Message", this.miReadWrite);
                            this.Invoke(new Action<bool>(this.SetEnableControler), true);
                        }
                        else if (ModbusTcpSqlcThread.RESULT_CANCEL == e.iResult)
                        {   //利用者の意志で中断した
                            // A cancel during monitor polling is the normal way to stop and only
                            // unlocks the form. Any other cancel warns that the items before the
                            // named one have already been sent.
                            if (REQUEST_MONITOR != this.miStatus)
                            {//モニタ測定値受信時の正常中断以外の場合
                                string strYousoName2 = "";
                                string strError = "";
                                strYousoName2 = GetYousoName(this.miStatus, e.iArrayNo);
                                if ("" == strYousoName2)
                                {
                                    strError = "中断しました。\n通信が正しく行われてない可能性もありますのでご注意ください。";
                                }
                                else
                                {
                                    strError = strYousoName2 + "の送信途中で中断しました。\n" +
                                        strYousoName2 + "の前までは送信済みですが、通信が正しく行われてない可能性もありますのでご注意ください。";
                                }
                                ExecuteRequestErrorMessage(strError, "Message", this.miReadWrite);
                                this.Invoke(new Action<bool>(this.SetEnableControler), true);
                            }
                            else
                            {//モニタ測定値受信時の正常中断の場合
                                this.Invoke(new Action<bool>(this.SetEnableControler), true);
                            }
                        }
                        else
                        {
                            // Any other result shows the item index and unlocks the form.
                            this.ExecuteRequestErrorMessage("異常でした[" + e.iArrayNo + "]\n→ログファイルに出力",
                                "Message", this.miReadWrite);
                            this.Invoke(new Action<bool>(this.SetEnableControler), true);
                        }
                    }
                    break;
                default:
                    // An unknown event kind also stops an open monitor window.
                    this.ExecuteRequestErrorMessage("内部異常です(範囲外)", "CommThread_Event",this.miReadWrite);
                    if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                    {
                        this.formMonitor.Stop();
                    }
                    break;
            }
        }

        /// <summary>フォームの各要素の有効無効制御</summary>
        private void SetEnableControler(bool isEnable)
        {
            //Base
            userCtrlA428SWJ2PW1R_Base.SetEnableComboBox(-1, isEnable);
            // Each control is called with item index -1, the same index the bulk check functions
            // use for a whole panel.
            userCtrlA428SWJ2PW1R_Base.SetEnableCheckBox(-1, isEnable);
            //Circuit1
            mUserCtrlCircuit[0].SetEnableComboBox(-1, isEnable);
            mUserCtrlCircuit[0].SetEnableCheckBox(-1, isEnable);
            //Circuit2
            mUserCtrlCircuit[1].SetEnableComboBox(-1, isEnable);
            mUserCtrlCircuit[1].SetEnableCheckBox(-1, isEnable);
            //Circuit3
            mUserCtrlCircuit[2].SetEnableComboBox(-1, isEnable);
            mUserCtrlCircuit[2].SetEnableCheckBox(-1, isEnable);
            //Circuit4
            mUserCtrlCircuit[3].SetEnableComboBox(-1, isEnable);
            mUserCtrlCircuit[3].SetEnableCheckBox(-1, isEnable);
            //スクロールバーを使いたいのでtableLayoutPanelごと見せなくする
            this.tableLayoutPanel21.Enabled = isEnable;
            // Locking the connection table and the button table together stops a second operation,
            // or a change of connection, while one is running.
            this.tableLayoutPanel31.Enabled = isEnable;
            // Headers 0 to 4 are locked so a double-click cannot change checks during a run.
            mLabel[0].Enabled = isEnable;
            mLabel[1].Enabled = isEnable;
            mLabel[2].Enabled = isEnable;
            mLabel[3].Enabled = isEnable;
            mLabel[4].Enabled = isEnable;
            // The main menu items for adjust mode, CSV load and save, circuit copy, options and
            // window layout are locked too, which needs mForm to be set.
            mForm.adjustmodeToolStripMenuItem.Enabled = isEnable;
            //メニューも固めてしまう
            mForm.loadCSVToolStripMenuItem.Enabled = isEnable;
            mForm.saveCSVToolStripMenuItem.Enabled = isEnable;
            mForm.circuitCToolStripMenuItem.Enabled = isEnable;
            mForm.optionOToolStripMenuItem.Enabled = isEnable;
            mForm.windowWToolStripMenuItem.Enabled = isEnable;
            //リセットボタンは触れまいよ
            userCtrlA428SWJ2PW1R_Reset.Enabled = isEnable;
            //モニタ中以外では中断を表示
            bool FormMonitorState = false;  //モニタ中でない
            // While monitor polling runs, the Cancel button stays hidden; polling is stopped from
            // the monitor window instead.
            if (null != this.formMonitor && !this.formMonitor.IsDisposed && this.formMonitor.GetMonitorState())
            {
                FormMonitorState = true;
            }
            if (!isEnable)
            {//通信中は中断ボタンを表示
                if (!FormMonitorState)
                {
                    buttonCancel.Visible = true;
                }
            }
            else
            {//通信終了時は中断ボタンを非表示
                buttonCancel.Visible = false;
            }
            //FormMonitorは通信ボタン押下時に個別で押下不可処理に行かせる
            if (null != this.formMonitor && !this.formMonitor.IsDisposed)
            {
                // The monitor window follows the same lock state. Unlocking also stops it, so any
                // finished or failed operation ends polling.
                this.formMonitor.SetEnableControler(isEnable);
                if (isEnable)
                {
                    this.formMonitor.Stop();
                }
            }
        }

        /// <summary>要素選択すべてのチェックボックスのON/OFF</summary>
        /// <param name="isEnable">true=ON,false=OFF</param>
        private bool SetEnableAllRequest(bool isEnable)
        {
            int i;
            string strCheckMsg = "";

            if (isEnable)
            {
                strCheckMsg = "[+]";
            }
            else
            {
                strCheckMsg = "[-]";
            }
            bool res;
            // The base panel goes first; the circuits follow only if the base succeeded. The loop
            // stops at the first failing circuit, leaving later headers unchanged, and the last
            // result is returned.
            res = userCtrlA428SWJ2PW1R_Base.SetCheckBox(-1, isEnable);
            if (res)
            {
                this.misCheckAll[0] = isEnable;
                mLabel[0].Text = PANELNAME[0] + strCheckMsg;

                for (i = 0; i < 4; i++)
                {
                    res = mUserCtrlCircuit[i].SetCheckBox(-1, isEnable);
                    if (false == res)
                    {
                        break;
                    }
                    this.misCheckAll[1 + i] = isEnable;
                    mLabel[1 + i].Text = PANELNAME[1 + i] + strCheckMsg;
                }
            }
            return res;
        }

        /// <summary>書き込みと読み出しコマンド要求データの組み立てと取得</summary>
        private bool GetWriteReadCommand()
        {
            //コマンドの取り出し
            mstRequest = null;
            // Builds a fresh table for all nine slots; each slot's arrays stay null until they are
            // filled.
            mstRequest = new ST_REQUEST[9];
            int i;
            for (i = 0; i < 9; i++)
            {
                mstRequest[i].isEnable = null;
                mstRequest[i].ushWrite = null;
                mstRequest[i].ushRead = null;
            }
            bool res;

            // Base, circuits, reset and monitor are filled in that order, each only if the one
            // before it succeeded.
            res = userCtrlA428SWJ2PW1R_Base.GetWriteReadCommand(
                out mstRequest[REQUEST_BASE].isEnable, out mstRequest[REQUEST_BASE].ushWrite,
                out mstRequest[REQUEST_BASE].ushWriteMask, out mstRequest[REQUEST_BASE].ushRead);
            if (true == res)
            {
                for (i = 0; i < 4; i++)
                {
                    res = mUserCtrlCircuit[i].GetWriteReadCommand(
                        out mstRequest[REQUEST_CIRCUIT1 + i].isEnable, out mstRequest[REQUEST_CIRCUIT1 + i].ushWrite,
                        out mstRequest[REQUEST_CIRCUIT1 + i].ushWriteMask, out mstRequest[REQUEST_CIRCUIT1 + i].ushRead);
                    if (false == res)
                    {
                        break;
                    }
                }
                if (true == res)
                {
                    res = userCtrlA428SWJ2PW1R_Reset.GetWriteCommand(
                        out mstRequest[REQUEST_RESET].isEnable, out mstRequest[REQUEST_RESET].ushWrite,
                        out mstRequest[REQUEST_RESET].ushWriteMask);
                    if (true == res)
                    {
                        // The monitor slot is filled only while the monitor window is open;
                        // otherwise it stays null and res keeps its current value.
                        if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                        {
                            res = formMonitor.GetReadCommand(
                                out mstRequest[REQUEST_MONITOR].isEnable, out mstRequest[REQUEST_MONITOR].ushRead);
                        }
                        if (true == res)
                        {
                            //モニタ測定値と異なり固定
                            mstRequest[REQUEST_KISYU].isEnable = new bool[2] { true, true };
                            // Fixed read words for the model code and firmware version. The item
                            // order must match the REQUEST_KISYU case, which treats item 0 as the
                            // model and item 1 as the version.
                            mstRequest[REQUEST_KISYU].ushRead = new ushort[2] { 0x30F4, 0x30FB };

                            // Only one series slot is enabled, picked by miAnyWireSeries. The
                            // write and read words are fixed, and writes are echoed under the base
                            // table's command mask.
                            mstRequest[REQUEST_SERIES].isEnable = new bool[2];
                            if (0 == miAnyWireSeries)
                            {
                                mstRequest[REQUEST_SERIES].isEnable[0] = true;
                            }
                            if (1 == miAnyWireSeries)
                            {
                                mstRequest[REQUEST_SERIES].isEnable[1] = true;
                            }
                            mstRequest[REQUEST_SERIES].ushWrite = new ushort[2] { 0x43B6, 0x43B7 };
                            mstRequest[REQUEST_SERIES].ushWriteMask = UserCtrlA428SWJ2PW1R_Base_Table.COMMAND_MASK;
                            mstRequest[REQUEST_SERIES].ushRead = new ushort[2] { 0x30F0, 0x30F0 };
                        }
                    }
                }
            }
            // On any failure the table is dropped, so no operation runs on a partial table, and
            // the caller returns false.
            if (false == res)
            {
                for (i = 0; i < 8; i++)
                {
                    mstRequest[i].isEnable = null;
                    mstRequest[i].ushWrite = null;
                    mstRequest[i].ushRead = null;
                }
                mstRequest = null;
            }
            return res;
        }

        /// <summary>Baseコントロールから呼ばれる相線変更イベント</summary>
        protected void OnChangedBasePhaseLine(object sender, UserCtrlA428SWJ2PW1R_Base_PhaseLineEventArgs e)
        {
            int iIndex = 0;

            if (null != e)
            {
                // Each circuit is enabled and coloured from the event's flags. Disabled circuits
                // are skipped by the circuit loop in CommThread_Event and cannot be selected as
                // tabs.
                if (e.isEnabledCircuit1)
                {
                    mUserCtrlCircuit[0].Enabled = true;
                    mUserCtrlCircuit[0].BackColor = this.mCircuitColorEnable;
                }
                else
                {
                    mUserCtrlCircuit[0].Enabled = false;
                    mUserCtrlCircuit[0].BackColor = this.mCircuitColorDisable;
                }
                if (e.isEnabledCircuit2)
                {
                    mUserCtrlCircuit[1].Enabled = true;
                    mUserCtrlCircuit[1].BackColor = this.mCircuitColorEnable;
                }
                else
                {
                    mUserCtrlCircuit[1].Enabled = false;
                    mUserCtrlCircuit[1].BackColor = this.mCircuitColorDisable;
                }
                if (e.isEnabledCircuit3)
                {
                    mUserCtrlCircuit[2].Enabled = true;
                    mUserCtrlCircuit[2].BackColor = this.mCircuitColorEnable;
                }
                else
                {
                    mUserCtrlCircuit[2].Enabled = false;
                    mUserCtrlCircuit[2].BackColor = this.mCircuitColorDisable;
                }
                if (e.isEnabledCircuit4)
                {
                    mUserCtrlCircuit[3].Enabled = true;
                    mUserCtrlCircuit[3].BackColor = this.mCircuitColorEnable;
                }
                else
                {
                    mUserCtrlCircuit[3].Enabled = false;
                    mUserCtrlCircuit[3].BackColor = this.mCircuitColorDisable;
                }

                // Refresh redraws the owner-drawn tabs so that disabled circuits appear grey.
                this.tabControl1.Refresh();
                if (null != this.formMonitor && !this.formMonitor.IsDisposed)
                {
                    // An open monitor window receives the new set of enabled circuits and the
                    // phase line index.
                    userCtrlA428SWJ2PW1R_Base.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PHASELINE, out iIndex);
                    this.formMonitor.SetPhaseLine(mUserCtrlCircuit[0].Enabled, mUserCtrlCircuit[1].Enabled,
                        mUserCtrlCircuit[2].Enabled, mUserCtrlCircuit[3].Enabled, iIndex);
                }
            }
        }

        private void label0_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.misAdjustMode)
            {
                return;
            }
            // Toggles the flag and applies it to every item of the base panel. It does nothing in
            // adjust mode, where the labels serve as drag handles.
            if (false == misCheckAll[0])
            {
                misCheckAll[0] = true;
                mLabel[0].Text = PANELNAME[0] + "[+]";
            }
            else
            {
                misCheckAll[0] = false;
                mLabel[0].Text = PANELNAME[0] + "[-]";
            }
            this.userCtrlA428SWJ2PW1R_Base.SetCheckBox(-1, misCheckAll[0]);
        }
        /// <summary>
        /// Circuit header double-click for iCircuit 0 to 3; the flag and label index is iCircuit +
        /// 1.
        /// </summary>
        private void label_Circuit_MouseDoubleClick(int iCircuit)
        {
            if (this.misAdjustMode)
            {
                return;
            }
            if (false == misCheckAll[1 + iCircuit])
            {
                misCheckAll[1 + iCircuit] = true;
                mLabel[1 + iCircuit].Text = PANELNAME[1 + iCircuit] + "[+]";
            }
            else
            {
                misCheckAll[1 + iCircuit] = false;
                mLabel[1 + iCircuit].Text = PANELNAME[1 + iCircuit] + "[-]";
            }
            mUserCtrlCircuit[iCircuit].SetCheckBox(-1, misCheckAll[1 + iCircuit]);
        }
        private void label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            label_Circuit_MouseDoubleClick(0);
        }
        private void label2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            label_Circuit_MouseDoubleClick(1);
        }
        private void label3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            label_Circuit_MouseDoubleClick(2);
        }
        private void label4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            label_Circuit_MouseDoubleClick(3);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Ethernet enables the IP and address fields. Switching to USB disconnects the Modbus
            // worker and disables those fields. The tabs are refreshed afterwards.
            if (radioButton1.Checked)//Ethernet接続の場合
            {
                textBoxIPAddress.Enabled = true;
                comboBoxAWAddress.Enabled = true;
            }
            else
            {
                this.ModbusTcpSqlcEventObj.Disconnect();
                textBoxIPAddress.Enabled = false;
                comboBoxAWAddress.Enabled = false;
            }
            tabControl1.Refresh();
        }

        private void MovePanel(int iNo)
        {
            try
            {
                //アジャストモードのときだけ処理する
                if (true != this.misAdjustMode)
                {
                    return;
                }
                // The flag is raised only while the move loop runs, so PreventReturnPanelPos keeps
                // only positions produced by this drag.
                misPanelEnable[iNo] = true;
                SetCapture(mPanel[iNo].Handle);
                ReleaseCapture();
                // Starts the system move loop for the panel with an added low value on SC_MOVE.
                // SendMessage returns when the user releases the mouse.
                SendMessage(mPanel[iNo].Handle, WM_SYSCOMMAND, SC_MOVE + 0x0002, 0);
                misPanelEnable[iNo] = false;
            }
            catch (Exception)
            {
            }
        }

        private void label0_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(0);
        }
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(1);
        }
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(2);
        }
        private void label3_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(3);

        }
        private void label4_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(4);

        }
        /// <summary>
        /// Panels 5 to 7 are also dragged by their headers; the firmware panel has no drag handle.
        /// </summary>
        private void label11_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(5);
        }
        private void label21_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(6);
        }
        private void label31_MouseDown(object sender, MouseEventArgs e)
        {
            MovePanel(7);
        }

        private void PreventReturnPanelPos(int iNo)
        {
            try
            {
                //アジャストモードのときだけ処理する
                if (true != this.misAdjustMode)
                {
                    return;
                }
                // During a drag the new position is kept. Any other move in adjust mode puts the
                // panel back to its last kept position.
                if (misPanelEnable[iNo])
                {
                    miPanelPosTop[iNo] = mPanel[iNo].Top;
                    miPanelPosLeft[iNo] = mPanel[iNo].Left;
                }
                else
                {
                    mPanel[iNo].Top = miPanelPosTop[iNo];
                    mPanel[iNo].Left = miPanelPosLeft[iNo];
                }
            }
            catch (Exception)
            {
            }
        }
        private void panel0_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(0);
        }
        private void panel1_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(1);
        }
        private void panel2_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(2);
        }
        private void panel3_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(3);
        }
        private void panel4_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(4);
        }
        private void panel11_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(5);
        }
        private void panel21_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(6);
        }
        private void panel31_Move(object sender, EventArgs e)
        {
            PreventReturnPanelPos(7);
        }

        private void ChangeCursorPanel(int iNo, int iX, int iY)
        {
            try
            {
                //アジャストモードのときだけ処理する
                if (true != this.misAdjustMode)
                {
                    return;
                }
                // Indexes outside 0 to 5 and 7 are ignored.
                if (0 > iNo || ((5 < iNo) && (7 != iNo)))
                {
                    return;
                }
                // The resize cursor appears in the bottom-right 10 pixels of the panel. For a 299
                // by 285 panel, that means x above 289 and y above 275.
                if ((mPanel[iNo].Width - 10 < iX)&&(mPanel[iNo].Height - 10 < iY))
                {
                    mPanel[iNo].Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                }
                else
                {
                    mPanel[iNo].Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception)
            {
            }
        }
        private void panel0_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(0, e.X, e.Y);
        }
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(1, e.X, e.Y);
        }
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(2, e.X, e.Y);
        }
        private void panel3_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(3, e.X, e.Y);
        }
        private void panel4_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(4, e.X, e.Y);
        }
        /// <summary>
        /// The reset and connection panels are move-only, so their mouse handlers do nothing.
        /// </summary>
        private void panel11_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void panel21_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void panel31_MouseMove(object sender, MouseEventArgs e)
        {
            this.ChangeCursorPanel(7, e.X, e.Y);
        }

        private void DefalultCursorPanel(int iNo)
        {
            try
            {
                //アジャストモードのときだけ処理する
                if (true != this.misAdjustMode)
                {
                    return;
                }
                // Leaving a panel resets its cursor, so the next click inside it does not start a
                // resize unless the cursor is back in the corner.
                mPanel[iNo].Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception)
            {
            }
        }
        private void panel0_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(0);
        }
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(1);
        }
        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(2);
        }
        private void panel3_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(3);
        }
        private void panel4_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(4);

        }
        private void panel11_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(5);
        }
        private void panel21_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(6);
        }
        private void panel31_MouseLeave(object sender, EventArgs e)
        {
            this.DefalultCursorPanel(7);
        }

        private void ChangeSizePanel(int iNo, int iOption, int iX, int iY)
        {
            try
            {
                //アジャストモードのときだけ処理する
                if ((true != this.misAdjustMode) && (0 == iOption))
                {
                    return;
                }
                // iOption 0 is a mouse-driven resize, allowed only in adjust mode. iOption 1
                // applies panel sizes already set and is allowed only outside adjust mode.
                if ((false != this.misAdjustMode) && (1 == iOption))
                {
                    return;
                }
                if (0 > iNo || ((5 < iNo) && (7 != iNo)))
                {
                    return;
                }
                SetCapture(mPanel[iNo].Handle);
                ReleaseCapture();
                // A mouse resize starts only when the click lands in the corner marked by the
                // resize cursor; option 1 always goes ahead.
                if (mPanel[iNo].Cursor == System.Windows.Forms.Cursors.SizeNWSE || 1 == iOption)
                {
                    if (0 == iOption)
                    {
                        // Runs the system size loop with an added value on SC_SIZE. The panel
                        // already has its new size when SendMessage returns.
                        SendMessage(mPanel[iNo].Handle, WM_SYSCOMMAND, SC_SIZE + 8, 0);
                    }
                    // The inner controls follow the panel using the margins measured in Load. For
                    // example, a base panel made 400 wide with a width margin of 7 gets a table
                    // 393 wide.
                    if (0 == iNo)
                    {
                        userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Width = mPanel[iNo].Width - miOffsetWidthBase;
                        userCtrlA428SWJ2PW1R_Base.Width = userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Width;
                        mLabel[iNo].Width = mPanel[iNo].Width;
                        userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Height = mPanel[iNo].Height - miOffsetHeightBase;
                        userCtrlA428SWJ2PW1R_Base.Height = userCtrlA428SWJ2PW1R_Base.tableLayoutPanel1.Height;
                    }
                    else if ((0 < iNo) && (5 > iNo))
                    {
                        // The circuit control's table gets the new width and height, and the
                        // control's own height follows the table.
                        mUserCtrlCircuit[iNo - 1].tableLayoutPanel1.Width = mPanel[iNo].Width - miOffsetWidthCircuit;
                        mLabel[iNo].Width = mPanel[iNo].Width;
                        mUserCtrlCircuit[iNo - 1].tableLayoutPanel1.Height = mPanel[iNo].Height - miOffsetHeightCircuit;
                        mUserCtrlCircuit[iNo - 1].Height = mUserCtrlCircuit[iNo - 1].tableLayoutPanel1.Height;
                    }
                    else if (7 == iNo)
                    {   //左右の大きさ
                        // Buttons get half of the table height so both rows fill it. For example,
                        // an 80-pixel panel gives a 75-pixel table and 37-pixel buttons, and every
                        // button takes the width of buttonCheckONAll.
                        tableLayoutPanel31.Width = mPanel[iNo].Width - miOffsetWidthtableLayoutPanel31;
                        tableLayoutPanel31.Height = mPanel[iNo].Height - 5;
                        //tablelayoutpanelに対して上下の空白を有効にするための処理でボタンサイズを変更
                        buttonCheckONAll.Height = tableLayoutPanel31.Height / 2;
                        buttonCheckOFFAll.Height = buttonCheckONAll.Height;
                        buttonRead.Height = buttonCheckONAll.Height;
                        buttonWrite.Height = buttonCheckONAll.Height;
                        buttonInitValue.Height = buttonCheckONAll.Height;
                        buttonVerify.Height = buttonCheckONAll.Height;
                        buttonMonitor.Height = buttonCheckONAll.Height;
                        buttonFtp.Height = buttonCheckONAll.Height;
                        buttonCheckOFFAll.Width = buttonCheckONAll.Width;
                        buttonRead.Width = buttonCheckONAll.Width;
                        buttonWrite.Width = buttonCheckONAll.Width;
                        buttonInitValue.Width = buttonCheckONAll.Width;
                        buttonVerify.Width = buttonCheckONAll.Width;
                        buttonMonitor.Width = buttonCheckONAll.Width;
                        buttonFtp.Width = buttonCheckONAll.Width;
                        buttonCancel.Height = mPanel[iNo].Height - miOffsetHeightbuttonCandel;
                    }
                    // The scroll bars are rechecked after every resize.
                    this.FormA428SWJ2PW1R_SizeChanged(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        private void panel0_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(0, 0, e.X, e.Y);
        }
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(1, 0, e.X, e.Y);
        }
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(2, 0, e.X, e.Y);
        }
        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(3, 0, e.X, e.Y);
        }
        private void panel4_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(4, 0, e.X, e.Y);
        }
        private void panel11_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void panel21_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void panel31_MouseDown(object sender, MouseEventArgs e)
        {
            this.ChangeSizePanel(7, 0, e.X, e.Y);
        }

        /// <summary>画面のリサイズに従って仮想ディスプレイ領域が最小になるように画面を更新する</summary>
        private void FormA428SWJ2PW1R_SizeChanged(object sender, EventArgs e)
        {
            if (1 == miScrollBar)
            {   //表示モードのみタイマーを動かす
                // Restarting timer2 merges a burst of resize events into one AutoScroll check, 100
                // ms after the last event.
                this.timer2.Stop();
                this.timer2.Interval = 100;
                this.timer2.Start();
            }
        }

        /// <summary>スクロールバーの操作イベント</summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            bool isAutoScroll = false;
            // One-shot: the timer is stopped at once.
            timer2.Stop();
            if (null != mForm)
            {
                //タイトルバーをはみ出したことも検出する
                if (mForm.misScreenSizeOver)
                {
                    isAutoScroll = true;
                }
                // Free layout: scrolling is needed when the form's bottom or right edge lies
                // within 10 pixels of any panel's bottom or right edge. All nine panels are
                // tested.
                if (0 == miWindowType)
                {
                    if (this.Top + this.Height < mPanel[0].Top + mPanel[0].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[1].Top + mPanel[1].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[2].Top + mPanel[2].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[3].Top + mPanel[3].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[4].Top + mPanel[4].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[5].Top + mPanel[5].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[6].Top + mPanel[6].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[7].Top + mPanel[7].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Top + this.Height < mPanel[8].Top + mPanel[8].Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    //横
                    if (this.Left + this.Width < mPanel[0].Left + mPanel[0].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[1].Left + mPanel[1].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[2].Left + mPanel[2].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[3].Left + mPanel[3].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[4].Left + mPanel[4].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[5].Left + mPanel[5].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[6].Left + mPanel[6].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[7].Left + mPanel[7].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[8].Left + mPanel[8].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                }
                else
                {
                    // Tab layout: only the tab control's bottom and the right edge of panel 7 are
                    // tested.
                    if (this.Top + this.Height < this.tabControl1.Top + this.tabControl1.Height + 10)
                    {
                        isAutoScroll = true;
                    }
                    if (this.Left + this.Width < mPanel[7].Left + mPanel[7].Width + 10)
                    {
                        isAutoScroll = true;
                    }
                }
                if (isAutoScroll)
                {
                    AutoScroll = true;
                }
                else
                {
                    AutoScroll = false;
                }
            }
        }

        /// <summary>照合ボタンが押された</summary>
        private void buttonVerify_Click(object sender, EventArgs e)
        {
            int i;
            String strName="";
            String strComment="";
            try
            {
                if (misButtonMsgEnable)
                {
                    string strMsg = "";
                    if (radioButton1.Checked)
                    {
                        strMsg = "チェックONの要素に対してターミナルとの設定値の照合を行います。(通信あり)\n" +
                            "[注意事項]\nGateServerにて対象のターミナルと計測中(SXXX_mon.cfg/RXXX_mon.cfg)でないことを確認してから実施してください。";
                    }
                    else
                    {
                        strMsg = "チェックONの要素に対してターミナルとの設定値の照合を行います。(通信あり)";
                    }
                    DialogResult result = MessageBox.Show(strMsg, "実行確認[照合]",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Cancel == result)
                    {//キャンセルボタンが押されたら何もしない
                        return;
                    }
                }
                // The verify window is created once and filled with the 14 base names and 9
                // circuit item names, taken from circuit 1 and used for all circuits. If it is
                // already open, it is cleared and brought forward.
                if ((null == this.formVerify) || (true == this.formVerify.IsDisposed))
                {
                    this.formVerify = new FormA428SWJ2PW1RVefify();
                    //項目名取得
                    for(i=0;i<14;i++)
                    {
                        userCtrlA428SWJ2PW1R_Base.GetName(i, out strName, out strComment);
                        formVerify.SetBase(strName);
                    }
                    for (i = 0; i < 9; i++)
                    {
                        mUserCtrlCircuit[0].GetName(i, out strName, out strComment);
                        formVerify.SetCircuit(strName);
                    }
                    // Placed at the main form's left edge, below its menu strip plus a fixed 31
                    // pixels, like the other child windows.
                    this.formVerify.Top = mForm.Top + mForm.MainmenuStrip.Height + 31;
                    this.formVerify.Left = mForm.Left;
                    this.formVerify.TopMost = true;
                    this.formVerify.objForm = this;
                    this.formVerify.Show();
                    // The blue button marks the window as open until NotifyFormA428SWJ2PW1RVefify
                    // resets it.
                    buttonVerify.BackColor = mcolorButtonBackDisp;
                }
                else
                {
                    this.formVerify.TopMost = true;
                    this.formVerify.ClearResult();
                    this.formVerify.Activate();
                }
                // DoEvents lets the window paint before the controls are locked and the run
                // starts.
                System.Windows.Forms.Application.DoEvents();

                SetEnableControler(false);  //EnableButtonNotHandle
                // After the model check, operation 4 reads every enabled panel and compares each
                // value in CommThread_Event.
                if (false == ExecuteRequest(4))     //通信スレッド開始イベント
                {
                    SetEnableControler(true);   //DisableButtonNotHandle
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
            return;
        }

        /// <summary>回路間コピー指令受理処理</summary>
        public void CircuitCopy()
        {
            int iSrc=-1;
            bool[] isDst=new bool[4];
            bool isRes=false;
            int	iTmpValue,iLoop;
            FormA428SWJ2PW1RCopy formCopy=null;

            // The copy dialog is modal. Its source (-1 when none is chosen, otherwise 0 to 3) and
            // its destination flags are read after it closes, and then it is disposed.
            formCopy = new FormA428SWJ2PW1RCopy();
            formCopy.Top = mForm.Top +mForm.MainmenuStrip.Height + 31;
            formCopy.Left = mForm.Left;
            formCopy.isButtonMsgEnable = misButtonMsgEnable;
            formCopy.ShowDialog();
            //処理続行
            iSrc = formCopy.iSrcCircuit;   //iSrc -1or0～3
            isDst[0] = formCopy.isDestCircuit1;
            isDst[1] = formCopy.isDestCircuit2;
            isDst[2] = formCopy.isDestCircuit3;
            isDst[3] = formCopy.isDestCircuit4;
            formCopy.Dispose();
            formCopy = null;
            try
            {
                // Copies every item index except ITEM_RATE from the source to each chosen
                // destination. The source may also be a destination, in which case its values are
                // written back unchanged.
                if (0 <= iSrc && iSrc <= 3)
                {
                    isRes = false;
                    for (iLoop = 0; iLoop < 9; iLoop++)
                    {
                        if (UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE != iLoop)
                        {
                            iTmpValue = 0;
                            isRes = mUserCtrlCircuit[iSrc].GetIndexComboBox(iLoop, out iTmpValue);
                            // The copy stops at the first get or set failure, leaving the earlier
                            // items copied, and reports an internal error.
                            if (false == isRes)
                            {
                                break;
                            }
                        	if (isDst[0])
                            {
                        	    isRes=mUserCtrlCircuit[0].SetIndexComboBox(iLoop,iTmpValue);
                        	    if(false == isRes)
                        	    {
                        	        break;
                        	    }
                        	}
                        	if (isDst[1])
                            {
                        	    isRes=mUserCtrlCircuit[1].SetIndexComboBox(iLoop,iTmpValue);
                        	    if(false == isRes)
                        	    {
                        	        break;
                        	    }
                        	}
                        	if (isDst[2])
                            {
                        	    isRes=mUserCtrlCircuit[2].SetIndexComboBox(iLoop,iTmpValue);
                        	    if(false == isRes)
                        	    {
                        	        break;
                        	    }
                        	}
                        	if (isDst[3])
                            {
                        	    isRes=mUserCtrlCircuit[3].SetIndexComboBox(iLoop,iTmpValue);
                        	    if(false == isRes)
                        	    {
                        	        break;
                        	    }
                        	}
                        }
                    }
                    if (false == isRes)
                    {
                        MessageBox.Show(this, "内部異常", "Error:回路間コピー失敗",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch(Exception exx)
            {
                MessageBox.Show(this, exx.Message, "Error:回路間コピー失敗",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Brushes are created for each draw and disposed after the try block.
            SolidBrush brushSelect = new SolidBrush(this.mcolorBackSelect);
            SolidBrush brushNormal = new SolidBrush(this.mcolorBackNormal);
            try
            {
                //タブページを取得
                System.Windows.Forms.TabPage tabPage = this.tabControl1.TabPages[e.Index];
                // The selected tab is recognised by comparing its text with fixed names, so the
                // tab texts must match these literals.
                string str = this.tabControl1.SelectedTab.Text;
                System.Drawing.Color selectFore = this.mcolorForeNormal;
                switch (e.Index)
                {
                    case 0:
                        if ("基本設定" == str)
                            e.Graphics.FillRectangle(brushSelect, e.Bounds);
                        else
                            e.Graphics.FillRectangle(brushNormal, e.Bounds);
                        break;
                    case 1: case 2: case 3: case 4:
                        // A disabled circuit tab is drawn unselected with grey text, even when it
                        // is the selected tab.
                        if (false == mUserCtrlCircuit[e.Index - 1].Enabled)
                        {
                            e.Graphics.FillRectangle(brushNormal, e.Bounds);
                            selectFore = mcolorForeDisable;
                        }
                        else
                        {
                            if ("回路" + e.Index + "設定" == str)
                                e.Graphics.FillRectangle(brushSelect, e.Bounds);
                            else
                                e.Graphics.FillRectangle(brushNormal, e.Bounds);
                        }
                        break;
                    case 5:
                        if ("リセット" == str)
                            e.Graphics.FillRectangle(brushSelect, e.Bounds);
                        else
                            e.Graphics.FillRectangle(brushNormal, e.Bounds);
                        break;
                    default:
                        e.Graphics.FillRectangle(brushNormal, e.Bounds);
                        break;
                }

                System.Drawing.Rectangle r = e.Bounds;
                // The text sits 2 pixels higher when the item state is exactly Selected and 1
                // pixel lower otherwise, always 1 pixel to the right.
                int iSel = (e.State == DrawItemState.Selected) ? -2 : 1;
                r.Offset(1, iSel);
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, tabPage.Text,
                    this.Font, r, selectFore);
            }
            catch (Exception)
            {
            }
            brushSelect.Dispose();
            brushNormal.Dispose();
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // Cancels a switch to tabs 1 to 4 whose circuit is disabled, so a disabled circuit
                // cannot be shown.
                if (0 < e.TabPageIndex && e.TabPageIndex < 5)
                {
                    if (false == mUserCtrlCircuit[e.TabPageIndex - 1].Enabled)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //表示モードでは追いかける
        private void panel31_Resize(object sender, EventArgs e)
        {
            if (1 == miWindowType || null == mPanel)    //Monoではコンストラクタ前のスケーリングでも呼ばれる
            {
                return;
            }
            // Keeps the firmware panel level with panel 7 and 6 pixels to its right. At the
            // designer sizes, panel 7 at left 352 with width 458 puts it at 816.
            mPanel[8].Top = mPanel[7].Top;
            mPanel[8].Left = mPanel[7].Left + mPanel[7].Width + 6;
        }

        private void panel31_LocationChanged(object sender, EventArgs e)
        {
            if (1 == miWindowType || null == mPanel)    //Monoではコンストラクタ前のスケーリングでも呼ばれる
            {
                return;
            }
            mPanel[8].Top = mPanel[7].Top;
            mPanel[8].Left = mPanel[7].Left + mPanel[7].Width + 6;
        }

        /// <summary>[Ftp]ボタンが押された</summary>
        private void buttonFtp_Click(object sender, EventArgs e)
        {
            int iTmp = 0;
            FormInputBox form=null;
            try
            {
                // If the GS window is not open, the credentials are asked for first; Cancel leaves
                // everything unchanged.
                if ((null == this.formFtp) || (true == this.formFtp.IsDisposed))
                {
                    form = new FormInputBox();
                    // The GateServer address starts from the terminal IP the first time, and then
                    // keeps the last value entered.
                    if ("" == this.mstrGSipaddr)
                    {
                        this.mstrGSipaddr = textBoxIPAddress.Text;
                    }
                    form.mstrIPaddr = mstrGSipaddr;
                    form.mstrUser = mstrGSuser;
                    form.mstrPass = mstrGSpass;
                    DialogResult res = form.ShowDialog(this);
                    if (DialogResult.Cancel == res)
                    {
                        form.Dispose();
                        //ここでは何もしない
                        return;
                    }
                    mstrGSipaddr = form.mstrIPaddr;
                    mstrGSuser = form.mstrUser;
                    mstrGSpass = form.mstrPass;
                    form.Dispose();
                    this.formFtp = new FormA428SWJ2PW1RFtp();
                    {
                        this.formFtp.Top = mForm.Top + mForm.MainmenuStrip.Height + 31;
                        this.formFtp.Left = mForm.Left;
                    }
                    this.formFtp.TopMost = true;
                    this.formFtp.objForm = this;
                    // An invalid address is passed to the GS window as 0.
                    if (false == int.TryParse(comboBoxAWAddress.Text, out iTmp) ||
                        63 < iTmp || 0 > iTmp)
                    {
                        this.formFtp.iAWAddr = 0;
                    }
                    else
                    {
                        this.formFtp.iAWAddr = iTmp;
                    }
                    this.formFtp.SetAccess(this.mstrGSipaddr, this.mstrGSuser, this.mstrGSpass);
                    this.formFtp.Show();
                    buttonFtp.BackColor = mcolorButtonBackDisp;
                }
                else
                {
                    //FTP画面が開いている場合
                    this.formFtp.Activate();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
            return;
        }

        /// <summary>FormA428SWJ2PW1RVefifyの閉じるボタンが押されたのでボタンを抑える必要がない</summary>
        public void NotifyFormA428SWJ2PW1RVefify()
        {
            buttonVerify.BackColor = mcolorButtonBackNormal;
        }
        /// <summary>FormA428SWJ2PW1RFtpの閉じるボタンが押されたのでボタンを抑える必要がない</summary>
        public void NotifyFormA428SWJ2PW1RFtp()
        {
            buttonFtp.BackColor = mcolorButtonBackNormal;
        }
        /// <summary>メッセージボックス出力許可(OPS競合回避対策)</summary>
        public void ButtonMessageEnableDisable(int iMsgDisable)
        {
            // 0 turns the confirmation dialogs on and any other value turns them off. An open
            // monitor window gets the same setting.
            if (0 == iMsgDisable)
            {
                this.misButtonMsgEnable = true;
            }
            else
            {
                this.misButtonMsgEnable = false;
            }
            if (null != this.formMonitor && !this.formMonitor.IsDisposed)
            {
                formMonitor.isButtonMsgEnable = this.misButtonMsgEnable;
            }
        }

        /// <summary>[Monitor]ボタンが押された</summary>
        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            // Only creates the monitor window; polling starts when that window calls
            // StartFormA428SWJ2PW1RMonitor.
            if ((null == this.formMonitor) || (true == this.formMonitor.IsDisposed))
            {
                if (misButtonMsgEnable)
                {
                    DialogResult result = MessageBox.Show("モニタ画面を表示します。", "実行確認[モニタ画面]",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Cancel == result)
                    {//キャンセルボタンが押されたら何もしない
                        return;
                    }
                }
                this.formMonitor = new FormA428SWJ2PW1RMonitor();
                this.formMonitor.Top = mForm.Top + mForm.MainmenuStrip.Height + 31;
                this.formMonitor.Left = mForm.Left;
                this.formMonitor.objForm = this;
                this.formMonitor.isButtonMsgEnable = this.misButtonMsgEnable;
                int iPhaseLine;
                // The window receives the current enabled circuits and the phase line before it is
                // shown.
                userCtrlA428SWJ2PW1R_Base.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PHASELINE, out iPhaseLine);
                this.formMonitor.SetPhaseLine(mUserCtrlCircuit[0].Enabled, mUserCtrlCircuit[1].Enabled,
                    mUserCtrlCircuit[2].Enabled, mUserCtrlCircuit[3].Enabled, iPhaseLine);
                this.formMonitor.Show();
                this.buttonMonitor.BackColor = this.mcolorButtonBackDisp;
                this.misMonitorCancel = false;
            }
            else
            {
                this.formMonitor.Activate();
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>modbusTCPのwhile/TCPQuery(標準)のTimeout=3000msより短くはできない</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // One-shot per poll: mStartStopTimer restarts it after each monitor batch ends, so
            // reads never overlap.
            timer1.Stop();
            if (this.misMonitorCancel)
            {   //ストップが押されたのでここで終了する
                this.Invoke(new Action<bool>(SetEnableControler), true);
                return;
            }
            if (radioButton1.Checked)//Ethernet接続の場合
            {   //モニタ値の要求を途絶えささない
                // miStatus is set to the monitor slot before sending, so the responses are decoded
                // as monitor values.
                this.miStatus = REQUEST_MONITOR;
                if (false == this.ModbusTcpSqlcEventObj.ReadRequest(this.miAWAddress,
                    this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead, this.misCrcEnable))
                {
                    this.ModbusTcpSqlcEventObj.Disconnect();
                    Log.ErrorWrite("Modbus通信", "内部異常です_11(他の要求が実行中のまま)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "timer1_Tick", this.miReadWrite);
                }
            }
            else
            {
                this.miStatus = REQUEST_MONITOR;
                if (false == this.SLABCP2112HidEventObj.ReadRequest(
                    this.mstRequest[this.miStatus].isEnable, this.mstRequest[this.miStatus].ushRead))
                {
                    this.SLABCP2112HidEventObj.Disconnect();
                    Log.ErrorWrite("USB通信", "内部異常です_12(他の要求が実行中のまま)(Error)");
                    ExecuteRequestErrorMessage("内部異常です(他の要求が実行中のまま)", "timer1_Tick", this.miReadWrite);
                }
            }
        }
        /// <summary>モニタ値のRead後にInvokeで呼ばれる</summary>
        private void mStartStopTimer(bool isStart)
        {
            // A pending stop unlocks the form instead of restarting the poll.
            if (this.misMonitorCancel)
            {   //ストップが押されたのでここで終了する
                this.Invoke(new Action<bool>(SetEnableControler), true);
                return;
            }
            // false, or a missing monitor window, stops polling.
            if (false == isStart || null == this.formMonitor || this.formMonitor.IsDisposed)
            {
                this.timer1.Stop();
                return;
            }
            try
            {
                // The poll interval comes from the monitor window; if reading it fails, the
                // previous interval is kept.
                this.timer1.Interval = this.formMonitor.giInterval;
            }
            catch (Exception) { }
            this.timer1.Start();
        }
        /// <summary>timerイベントから呼ばれる</summary>
        public void NotifyFormA428SWJ2PW1RMonitor()
        {
            buttonMonitor.BackColor = mcolorButtonBackNormal;
        }
        /// <summary>fromMonitor.Show()で呼ばれる</summary>
        public void StartFormA428SWJ2PW1RMonitor()
        {
            // Clears the stop flag, locks the form and gives the monitor window the scaling
            // factors for the current ranges and rates before operation 3 starts.
            this.misMonitorCancel = false;
            SetEnableControler(false);  //EnableButtonNotHandle
            if (null != formMonitor && !formMonitor.IsDisposed)
            {
                int iValue;
                // Each combo index selects an entry of a scaling table; for example, voltage range
                // index 2 passes SCALING_VOLTAGEMEASURERANGE[2].
                this.userCtrlA428SWJ2PW1R_Base.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, out iValue);
                this.formMonitor.iScalingVT = UserCtrlA428SWJ2PW1R_Base_Table.SCALING_VOLTAGEMEASURERANGE[iValue];
                this.userCtrlA428SWJ2PW1R_Circuit1.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTMEASURERANGE, out iValue);
                int iValue2;
                this.userCtrlA428SWJ2PW1R_Circuit2.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTMEASURERANGE, out iValue2);
                int iValue3;
                this.userCtrlA428SWJ2PW1R_Circuit3.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTMEASURERANGE, out iValue3);
                int iValue4;
                this.userCtrlA428SWJ2PW1R_Circuit4.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTMEASURERANGE, out iValue4);
                this.formMonitor.iScalingCT1 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_CURRENTMEASURERANGE[iValue];
                this.formMonitor.iScalingCT2 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_CURRENTMEASURERANGE[iValue2];
                this.formMonitor.iScalingCT3 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_CURRENTMEASURERANGE[iValue3];
                this.formMonitor.iScalingCT4 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_CURRENTMEASURERANGE[iValue4];
                this.userCtrlA428SWJ2PW1R_Circuit1.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE, out iValue);
                this.userCtrlA428SWJ2PW1R_Circuit2.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE, out iValue2);
                this.userCtrlA428SWJ2PW1R_Circuit3.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE, out iValue3);
                this.userCtrlA428SWJ2PW1R_Circuit4.GetIndexComboBox(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE, out iValue4);
                this.formMonitor.fScalingRate1 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_RATE[iValue];
                this.formMonitor.fScalingRate2 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_RATE[iValue2];
                this.formMonitor.fScalingRate3 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_RATE[iValue3];
                this.formMonitor.fScalingRate4 = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_RATE[iValue4];
            }
            // Stops any timer left from an earlier session before the new run starts its own
            // polling.
            this.Invoke(new Action<bool>(this.mStartStopTimer), false);
            // If the start fails, the controls are unlocked again.
            if (false == ExecuteRequest(3))     //通信スレッド開始イベント
            {
                SetEnableControler(true);   //DisableButtonNotHandle
            }
        }
        /// <summary>fromMonitor.FormClosed()/.Stop()で呼ばれる</summary>
        public void StopFormA428SWJ2PW1RMonitor()
        {
            // Sets the stop flag first, so the next timer tick or END handling ends polling, then
            // asks the active worker to stop its current batch through RequestCancel2.
            this.misMonitorCancel = true;
            if (radioButton1.Checked)//Ethernet接続の場合
            {
                this.ModbusTcpSqlcEventObj.RequestCancel2();
            }
            else
            {
                this.SLABCP2112HidEventObj.RequestCancel2();
            }
        }

        public void AnywireSeries()
        {
            try
            {
                // Opens the series window once and brings it forward on later calls. Its buttons
                // call the read and write methods below.
                if ((null == this.formAnywireSeries) || (true == this.formAnywireSeries.IsDisposed))
                {
                    this.formAnywireSeries = new FormA428SWJ2PW1RAnyWireSeries();
                    this.formAnywireSeries.Top = mForm.Top + mForm.MainmenuStrip.Height + 31;
                    this.formAnywireSeries.Left = mForm.Left;
                    this.formAnywireSeries.TopMost = true;
                    this.formAnywireSeries.objForm = this;
                    this.formAnywireSeries.Show();
                }
                else
                {
                    this.formAnywireSeries.TopMost = true;
                    this.formAnywireSeries.Activate();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            catch(Exception exc)
            {
                MessageBox.Show(exc.Message);
                return;
            }
        }

        public void ReadFormA428SWJ2PW1RAnyWireSeries()
        {
            // Operation 5 reads the series slot directly, without the model check, and the result
            // reaches the series window through SetData.
            ExecuteRequest(5);  //シリーズ読み出し
        }

        public void WriteFormA428SWJ2PW1RAnyWireSeries(int iSeries)
        {
            // The chosen series decides which slot GetWriteReadCommand enables before operation 6
            // writes it.
            this.miAnyWireSeries = iSeries;
            ExecuteRequest(6);  //シリーズ書き込み
        }
    }
}
