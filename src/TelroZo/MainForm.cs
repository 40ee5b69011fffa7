/*
 * Runs the MDI main window that creates one settings child form and passes its menu commands on to
 * that child. The constructor reads the assembly metadata and shows the splash. If the settings
 * file beside the executable is missing, it first creates it from an embedded resource. Load reads
 * window sizes, window type, title option, CSV folder and button-message options through
 * XMLAccess, then opens the child and applies the saved window type. Menu handlers resize the main
 * window to fit the screen and call the child for layout, write mode, CSV transfer and
 * confirmations. FormClosed writes changed values back to the same XML file.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using TelroZo.Forms;
using System.Text;

namespace TelroZo
{
    /// <summary>
    /// MDI container whose only child is formA428SWJ2PW1R. WindowN, WindowT, adjust mode, circuit
    /// copy, series and the button-message handlers use that child directly. They therefore depend
    /// on Load having created it before any of them run.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        #region 変数定義
        /// <summary>
        /// Splash handle passed by ref to SplashContorl.CntrlSplashWindow, where true shows it and
        /// false hides it. The constructor's catch and every exit path of Load hide it again.
        /// </summary>
        private TelroZo.Forms.SplashForm splashForm;
        /// <summary>
        /// The single MDI child. It is set in a428SWJ2PW1RToolStripMenuItem_Click and reset to null
        /// by DisposeChildForm, so null means no child is open.
        /// </summary>
        private TelroZo.Forms.FormA428SWJ2PW1R formA428SWJ2PW1R;
        /// <summary>
        /// Becomes true at the end of Load, or just before Application.Exit when the settings file
        /// is damaged. Until then FormClosing cancels every close request.
        /// </summary>
        private bool misMainFormLoadFlag = false;

        //=== 2022/09/13 Rev.1.0.0.8
        private int miTitleMoji = 0;

        /// <summary>
        /// Set when the constructor throws. Load then hides the form and Shown ends the
        /// application.
        /// </summary>
        private bool misMainExitFlag = false;

        /// <summary>
        /// Fallback sizes used when the settings file lacks the matching DISPLAY_* entry. Small and
        /// normal share the width 989 and differ only in height.
        /// </summary>
        private const int A428SWJ2PW1R_SMALLWIDTH = 989;
        private const int A428SWJ2PW1R_SMALLHEIGHT = 679;
        private const int A428SWJ2PW1R_NORMALWIDTH = 989;
        /// <summary>
        /// Normal height works out to 679 + 66 = 745, i.e. 66 pixels taller than the small default.
        /// </summary>
        private const int A428SWJ2PW1R_NORMALHEIGHT = 679 + 66;

        private const int A428SWJ2PW1R_TABWIDTH = 890;
        /// <summary>
        /// Tab-mode fallback size, 890 by 320 + 190 = 510, applied only when the Tab menu item is
        /// clicked.
        /// </summary>
        private const int A428SWJ2PW1R_TABHEIGHT = 320 + 190;
        //=== 2022/09/05 Rev.1.0.0.7 add.
        public bool misScreenSizeOver = false;

        //=== 2022/12/12 Rev.1.0.1.E3。"A428SWJ2PW1R_V12"に変更。
        private const string V12XMLELEMENT = "A428SWJ2PW1R_V12";
        /// <summary>
        /// 0 lets the child show confirmation messages on button presses and 1 suppresses them. It
        /// is read in Load, applied in Shown and written back as BUTTONMSGDISABLE on close.
        /// </summary>
        private int miButtonMsgDisable = 0;


        #endregion

        #region 独自関数
        /// <summary>
        /// Working sizes for the three layouts, initialised to the constants. Load overwrites them
        /// from COMMON_DEFAULT1 (small) and COMMON_DEFAULT0 (normal and tab). They are only target
        /// sizes and are clamped to the screen before use.
        /// </summary>
        private int miSmallWidth = A428SWJ2PW1R_SMALLWIDTH;
        private int miSmallHeight = A428SWJ2PW1R_SMALLHEIGHT;
        private int miNormalWidth = A428SWJ2PW1R_NORMALWIDTH;
        private int miNormaHeight = A428SWJ2PW1R_NORMALHEIGHT;
        private int miTabWidth = A428SWJ2PW1R_TABWIDTH;
        private int miTabHeight = A428SWJ2PW1R_TABHEIGHT;

        //=== 2022/11/03 Rev.1.0.1.D4
        private string mstrCSVFolderPath = "";
        #endregion

        #region コンポーネントデザイナ生成コード 
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent assigns this strip to Form.MainMenuStrip, so it acts as the MDI
        /// container's main menu.
        /// </summary>
        public System.Windows.Forms.MenuStrip MainmenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem windowWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a40SWJ8CTC60RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a428SWJ2PW1RToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem optionOToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem adjustmodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultSizeposToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowSizeWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WindowNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WindowTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultSizepos_normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultSizepos_smallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeOperationWToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem writeOnlyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem writeReadToolStripMenuItem;
        /// <summary>
        /// Made visible in InitializeComponent; FormClosed disposes it so the icon leaves the
        /// notification area.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        public System.Windows.Forms.ToolStripMenuItem saveCSVToolStripMenuItem;

        public System.Windows.Forms.ToolStripMenuItem loadCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexAndCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem circuitCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem buttonMessageBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anyWireAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seriesToolStripMenuItem;
        #endregion

        public MainForm()
        {
            // Designer setup must run first so the menu items touched below already exist.
            InitializeComponent();

            try
            {
                // The option menu stays hidden until a child form is opened;
                // a428SWJ2PW1RToolStripMenuItem_Click makes it visible again.
                optionOToolStripMenuItem.Visible = false;
                // The title is read before the splash appears because the splash shows it. If an
                // attribute is missing, GetCustomAttribute returns null and reading its property
                // throws into the catch below.
                GlobalVariable.gstrAppTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title;
                GlobalVariable.gstrProductName = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute))).Product;
                //スプラッシュ表示
                SplashContorl.CntrlSplashWindow(ref splashForm, true, GlobalVariable.gstrAppTitle, "");
                // The informational version is appended later to the child window's caption.
                GlobalVariable.gstrProductVersion = ((AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyInformationalVersionAttribute))).InformationalVersion;
                GlobalVariable.gstrApplicationPath = System.Windows.Forms.Application.StartupPath;
                GlobalVariable.gstrApplicationPath = GlobalVariable.gstrApplicationPath.TrimEnd('\\');
                // Every settings read and write in this class goes through this path beside the
                // executable.
                GlobalVariable.gstrAppInfoFilePath = Path.Combine(GlobalVariable.gstrApplicationPath, GlobalConst.APPINFOFILENAME);
                GlobalVariable.gEncSJIS = Encoding.GetEncoding("Shift_JIS");
                // On first run the embedded resource named ProductName + ".xml.appinfo.xml" is
                // copied out to create the settings file. Later runs keep the existing file and
                // whatever the user has saved in it.
                if (File.Exists(GlobalVariable.gstrAppInfoFilePath) == false)
                {
                    int b;
                    // GetManifestResourceStream returns null for an unknown name. The ReadByte
                    // call then throws and the catch reports the error.
                    Stream stIn = Assembly.GetExecutingAssembly().GetManifestResourceStream(GlobalVariable.gstrProductName + ".xml.appinfo.xml");
                    FileStream stOut = new FileStream(GlobalVariable.gstrAppInfoFilePath, FileMode.Create, FileAccess.Write);
                    // ReadByte returns -1 at end of stream. Bytes are copied one at a time, and
                    // DoEvents keeps the splash responsive during the copy.
                    while ((b = stIn.ReadByte()) != -1)
                    {
                        stOut.WriteByte((byte)b);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // Both streams are closed here, before Load opens the new file through
                    // XMLAccess.
                    stOut.Close();
                    stIn.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure marks the form for exit, hides the splash and shows the message with
                // an Error caption. Load and Shown still run, and Shown ends the application.
                misMainExitFlag = true;
                SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                MessageBoxShow(ex.Message, (int)(enMsgLevel.MSG_ERR), "Message");
            }
        }

        #region フォームライフタイム
        //===########################################################################################################################################
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            //'Iinestanceメンバー変数初期化
            String itemstring = String.Empty;
            bool b;
            // iParam[0] is reused for ADJUSTMENU and later for ANYWIRESERIES; [1], [2] and [3]
            // hold the saved width, height and window state.
            int[] iParam = new int[4];
            // COMMON/WINDOW_TYPE: 0 is normal, 1 is tab, and any other value is normal with the
            // Small default checked. It stays 0 when the file could not be read.
            int winsize = 0;

            // The form is only hidden here. The rest of Load still runs, and Shown performs the
            // exit.
            if (misMainExitFlag)
            {
                this.Visible = false;
            }
            // An empty return means the file loaded. The text "File None" skips every read and
            // keeps the defaults; any other text is treated as a damaged file.
            itemstring = XMLAccess.Load(GlobalVariable.gstrAppInfoFilePath);
            if (String.Empty == itemstring)
            {
                //'設定ファイルの読み込み成功
                b = XMLAccess.ReadInt("A428SWJ2PW1R", "ADJUSTMENU", out iParam[0]);
                // ADJUSTMENU equal to 0 hides the adjust menu and gives a fixed border without a
                // maximise box. A missing entry or any other value leaves both available.
                if (b == true && iParam[0] == 0)
                {
                    //'Adjust画面非表示
                    adjustmodeToolStripMenuItem.Visible = false;
                    //'タイトルバー・最大化ボタン
                    this.FormBorderStyle = FormBorderStyle.FixedDialog;
                    //'2019/02/08 Windowの最大化ボタンを表示しないように変更する。
                    this.MaximizeBox = false;
                }

                //'小サイズ
                b = XMLAccess.ReadInt("COMMON_DEFAULT1", "DISPLAY_WIDTH", out miSmallWidth);
                // Each DISPLAY_* read below replaces its field with the constant when ReadInt
                // reports failure, so a failed read never leaves an undefined size.
                if (!b)
                {
                    miSmallWidth = A428SWJ2PW1R_SMALLWIDTH;
                }
                b = XMLAccess.ReadInt("COMMON_DEFAULT1", "DISPLAY_HEIGHT", out miSmallHeight);
                if (!b)
                {
                    miSmallHeight = A428SWJ2PW1R_SMALLHEIGHT;
                }

                //'標準時
                b = XMLAccess.ReadInt("COMMON_DEFAULT0", "DISPLAY_WIDTH", out miNormalWidth);
                if (!b)
                {
                    miNormalWidth = A428SWJ2PW1R_NORMALWIDTH;
                }
                b = XMLAccess.ReadInt("COMMON_DEFAULT0", "DISPLAY_HEIGHT", out miNormaHeight);
                if (!b)
                {
                    miNormaHeight = A428SWJ2PW1R_NORMALHEIGHT;
                }
                b = XMLAccess.ReadInt("COMMON_DEFAULT0", "DISPLAY_TAB_WIDTH", out miTabWidth);
                if (!b)
                {
                    miTabWidth = A428SWJ2PW1R_TABWIDTH;
                }
                b = XMLAccess.ReadInt("COMMON_DEFAULT0", "DISPLAY_TAB_HEIGHT", out miTabHeight);
                if (!b)
                {
                    miTabHeight = A428SWJ2PW1R_TABHEIGHT;
                }
                //'画面タイプ
                b = XMLAccess.ReadInt("COMMON", "WINDOW_TYPE", out winsize);
                // A missing WINDOW_TYPE means normal mode, the same as an explicit 0.
                if (!b)
                {
                    //'	WINDOW_TYPE:0が標準で、WINDOW_TYPE:1がTAB
                    winsize = 0;
                }
                //'画面サイズ
                b = XMLAccess.ReadInt("COMMON", "DISPLAY_WIDTH", out iParam[1]);
                // A missing or zero width keeps the form's current width; height follows the same
                // rule below.
                if (!b)
                {
                    b = true;
                    iParam[1] = this.Width;
                }
                if (iParam[1] == 0)
                {
                    b = true;
                    iParam[1] = this.Width;
                }
                b = XMLAccess.ReadInt("COMMON", "DISPLAY_HEIGHT", out iParam[2]);
                if (!b)
                {
                    b = true;
                    iParam[2] = this.Height;
                }
                if (iParam[2] == 0)
                {
                    b = true;
                    iParam[2] = this.Height;
                }
                // The value is cast to FormWindowState, where 0 is Normal, 1 Minimized and 2
                // Maximized; a missing entry means 0.
                b = XMLAccess.ReadInt("COMMON", "DISPLAY_WINDOWSTATE", out iParam[3]);
                if (!b)
                {
                    b = true;
                    //'標準
                    iParam[3] = 0;
                }
                // A saved Minimized state becomes Normal, so the window never starts minimized.
                if ((int)FormWindowState.Minimized == iParam[3])
                {
                    //'最小化はありえないので、ありえたら標準
                    iParam[3] = 0;
                }
                // Each failure branch above resets b to true, so the saved or fallback width,
                // height and state are applied on every path.
                if (b == true)
                {
                    this.Width = iParam[1];
                    this.Height = iParam[2];
                    this.WindowState = (FormWindowState)iParam[3];
                }
                //=== 2022.09.05 ver1.0.0.7
                //=== 解像度設定も確認
                try
                {
                    // The restored size is clamped to the screen holding the form. A dimension
                    // larger than the screen becomes screen size minus 60, e.g. width 1400 on a
                    // 1280 screen becomes 1220. Screens under 60 pixels leave it unchanged, and
                    // misScreenSizeOver records whether a clamp happened.
                    misScreenSizeOver = false;
                    Screen myScreen = Screen.FromControl(this);
                    if (this.Width > myScreen.Bounds.Width)
                    {
                        if (myScreen.Bounds.Width >= 60)
                        {
                            this.Width = myScreen.Bounds.Width - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    if (this.Height > myScreen.Bounds.Height)
                    {
                        if (myScreen.Bounds.Height >= 60)
                        {
                            this.Height = myScreen.Bounds.Height - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    // The form is centred with integer division, e.g. height 745 on a 1024-pixel
                    // screen gives Top = 139. If an exception occurs in this block, size and
                    // position stay as already set.
                    this.Top = (myScreen.Bounds.Height - this.Height) / 2;
                    this.Left = (myScreen.Bounds.Width - this.Width) / 2;
                }
                catch (Exception ex)
                {

                }

                //=== 2022/09/13 Rev.1.0.0.8
                b = XMLAccess.ReadInt("COMMON", "DISPLAY_TITLEMOJI", out miTitleMoji);
                // A nonzero DISPLAY_TITLEMOJI makes the child's caption also carry
                // GlobalConst.TITLE_MOJI_A428SWJ2PW1R.
                if (!b)
                {
                    miTitleMoji = 0;
                }


                //=== 2022/11/07 Rev.1.0.1.E3
                //===CSVファイル保存パス取得
                b = XMLAccess.ReadString(V12XMLELEMENT, "CSVFOLDERPATH", out mstrCSVFolderPath);
                // The CSV dialogs start in the application folder whenever this stored folder does
                // not exist.
                if (!b)
                {
                    mstrCSVFolderPath = "";
                }
                //=== 2022/12/14 Rev.1.0.1.E3
                b = XMLAccess.ReadInt(V12XMLELEMENT, "BUTTONMSGDISABLE", out miButtonMsgDisable);
                if (!b)
                {
                    miButtonMsgDisable = 0;
                }

                //=== 2023/01/18 Rev.1.0.1.T2
                b = XMLAccess.ReadInt(V12XMLELEMENT, "ANYWIRESERIES", out iParam[0]);
                // A missing ANYWIRESERIES is treated as 0.
                if (!b)
                {
                    iParam[0] = 0;
                }
                // Only the exact value 999 shows anyWireAToolStripMenuItem and its series command;
                // every other value keeps it hidden.
                if (999 == iParam[0])
                {
                    anyWireAToolStripMenuItem.Visible = true;
                }

                // The loaded document is released here. FormClosed later reads the file again with
                // XElement rather than XMLAccess.
                XMLAccess.UnLoad();
            }
            else if ("File None" != itemstring)
            {
                // For a damaged file: release it, hide the splash and tell the user to delete it.
                // The load flag is set before Application.Exit so FormClosing does not cancel the
                // shutdown.
                XMLAccess.UnLoad();
                SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
                MessageBoxShow("設定ファイル(appinfo.xml)が壊れています。\n設定ファイル(appinfo.xml)を手動で削除してから起動してください。\n[注意]各種設定は初期化されます。", (int)(enMsgLevel.MSG_ERR), "設定ファイル");
                misMainFormLoadFlag = true;
                Application.Exit();
                return;
            }


            // The main caption is the assembly title; the child's caption is built separately when
            // the child is created.
            this.Text = GlobalVariable.gstrAppTitle;

            //【A428SW-J2PW1/R】選択
            a428SWJ2PW1RToolStripMenuItem_Click(null, null);

            // The child must exist before the window-type handlers run, because they call it
            // directly. A null sender tells WindowN and WindowT not to resize, so the size
            // restored above is kept.
            if (winsize == 0)
            {
                //====== 最初に「標準」モードにする
                WindowNToolStripMenuItem_Click(null, null);
                defaultSizepos_normalToolStripMenuItem.Checked = true;
                defaultSizepos_smallToolStripMenuItem.Checked = false;
            }
            else if (1 == winsize)
            {
                // Tab mode switches the child to window type 1 and disables the adjust and
                // default-size menus.
                WindowTToolStripMenuItem_Click(null, null);
            }
            else
            {
                //' 「標準」モードにして、「小さく」モードを強制する。
                WindowNToolStripMenuItem_Click(null, null);
                // Value 2, which FormClosed writes for normal mode with Small checked, only sets
                // the Small check here. The small size itself is not applied until that item is
                // clicked.
                defaultSizepos_normalToolStripMenuItem.Checked = false;
                defaultSizepos_smallToolStripMenuItem.Checked = true;
            }

            //'スプラッシュ非表示
            SplashContorl.CntrlSplashWindow(ref splashForm, false, "", "");
            // Startup is finished, so FormClosing lets close requests through from now on.
            misMainFormLoadFlag = true;

        }
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // A constructor failure ends the application at this point.
            if (misMainExitFlag == true)
            {
                Application.Exit();
                return;
            }

            // The CSV menus start disabled in the designer and become usable only once startup has
            // completed.
            loadCSVToolStripMenuItem.Enabled = true;
            saveCSVToolStripMenuItem.Enabled = true;
            // The saved setting is passed to the child. Because the stored value already matches
            // the target, neither handler prompts. For example, with 1 stored, disableD's test 0
            // == 1 is false, so it applies 1 directly.
            if (0 == miButtonMsgDisable)
            {
                enableEToolStripMenuItem_Click(null, null);
            }
            else
            {
                disableDToolStripMenuItem_Click(null, null);
            }
        }
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // User closes and Application.Exit both pass through here. Any close request before
            // Load finishes is cancelled.
            if (!misMainFormLoadFlag)
            {
                e.Cancel = true;
            }
        }
        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // isSave turns true only when some value differs from the file, so an unchanged file
            // is not rewritten.
            bool isSave = false;

            // Holds the main window's state at close. Sizes and window type are saved only when it
            // is Normal (0), so a maximized window leaves the last normal size in the file.
            int iSizeType = 0;

            // The tray icon is disposed first; a failure here does not stop the settings save.
            try
            {
                //=== 2022/09/14 タスクトレイに隠す処理削除
                notifyIcon1.Dispose(); // アイコンを画面から削除する
            }
            catch (Exception ex)
            {

            }


            try
            {
                // The settings file is read again here. If it cannot be loaded or parsed, nothing
                // is saved.
                XElement xDoc = XElement.Load(GlobalVariable.gstrAppInfoFilePath);

                try
                {
                    try
                    {
                        #region 共通設定 読みこみ
                        // Single throws when COMMON is absent or duplicated. That skips every step
                        // below, and since nothing has changed yet, the finally writes nothing.
                        XElement targetElement = xDoc.Elements("COMMON").Select(item => item).Single();

                        try
                        {
                            iSizeType = (int)(this.WindowState);
                            // Format "d" gives the numeric value, matching how Load reads
                            // DISPLAY_WINDOWSTATE. Each element is compared and replaced on its
                            // own, so a missing element only skips that one value.
                            if ((this.WindowState.ToString("d") != targetElement.Element("DISPLAY_WINDOWSTATE").Value))
                            {
                                targetElement.Element("DISPLAY_WINDOWSTATE").Value = ((int)this.WindowState).ToString("d");
                                isSave = true;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        if (0 == iSizeType)
                        {

                            try
                            {
                                int iSizeType2 = 0;
                                // WINDOW_TYPE mirrors Load: 1 for tab, 2 for normal with the Small
                                // default checked, otherwise 0.
                                if (this.WindowTToolStripMenuItem.Checked)
                                {
                                    iSizeType2 = 1;
                                }
                                else if (this.defaultSizepos_smallToolStripMenuItem.Checked)
                                {
                                    iSizeType2 = 2;
                                }
                                if ((iSizeType2.ToString("d") != targetElement.Element("WINDOW_TYPE").Value))
                                {
                                    targetElement.Element("WINDOW_TYPE").Value = iSizeType2.ToString("d");
                                    isSave = true;
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                // The outer window width and height are stored; these are the same
                                // properties Load restores.
                                if ((this.Width.ToString("d") != targetElement.Element("DISPLAY_WIDTH").Value))
                                {
                                    targetElement.Element("DISPLAY_WIDTH").Value = this.Width.ToString("d");
                                    isSave = true;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                if ((this.Height.ToString("d") != targetElement.Element("DISPLAY_HEIGHT").Value))
                                {
                                    targetElement.Element("DISPLAY_HEIGHT").Value = this.Height.ToString("d");
                                    isSave = true;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                        #endregion

                        #region アプリケーション固有設定 読みこみ
                        try
                        {
                            // The V12XMLELEMENT section holds the application's own values. When
                            // Single throws, the catch below appends a fresh section instead.
                            targetElement = xDoc.Elements(V12XMLELEMENT).Select(item => item).Single();
                            //=== 2022/11/07 Rev.1.0.1.E3
                            //===CSVファイル保存パス取得
                            try
                            {
                                // Stores the CSV folder remembered from the last successful load
                                // or save.
                                if ((mstrCSVFolderPath != targetElement.Element("CSVFOLDERPATH").Value))
                                {
                                    targetElement.Element("CSVFOLDERPATH").Value = mstrCSVFolderPath;
                                    isSave = true;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                if ((miButtonMsgDisable.ToString() != targetElement.Element("BUTTONMSGDISABLE").Value))
                                {
                                    targetElement.Element("BUTTONMSGDISABLE").Value = miButtonMsgDisable.ToString();
                                    isSave = true;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            //'アプリケーション固有設定が無いので追加

                            XElement ele = new XElement(V12XMLELEMENT, new XElement("CSVFOLDERPATH", mstrCSVFolderPath)
                                , new XElement("BUTTONMSGDISABLE", miButtonMsgDisable.ToString())
                                , new XElement("CRCENABLE", "0")
                                , new XElement("ANYWIRESERIES", "0")
                                , new XElement("RESERVE1", "0")
                                , new XElement("RESERVE2", "0")
                                , new XElement("RESERVE3", "0"));

                            // The new section carries the current folder and button setting, with
                            // 0 for the other entries. Because ANYWIRESERIES is 0, the series menu
                            // stays hidden on the next start.
                            xDoc.Add(ele);
                            // Setting this flag makes the finally save the added section.
                            isSave = true;
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                    }
                }
                finally
                {
                    //'設定ファイルチェック完了
                    if (isSave)
                    {
                        //'設定ファイルの更新開始
                        xDoc.Save(GlobalVariable.gstrAppInfoFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                //'設定ファイルの取得失敗
            }
        }
        #endregion

        #region 画面
        /// <summary>
        /// Level 0 shows an information box and any other level an error box. methodName is
        /// appended to the caption's "Information:" or "Error:" prefix.
        /// </summary>
        private void MessageBoxShow(string strMessage, int iLevel, string methodName)
        {
            if (0 == iLevel)
            {
                MessageBox.Show(this, strMessage, "Information:" + methodName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, strMessage, "Error:" + methodName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void exitXToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closing goes through FormClosing and FormClosed, so the settings are saved on exit.
            this.Close();
        }

        private void DisposeChildForm()
        {
            // DoEvents runs pending messages before the child is torn down. The option menu is
            // hidden and the adjust check cleared to match the no-child state. The child is then
            // closed, disposed and set to null, so handlers that test for null skip it.
            System.Windows.Forms.Application.DoEvents();
            optionOToolStripMenuItem.Visible = false;
            //'Adjust画面非表示
            adjustmodeToolStripMenuItem.Checked = false;
            defaultSizeposToolStripMenuItem.Enabled = true;

            //'A428SW-J2PW1/R終了確認
            if (null != formA428SWJ2PW1R)
            {
                this.a428SWJ2PW1RToolStripMenuItem.Checked = false;
                this.formA428SWJ2PW1R.Close();
                this.formA428SWJ2PW1R.Dispose();
                this.formA428SWJ2PW1R = null;
            }

        }
        /// <summary>
        /// Empty handler; the designer hides its menu item.
        /// </summary>
        private void a40SWJ8CTC60RToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Toggles the child. The inverted check state is captured before DisposeChildForm clears
        /// the check. Load calls this with the item unchecked, so the call opens the child; a
        /// second call would only close it.
        /// </summary>
        private void a428SWJ2PW1RToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //'チェック状態をひっくり返して保存
            bool isCheck = !(this.a428SWJ2PW1RToolStripMenuItem.Checked);

            //'子画面を破棄
            DisposeChildForm();

            //'画面展開
            if (isCheck)
            {
                if (!adjustmodeToolStripMenuItem.Checked)
                {
                    defaultSizeposToolStripMenuItem.Enabled = true;
                }
                else
                {
                    defaultSizeposToolStripMenuItem.Enabled = false;
                }

                // The child runs maximized inside this window, without a control box, so it has no
                // close button of its own.
                formA428SWJ2PW1R = new FormA428SWJ2PW1R();
                //'MDIの親子指定
                formA428SWJ2PW1R.MdiParent = this;
                //'閉じるボタン
                formA428SWJ2PW1R.ControlBox = false;
                // The caption is fixed text plus the product version, with
                // GlobalConst.TITLE_MOJI_A428SWJ2PW1R appended when DISPLAY_TITLEMOJI is nonzero.
                if (0 == miTitleMoji)
                {
                    formA428SWJ2PW1R.Text = "4回路電力測定ターミナル設定 " + GlobalVariable.gstrProductVersion;
                }
                else
                {
                    formA428SWJ2PW1R.Text = "4回路電力測定ターミナル設定 " + GlobalVariable.gstrProductVersion + GlobalConst.TITLE_MOJI_A428SWJ2PW1R;
                }
                formA428SWJ2PW1R.StartPosition = FormStartPosition.CenterParent;
                formA428SWJ2PW1R.WindowState = FormWindowState.Maximized;
                formA428SWJ2PW1R.Show();

                // The option menu is shown and the item checked; the next toggle reads that check.
                optionOToolStripMenuItem.Visible = true;
                this.a428SWJ2PW1RToolStripMenuItem.Checked = true;
            }

        }

        /// <summary>
        /// AdjustModeでADJ画面を展開する
        /// </summary>
        private void adjustmodeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Turning adjust mode on disables the window-type and default-size menus, so the
            // layout cannot change while the child is in adjust mode. Turning it off enables them
            // again.
            if (!adjustmodeToolStripMenuItem.Checked)
            {
                WindowNToolStripMenuItem.Enabled = false;
                WindowTToolStripMenuItem.Enabled = false;
                defaultSizeposToolStripMenuItem.Enabled = false;
                adjustmodeToolStripMenuItem.Checked = true;
                //' 'Adjust画面展開
                formA428SWJ2PW1R.SetAdjustMode(true);
            }
            else
            {
                //' Windowのサイズ変更は許可
                WindowTToolStripMenuItem.Enabled = true;
                WindowNToolStripMenuItem.Enabled = true;
                defaultSizeposToolStripMenuItem.Enabled = true;
                adjustmodeToolStripMenuItem.Checked = false;
                //'Adjust画面非表示
                formA428SWJ2PW1R.SetAdjustMode(false);
            }
        }
        private void defaultSizepos_normalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int[] iWin_Size = new int[2];
            // Does nothing without a child. Otherwise the main window is resized to the normal
            // default size, clamped to the screen as in Load, and the child lays itself out with
            // DefaultSizePos(0).
            if (null != formA428SWJ2PW1R)
            {
                //=== 2022.09/05 ver1.0.0.7
                //=== 解像度設定も確認
                try
                {
                    // The child's AutoScroll is turned off before the resize. Even if this block
                    // throws, DefaultSizePos still runs after it.
                    formA428SWJ2PW1R.AutoScroll = false;
                    iWin_Size[0] = miNormalWidth;
                    iWin_Size[1] = miNormaHeight;
                    misScreenSizeOver = false;
                    Screen myScreen = Screen.FromControl(this);
                    if (iWin_Size[0] > myScreen.Bounds.Width)
                    {
                        if (myScreen.Bounds.Width >= 60)
                        {
                            iWin_Size[0] = myScreen.Bounds.Width - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    if (iWin_Size[1] > myScreen.Bounds.Height)
                    {
                        if (myScreen.Bounds.Height >= 60)
                        {
                            iWin_Size[1] = myScreen.Bounds.Height - 60;
                            misScreenSizeOver = true;
                        }
                    }
                    this.Width = iWin_Size[0];
                    this.Height = iWin_Size[1];
                }
                catch (Exception ex)
                {

                }
                formA428SWJ2PW1R.DefaultSizePos(0);
                this.defaultSizepos_normalToolStripMenuItem.Checked = true;
                this.defaultSizepos_smallToolStripMenuItem.Checked = false;
            }
        }
        private void defaultSizepos_smallToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int[] iWin_Size = new int[2];
            // Same as the normal case but uses the small size and DefaultSizePos(1). For example,
            // small height 679 on a 600-pixel screen becomes 540.
            if (null != formA428SWJ2PW1R)
            {
                //=== 2022.09./05 ver1.0.0.7
                //=== 解像度設定も確認
                try
                {
                    formA428SWJ2PW1R.AutoScroll = false;

                    iWin_Size[0] = miSmallWidth;
                    iWin_Size[1] = miSmallHeight;
                    misScreenSizeOver = false;
                    Screen myScreen = Screen.FromControl(this);
                    if (iWin_Size[0] > myScreen.Bounds.Width)
                    {
                        if (myScreen.Bounds.Width >= 60)
                        {
                            iWin_Size[0] = myScreen.Bounds.Width - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    if (iWin_Size[1] > myScreen.Bounds.Height)
                    {
                        if (myScreen.Bounds.Height >= 60)
                        {
                            iWin_Size[1] = myScreen.Bounds.Height - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    this.Width = iWin_Size[0];
                    this.Height = iWin_Size[1];
                }
                catch (Exception ex)
                {

                }
                formA428SWJ2PW1R.DefaultSizePos(1);
                this.defaultSizepos_normalToolStripMenuItem.Checked = false;
                this.defaultSizepos_smallToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Windowの大きさ こちらはTab
        /// </summary>
        private void WindowTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Tab mode disables adjust mode and the default-size menu. It forces the child's
            // normal default layout before switching the child to window type 1.
            this.WindowNToolStripMenuItem.Checked = false;
            this.WindowTToolStripMenuItem.Checked = true;
            this.adjustmodeToolStripMenuItem.Enabled = false;
            this.defaultSizeposToolStripMenuItem.Enabled = false;
            //'//「Window設定」->「Tab」をクリックした場合、「Default size,pos」
            //' 左上に強制する。
            formA428SWJ2PW1R.DefaultSizePos(0);
            defaultSizepos_normalToolStripMenuItem.Checked = true;
            defaultSizepos_smallToolStripMenuItem.Checked = false;
            formA428SWJ2PW1R.SetWindowType(1);
            // Only a menu click (non-null sender) resizes to the tab size. Load passes null so the
            // size restored from the file is kept.
            if (sender != null)
            {
                //=== 2022/09/05 ver1.0.0.7
                //=== 解像度設定も確認
                try
                {
                    formA428SWJ2PW1R.AutoScroll = false;
                    int iWin_Width = miTabWidth;
                    int iWin_Height = miTabHeight;

                    misScreenSizeOver = false;
                    Screen myScreen = Screen.FromControl(this);
                    if (iWin_Width > myScreen.Bounds.Width)
                    {
                        if (myScreen.Bounds.Width >= 60)
                        {
                            iWin_Width = myScreen.Bounds.Width - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    if (iWin_Height > myScreen.Bounds.Height)
                    {
                        if (myScreen.Bounds.Height >= 60)
                        {
                            iWin_Height = myScreen.Bounds.Height - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    this.Width = iWin_Width;
                    this.Height = iWin_Height;
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Windowの大きさ こちらはNormal
        /// </summary>
        private void WindowNToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //'最初Nomalにしておく
            formA428SWJ2PW1R.SetWindowType(0);
            //'Button_Handlerからは発動させてはダメ
            if (sender != null)
            {
                //'「Window設定」->「Normal」をクリックした場合、「Default size,pos」
                //' 左上に強制する。
                formA428SWJ2PW1R.DefaultSizePos(0);
                // The default-size checks are reset to Normal to match the DefaultSizePos(0) call
                // just made; this happens only for a menu click.
                defaultSizepos_normalToolStripMenuItem.Checked = true;
                defaultSizepos_smallToolStripMenuItem.Checked = false;
            }
            // Normal mode enables the adjust and default-size menus that tab mode disabled.
            // SetWindowType(0) above runs on every call, including the one from Load.
            this.WindowNToolStripMenuItem.Checked = true;
            this.WindowTToolStripMenuItem.Checked = false;
            this.adjustmodeToolStripMenuItem.Enabled = true;
            this.defaultSizeposToolStripMenuItem.Enabled = true;

            // As in WindowT, only a menu click resizes, here to the normal size clamped to the
            // screen.
            if (sender != null)
            {
                //=== 2022/09/05 ver1.0.0.7
                //=== 解像度設定も確認
                try
                {
                    formA428SWJ2PW1R.AutoScroll = false;
                    int iWin_Width = miNormalWidth;
                    int iWin_Height = miNormaHeight;
                    misScreenSizeOver = false;
                    Screen myScreen = Screen.FromControl(this);
                    if (iWin_Width > myScreen.Bounds.Width)
                    {
                        if (myScreen.Bounds.Width >= 60)
                        {
                            iWin_Width = myScreen.Bounds.Width - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    if (iWin_Height > myScreen.Bounds.Height)
                    {
                        if (myScreen.Bounds.Height >= 60)
                        {
                            iWin_Height = myScreen.Bounds.Height - 60;
                            misScreenSizeOver = true;
                        }
                    }

                    this.Width = iWin_Width;
                    this.Height = iWin_Height;
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void writeOnlyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (null != formA428SWJ2PW1R)
            {
                // After Yes, SetWriteButton(0) sets the child's write and batch-write buttons to
                // write only. No, or having no child, changes nothing.
                DialogResult dr = MessageBox.Show("書き込み/一括書き込みボタン押下時\nWriteのみ実施します。", "書き込み動作", MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dr)
                {
                    formA428SWJ2PW1R.SetWriteButton(0);
                }
            }
        }

        private void writeReadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (null != formA428SWJ2PW1R)
            {
                DialogResult dr = MessageBox.Show("書き込み/一括書き込みボタン押下時\nWrite後、Readを実施します。", "書き込み動作", MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dr)
                {
                    // Mode 1 makes those buttons write and then read back.
                    formA428SWJ2PW1R.SetWriteButton(1);
                }
            }
        }

        private void saveCSVToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (null != formA428SWJ2PW1R)
            {
                try
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = "各要素の設定状態を保存します";
                    // The dialog starts in the remembered CSV folder, or in the application folder
                    // when that folder does not exist.
                    saveFileDialog.InitialDirectory = mstrCSVFolderPath;
                    saveFileDialog.FileName = "";
                    //=== 2022/12/12 Rev.1.0.1.E3
                    saveFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.RestoreDirectory = false;
                    saveFileDialog.ShowHelp = true;
                    if (!Directory.Exists(mstrCSVFolderPath))
                    {
                        saveFileDialog.InitialDirectory = GlobalVariable.gstrApplicationPath;
                    }

                    System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        // The folder is remembered only when the child reports success; FormClosed
                        // writes it to the settings file.
                        if (formA428SWJ2PW1R.SaveCSVFile(saveFileDialog.FileName))
                        {
                            mstrCSVFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
                            MessageBox.Show(this, "各要素の設定状態を保存しました。\n保存先:\n" + saveFileDialog.FileName, "各要素の設定状態の保存");
                        }
                    }
                    saveFileDialog.Dispose();
                }
                catch (Exception ex)
                {
                    // Exceptions from the dialog or from SaveCSVFile are reported here. A false
                    // return from SaveCSVFile shows no message.
                    MessageBox.Show("CSVファイルの保存失敗しました。\n" + ex.Message);
                }
            }
        }



        private void indexOnlyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (null != formA428SWJ2PW1R)
            {
                try
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Title = "各要素の設定状態を読み出します";
                    openFileDialog.InitialDirectory = mstrCSVFolderPath;
                    openFileDialog.FileName = "";
                    //=== 2022/12/12 Rev.1.0.1.E3
                    openFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = false;
                    openFileDialog.ShowHelp = true;
                    if (!Directory.Exists(mstrCSVFolderPath))
                    {
                        openFileDialog.InitialDirectory = GlobalVariable.gstrApplicationPath;
                    }

                    System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        // Mode 0 matches the menu text "index, check off"; on success the folder
                        // is remembered as in the save handler.
                        if (formA428SWJ2PW1R.LoadCSVFile(openFileDialog.FileName, 0))
                        {
                            mstrCSVFolderPath = Path.GetDirectoryName(openFileDialog.FileName);
                            MessageBox.Show(this, "各要素の設定状態を読み出しました。\n読み出し元:\n" + openFileDialog.FileName, "各要素の設定状態を読み出し");
                        }
                    }
                    openFileDialog.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CSVファイルの読み出し失敗しました。\n" + ex.Message);
                }
            }
        }

        private void indexAndCheckToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (null != formA428SWJ2PW1R)
            {
                try
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Title = "各要素の設定状態を読み出します";
                    openFileDialog.InitialDirectory = mstrCSVFolderPath;
                    openFileDialog.FileName = "";
                    //=== 2022/12/12 Rev.1.0.1.E3
                    openFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = false;
                    openFileDialog.ShowHelp = true;
                    if (!Directory.Exists(mstrCSVFolderPath))
                    {
                        openFileDialog.InitialDirectory = GlobalVariable.gstrApplicationPath;
                    }

                    System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        // Mode 1 matches the menu text "index and check"; success and failure are
                        // handled the same way as mode 0.
                        if (formA428SWJ2PW1R.LoadCSVFile(openFileDialog.FileName, 1))
                        {
                            mstrCSVFolderPath = Path.GetDirectoryName(openFileDialog.FileName);
                            MessageBox.Show(this, "各要素の設定状態を読み出しました。\n読み出し元:\n" + openFileDialog.FileName, "各要素の設定状態を読み出し");
                        }
                    }
                    openFileDialog.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CSVファイルの読み出し失敗しました。\n" + ex.Message);
                }
            }
        }

        private void copyCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Circuit copy is handled entirely by the child.
            formA428SWJ2PW1R.CircuitCopy();
        }

        private void enableEToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A prompt appears only when the setting actually changes, and No keeps both the value
            // and the checks. Shown calls this with the value already 0, so startup never prompts.
            if (0 != miButtonMsgDisable)
            {
                DialogResult dr = MessageBox.Show("各ボタンを押したときに確認メッセージを出します。", "ボタン押下時のメッセージボックス", MessageBoxButtons.YesNo);
                if (DialogResult.No == dr)
                {
                    return;
                }
            }
            // The new value goes to the child and is later saved as BUTTONMSGDISABLE on close.
            miButtonMsgDisable = 0;
            formA428SWJ2PW1R.ButtonMessageEnableDisable(miButtonMsgDisable);
            enableEToolStripMenuItem.Checked = true;
            disableDToolStripMenuItem.Checked = false;
        }

        private void disableDToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Mirror of the enable handler: it prompts only when switching away from 0, then
            // stores 1.
            if (0 == miButtonMsgDisable)
            {
                DialogResult dr = MessageBox.Show("各ボタンを押したときに確認メッセージを出しません。", "ボタン押下時のメッセージボックス", MessageBoxButtons.YesNo);
                if (DialogResult.No == dr)
                {
                    return;
                }
            }
            miButtonMsgDisable = 1;
            formA428SWJ2PW1R.ButtonMessageEnableDisable(miButtonMsgDisable);
            enableEToolStripMenuItem.Checked = false;
            disableDToolStripMenuItem.Checked = true;
        }

        private void seriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reachable only when ANYWIRESERIES is 999, because the parent menu is hidden
            // otherwise.
            formA428SWJ2PW1R.AnywireSeries();
        }


        #endregion
        #region コンポーネント・デザイナで生成されたコード 

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which includes the tray icon created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainmenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexAndCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.a40SWJ8CTC60RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.a428SWJ2PW1RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowSizeWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustmodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSizeposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSizepos_normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSizepos_smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeOperationWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonMessageBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circuitCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anyWireAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.MainmenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainmenuStrip
            // 
            this.MainmenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.windowWToolStripMenuItem,
            this.optionOToolStripMenuItem,
            this.circuitCToolStripMenuItem,
            this.anyWireAToolStripMenuItem});
            this.MainmenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainmenuStrip.Name = "MainmenuStrip";
            this.MainmenuStrip.Size = new System.Drawing.Size(973, 24);
            this.MainmenuStrip.TabIndex = 0;
            this.MainmenuStrip.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadCSVToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveCSVToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // loadCSVToolStripMenuItem
            // 
            this.loadCSVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indexOnlyToolStripMenuItem,
            this.indexAndCheckToolStripMenuItem});
            this.loadCSVToolStripMenuItem.Enabled = false;
            this.loadCSVToolStripMenuItem.Name = "loadCSVToolStripMenuItem";
            this.loadCSVToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.loadCSVToolStripMenuItem.Text = "Load CSV File(&R)";
            // 
            // indexOnlyToolStripMenuItem
            // 
            this.indexOnlyToolStripMenuItem.Name = "indexOnlyToolStripMenuItem";
            this.indexOnlyToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.indexOnlyToolStripMenuItem.Text = "index, check off(&O)";
            this.indexOnlyToolStripMenuItem.Click += new System.EventHandler(this.indexOnlyToolStripMenuItem_Click);
            // 
            // indexAndCheckToolStripMenuItem
            // 
            this.indexAndCheckToolStripMenuItem.Name = "indexAndCheckToolStripMenuItem";
            this.indexAndCheckToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.indexAndCheckToolStripMenuItem.Text = "index and check(&A)";
            this.indexAndCheckToolStripMenuItem.Click += new System.EventHandler(this.indexAndCheckToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(156, 6);
            // 
            // saveCSVToolStripMenuItem
            // 
            this.saveCSVToolStripMenuItem.Enabled = false;
            this.saveCSVToolStripMenuItem.Name = "saveCSVToolStripMenuItem";
            this.saveCSVToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveCSVToolStripMenuItem.Text = "Save CSV File(&S)";
            this.saveCSVToolStripMenuItem.Click += new System.EventHandler(this.saveCSVToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(156, 6);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exitXToolStripMenuItem.Text = "Exit(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // windowWToolStripMenuItem
            // 
            this.windowWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.a40SWJ8CTC60RToolStripMenuItem,
            this.a428SWJ2PW1RToolStripMenuItem,
            this.windowSizeWToolStripMenuItem});
            this.windowWToolStripMenuItem.Name = "windowWToolStripMenuItem";
            this.windowWToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.windowWToolStripMenuItem.Text = "Window(&W)";
            // 
            // a40SWJ8CTC60RToolStripMenuItem
            // 
            this.a40SWJ8CTC60RToolStripMenuItem.Name = "a40SWJ8CTC60RToolStripMenuItem";
            this.a40SWJ8CTC60RToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.a40SWJ8CTC60RToolStripMenuItem.Text = "A40SW-J8CT-C60/R";
            this.a40SWJ8CTC60RToolStripMenuItem.Visible = false;
            this.a40SWJ8CTC60RToolStripMenuItem.Click += new System.EventHandler(this.a40SWJ8CTC60RToolStripMenuItem_Click);
            // 
            // a428SWJ2PW1RToolStripMenuItem
            // 
            this.a428SWJ2PW1RToolStripMenuItem.Name = "a428SWJ2PW1RToolStripMenuItem";
            this.a428SWJ2PW1RToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.a428SWJ2PW1RToolStripMenuItem.Text = "A428SW-J2PW1/R";
            this.a428SWJ2PW1RToolStripMenuItem.Visible = false;
            this.a428SWJ2PW1RToolStripMenuItem.Click += new System.EventHandler(this.a428SWJ2PW1RToolStripMenuItem_Click);
            // 
            // windowSizeWToolStripMenuItem
            // 
            this.windowSizeWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WindowNToolStripMenuItem,
            this.WindowTToolStripMenuItem});
            this.windowSizeWToolStripMenuItem.Name = "windowSizeWToolStripMenuItem";
            this.windowSizeWToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.windowSizeWToolStripMenuItem.Text = "Window display(&W)";
            // 
            // WindowNToolStripMenuItem
            // 
            this.WindowNToolStripMenuItem.Name = "WindowNToolStripMenuItem";
            this.WindowNToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.WindowNToolStripMenuItem.Text = "Normal(&N)";
            this.WindowNToolStripMenuItem.Click += new System.EventHandler(this.WindowNToolStripMenuItem_Click);
            // 
            // WindowTToolStripMenuItem
            // 
            this.WindowTToolStripMenuItem.Name = "WindowTToolStripMenuItem";
            this.WindowTToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.WindowTToolStripMenuItem.Text = "Tab(&T)";
            this.WindowTToolStripMenuItem.Click += new System.EventHandler(this.WindowTToolStripMenuItem_Click);
            // 
            // optionOToolStripMenuItem
            // 
            this.optionOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustmodeToolStripMenuItem,
            this.defaultSizeposToolStripMenuItem,
            this.writeOperationWToolStripMenuItem,
            this.toolStripSeparator4,
            this.buttonMessageBToolStripMenuItem});
            this.optionOToolStripMenuItem.Name = "optionOToolStripMenuItem";
            this.optionOToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.optionOToolStripMenuItem.Text = "option(&O)";
            // 
            // adjustmodeToolStripMenuItem
            // 
            this.adjustmodeToolStripMenuItem.Name = "adjustmodeToolStripMenuItem";
            this.adjustmodeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.adjustmodeToolStripMenuItem.Text = "AdjustMode(&A)";
            this.adjustmodeToolStripMenuItem.Click += new System.EventHandler(this.adjustmodeToolStripMenuItem_Click);
            // 
            // defaultSizeposToolStripMenuItem
            // 
            this.defaultSizeposToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultSizepos_normalToolStripMenuItem,
            this.defaultSizepos_smallToolStripMenuItem});
            this.defaultSizeposToolStripMenuItem.Name = "defaultSizeposToolStripMenuItem";
            this.defaultSizeposToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.defaultSizeposToolStripMenuItem.Text = "Default size,pos(&D)";
            // 
            // defaultSizepos_normalToolStripMenuItem
            // 
            this.defaultSizepos_normalToolStripMenuItem.Name = "defaultSizepos_normalToolStripMenuItem";
            this.defaultSizepos_normalToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.defaultSizepos_normalToolStripMenuItem.Text = "Normal(&N)";
            this.defaultSizepos_normalToolStripMenuItem.Click += new System.EventHandler(this.defaultSizepos_normalToolStripMenuItem_Click);
            // 
            // defaultSizepos_smallToolStripMenuItem
            // 
            this.defaultSizepos_smallToolStripMenuItem.Name = "defaultSizepos_smallToolStripMenuItem";
            this.defaultSizepos_smallToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.defaultSizepos_smallToolStripMenuItem.Text = "Small(&S)";
            this.defaultSizepos_smallToolStripMenuItem.Click += new System.EventHandler(this.defaultSizepos_smallToolStripMenuItem_Click);
            // 
            // writeOperationWToolStripMenuItem
            // 
            this.writeOperationWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeOnlyToolStripMenuItem,
            this.writeReadToolStripMenuItem});
            this.writeOperationWToolStripMenuItem.Name = "writeOperationWToolStripMenuItem";
            this.writeOperationWToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.writeOperationWToolStripMenuItem.Text = "Write Operation(&W)";
            // 
            // writeOnlyToolStripMenuItem
            // 
            this.writeOnlyToolStripMenuItem.Name = "writeOnlyToolStripMenuItem";
            this.writeOnlyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.writeOnlyToolStripMenuItem.Text = "Write Only(&W)";
            this.writeOnlyToolStripMenuItem.Click += new System.EventHandler(this.writeOnlyToolStripMenuItem_Click);
            // 
            // writeReadToolStripMenuItem
            // 
            this.writeReadToolStripMenuItem.Name = "writeReadToolStripMenuItem";
            this.writeReadToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.writeReadToolStripMenuItem.Text = "Write + Read(&R)";
            this.writeReadToolStripMenuItem.Click += new System.EventHandler(this.writeReadToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(174, 6);
            // 
            // buttonMessageBToolStripMenuItem
            // 
            this.buttonMessageBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableEToolStripMenuItem,
            this.disableDToolStripMenuItem});
            this.buttonMessageBToolStripMenuItem.Name = "buttonMessageBToolStripMenuItem";
            this.buttonMessageBToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.buttonMessageBToolStripMenuItem.Text = "ButtonMessage(&B)";
            // 
            // enableEToolStripMenuItem
            // 
            this.enableEToolStripMenuItem.Name = "enableEToolStripMenuItem";
            this.enableEToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.enableEToolStripMenuItem.Text = "Enable(&E)";
            this.enableEToolStripMenuItem.Click += new System.EventHandler(this.enableEToolStripMenuItem_Click);
            // 
            // disableDToolStripMenuItem
            // 
            this.disableDToolStripMenuItem.Name = "disableDToolStripMenuItem";
            this.disableDToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.disableDToolStripMenuItem.Text = "Disable(&D)";
            this.disableDToolStripMenuItem.Click += new System.EventHandler(this.disableDToolStripMenuItem_Click);
            // 
            // circuitCToolStripMenuItem
            // 
            this.circuitCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCToolStripMenuItem});
            this.circuitCToolStripMenuItem.Name = "circuitCToolStripMenuItem";
            this.circuitCToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.circuitCToolStripMenuItem.Text = "circuit(&C)";
            // 
            // copyCToolStripMenuItem
            // 
            this.copyCToolStripMenuItem.Name = "copyCToolStripMenuItem";
            this.copyCToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.copyCToolStripMenuItem.Text = "copy(&C)";
            this.copyCToolStripMenuItem.Click += new System.EventHandler(this.copyCToolStripMenuItem_Click);
            // 
            // anyWireAToolStripMenuItem
            // 
            this.anyWireAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seriesToolStripMenuItem});
            this.anyWireAToolStripMenuItem.Name = "anyWireAToolStripMenuItem";
            this.anyWireAToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.anyWireAToolStripMenuItem.Text = "AnyWire(&A)";
            this.anyWireAToolStripMenuItem.Visible = false;
            // 
            // seriesToolStripMenuItem
            // 
            this.seriesToolStripMenuItem.Name = "seriesToolStripMenuItem";
            this.seriesToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.seriesToolStripMenuItem.Text = "Series check and change(&S)";
            this.seriesToolStripMenuItem.Click += new System.EventHandler(this.seriesToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "A428SW-J2PW1/R";
            this.notifyIcon1.Visible = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 706);
            this.Controls.Add(this.MainmenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainmenuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TelroZo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MainmenuStrip.ResumeLayout(false);
            this.MainmenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
