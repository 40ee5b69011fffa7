/*
 * Lets the user stop or resume measurement for each address by renaming its
 * SXXX_mon.cfg/RXXX_mon.cfg file on the GateServer over FTP. The parent form supplies itself
 * through objForm, the current address through iAWAddr, and the host and login through SetAccess,
 * which must run before the form is shown because Shown starts an FTP directory listing at once.
 * The listing sorts each file name into the left (measuring) or right (stopped) list. The Stop and
 * Start buttons send selected rows through FtpRename in opposite directions. While FTP work runs,
 * TopMost is set and doubles as a busy flag that blocks closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TelroZo.Forms
{
    public partial class FormA428SWJ2PW1RFtp : Form
    {
        /// <summary>
        /// Wrapper over the left list view; its rows are files whose names are exactly S/R + three
        /// digits + "_mon.cfg". It is also FtpRename's test for which direction a rename goes.
        /// </summary>
        private nsListViewClass.LISTVIEWCLASS m_lvEnable = null;
        private nsListViewClass._LVHEADINFO[] m_lvEnableHinfo = null;

        /// <summary>
        /// Wrapper over the right list view; its rows are names that only contain such a file name,
        /// such as a prefixed one.
        /// </summary>
        private nsListViewClass.LISTVIEWCLASS m_lvDisable = null;
        private nsListViewClass._LVHEADINFO[] m_lvDisableHinfo = null;

        /// <summary>
        /// Full FTP directory URI built by SetAccess; it stays empty until SetAccess is called.
        /// </summary>
        private string mstrDirectoryPath = @"";
        private string mstrIpAddr = @"";
        private string mstrUser = @"";
        private string mstrPass = @"";

        private const string FTPPREFIX = @"ftp://";
        private const string FTPURI = @"/www/htdocs";

        /// <summary>
        /// FormA428SWJ2PW1Rのインスタンスオブジェクト
        /// </summary>
        public object objForm
        {
            //  プロパティ：インスタンスオブジェクトを取得する
            get
            {
                // Must hold a FormA428SWJ2PW1R for the close notice to reach the parent; any other
                // value fails the cast, and that failure is swallowed in FormClosing.
                return m_objForm;
            }
            //  プロパティ：インスタンスオブジェクトをセットする
            set
            {
                m_objForm = value;
            }
        }

        /// <summary>
        /// アドレス: FormA428SWJ2PW1Rで参照している値
        /// </summary>
        public int iAWAddr
        {
            //  プロパティ：親画面のアドレスを取得する
            get
            {
                // Compared as a two-digit string with the list address column after each refresh
                // to preselect that address's rows; 7 matches "07", and a value of 100 or more
                // gives three digits and matches nothing.
                return m_iAWAddr;
            }
            //  プロパティ：親画面のアドレスをセットする
            set
            {
                m_iAWAddr = value;
            }
        }

        /// <summary>
        /// FormA428SWJ2PW1Rのインスタンスオブジェクト
        /// </summary>
        private object m_objForm = null;

        /// <summary>
        /// アドレス: FormA428SWJ2PW1Rで参照している値
        /// </summary>
        private int m_iAWAddr = 0;

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public FormA428SWJ2PW1RFtp()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  メソッド : FormA428SWJ2PW1RFtpロード時にリストビューの生成を行う
        /// </summary>
        private void FormA428SWJ2PW1RFtp_Load(object sender, EventArgs e)
        {
            try
            {
                // The null checks create the wrappers only on the first load. FtpRename and
                // buttonRefresh_Click return early while they are still null.
                if (m_lvEnable == null)
                {
                    m_lvEnable = new nsListViewClass.LISTVIEWCLASS(doubleBufferdListView1);
                    m_lvEnableHinfo = new nsListViewClass._LVHEADINFO[]
                    {
                        new nsListViewClass._LVHEADINFO("対象アドレス", 80, HorizontalAlignment.Left),
                        new nsListViewClass._LVHEADINFO("ファイル名 ", 200, HorizontalAlignment.Left)
                    };
                }

                if (m_lvDisable == null)
                {
                    m_lvDisable = new nsListViewClass.LISTVIEWCLASS(doubleBufferdListView2);
                    m_lvDisableHinfo = new nsListViewClass._LVHEADINFO[]
                    {
                        new nsListViewClass._LVHEADINFO("対象アドレス", 100, HorizontalAlignment.Left),
                        new nsListViewClass._LVHEADINFO("ファイル名 ", 180, HorizontalAlignment.Left)
                    };
                }
                // Draws an arrow image for each button. On the 68x38 Stop button a red line runs
                // at y=19 from x=10 to x=58 with an arrowhead at the right end, pointing from the
                // measuring list to the stopped list. The Start arrow below is blue and drawn
                // right to left.
                Bitmap memimage = new Bitmap(buttonStop.Width, buttonStop.Height);
                Graphics g = Graphics.FromImage(memimage);
                Pen aPen = new Pen(Color.Red, 10);
                aPen.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(aPen, 10, buttonStop.Height/2, buttonStop.Width - 10, buttonStop.Height / 2);
                aPen.Dispose();
                g.Dispose();
                buttonStop.Image = memimage;

                memimage = new Bitmap(buttonStart.Width, buttonStart.Height);
                g = Graphics.FromImage(memimage);
                aPen = new Pen(Color.Blue, 10);
                aPen.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(aPen, buttonStart.Width-10, buttonStart.Height / 2, 10, buttonStart.Height / 2);
                aPen.Dispose();
                g.Dispose();
                buttonStart.Image = memimage;

                // ファイル名の変換前を文字列を指定
                if ("" == textBoxPrefix.Text)
                {
                    // Fills in the default rename prefix if the designer text was cleared.
                    textBoxPrefix.Text = "A428SW-J2PW1R_";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///  メソッド : FormA428SWJ2PW1RFtpが表示された後にGateServerと接続し、ファイル情報取得を行う
        /// </summary>
        private void FormA428SWJ2PW1RFtp_Shown(object sender, EventArgs e)
        {
            // Runs the refresh with null arguments because the handler uses neither; this needs
            // SetAccess to have been called first.
            buttonRefresh_Click(null, null);
        }

        /// <summary>
        /// メソッド : GS設定画面が閉じられたらFormA428SWJ2PW1Rでボタンと通知されたアドレス入力可に戻す
        /// </summary>
        private void FormA428SWJ2PW1RFtp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // TopMost is true only while EnableControler(false) is in effect, so closing is
            // refused during an FTP operation.
            if (this.TopMost)
            {
                e.Cancel = true;
                return;
            }
            // The default button is No, so pressing Enter keeps the form open.
            DialogResult dr = MessageBox.Show("GS設定画面を閉じますか", "GS設定", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes == dr)
            {
                // Any exception from the cast or the call, including a null objForm, is ignored so
                // the close still goes ahead.
                try
                {
                    // FormA428SWJ2PW1R側に通知する
                    ((FormA428SWJ2PW1R)objForm).NotifyFormA428SWJ2PW1RFtp();
                }
                catch (Exception)
                {
                    // FormA428SWJ2PW1Rが閉じられた場合の処理
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// GS設定を閉じた後にFormA428SWJ2PW1Rをフォアグラウンドで閉じられるようにする
        /// </summary>
        private void FormA428SWJ2PW1RFtp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears TopMost in case the form closes while the busy state is still set.
            TopMost = false;
        }

        /// <summary>
        /// FormA428SWJ2PW1Rから通知された情報をセットする
        /// </summary>
        /// <param name="strIpAddr"></param>
        /// <param name="strUser"></param>
        /// <param name="strPass"></param>
        public void SetAccess(string strIpAddr, string strUser, string strPass)
        {
            mstrIpAddr = strIpAddr;
            mstrUser = strUser;
            mstrPass = strPass;
            mstrDirectoryPath = FTPPREFIX + mstrIpAddr + "/" + FTPURI;
        }

        /// <summary>
        /// Turns the busy state on (false) or off (true). Every path that disables the controls
        /// turns them back on, either on early return or in a finally block.
        /// </summary>
        private void EnableControler(bool isEnable)
        {
            if (isEnable)
            {
                TopMost = false;
            }
            else
            {
                TopMost = true;
            }
            buttonStop.Enabled = isEnable;
            buttonStart.Enabled = isEnable;
            buttonRefresh.Enabled = isEnable;
        }

        /// <summary>
        /// Renames each selected row of lvSrc on the server and moves each renamed row to lvDest.
        /// If lvSrc is m_lvEnable, the prefix is added to the name; otherwise the prefix is
        /// stripped. Only files that really got renamed leave the source list, even when a later
        /// file fails or throws.
        /// </summary>
        private void FtpRename(nsListViewClass.LISTVIEWCLASS lvSrc, nsListViewClass.LISTVIEWCLASS lvDest)
        {
            int ii;
            int iSrcIndex = 0;
            int iReNext = 0;
            string strListString = "";
            List<string> lstOrg = new List<string>();
            List<string> lstDest = new List<string>();
            List<int> lstSrcIndex = new List<int>();
            FtpWebRequest ftpRequest = null;
            FtpWebResponse ftpResponse = null;
            String currentContents = null;
            String newFileName = null;
            String[] strItem = new String[] { "", "" };
            String strMsg = "";

            // Before Load has created the wrappers there is nothing to rename.
            if (null == m_lvEnable)
            {
                return;
            }

            if (null == m_lvDisable)
            {
                return;
            }

            // The selection, the dialog and the renames all run with the buttons disabled and
            // closing blocked.
            this.EnableControler(false);

            // Collects the selected rows in ascending index order. GetSelectIndex(start) is used
            // as "next selected row at or after start", and a negative value ends the scan. The
            // item count only caps the number of passes.
            for (ii = 0; ii < lvSrc.GetItemCount(); ii++)
            {
                iSrcIndex = lvSrc.GetSelectIndex(iReNext);
                if (0 > iSrcIndex)
                {
                    break;
                }
                lstOrg.Add(lvSrc.GetSubItem(iSrcIndex, 0));
                lstDest.Add(lvSrc.GetSubItem(iSrcIndex, 1));
                lstSrcIndex.Add(iSrcIndex);
                iReNext = iSrcIndex + 1;
            }
            // With no selection this returns before the try block, so the finally below does not
            // run and the controls are re-enabled here.
            if (0 >= lstDest.Count)
            {
                this.EnableControler(true);
                return;
            }
            
            if (m_lvEnable == lvSrc)
            {
                strListString = @"選択ファイルをリネームし計測を停止しますか。(通信あり)";
            }
            else
            {
                strListString = @"選択ファイルをリネームし計測を開始しますか。(通信あり)";
            }

            // The default button is Cancel. On Cancel, nothing has been renamed, so the lists are
            // left as they are.
            DialogResult dr = MessageBox.Show(strListString, "実行確認[ファイルリネーム]", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
            if (DialogResult.Cancel == dr)
            {
                this.EnableControler(true);
                return;
            }

            // From here on, iReNext counts the files renamed so far; the finally block removes
            // that many source rows. Resetting it to zero means a failure before the first rename
            // removes nothing.
            iReNext = 0;
            try
            {

                // ファイル名に使用できない文字が入力された場合、「/ \ #」を除外
                strListString = textBoxPrefix.Text;
                // Removes the characters "/", "\" and "#" from the prefix. If that leaves it
                // empty, the default is restored. The cleaned text is written back to the box, so
                // the user sees the prefix actually used.
                strListString = strListString.Replace(@"/", "");
                strListString = strListString.Replace(@"\", "");
                strListString = strListString.Replace(@"#", "");
                textBoxPrefix.Text = strListString;

                // リネーム名が空の場合は既定値を設定
                if ("" == textBoxPrefix.Text)
                {
                    textBoxPrefix.Text = "A428SW-J2PW1R_";
                }

                for (ii = 0; ii < lstDest.Count; ii++)
                {
                    currentContents = lstDest[ii];
                    if(m_lvEnable == lvSrc)
                    {
                        // Stop direction: with the default prefix, "S005_mon.cfg" becomes
                        // "A428SW-J2PW1R_S005_mon.cfg".
                        newFileName = textBoxPrefix.Text + currentContents;
                    }
                    else
                    {
                        // Start direction: the original name is the 12 characters that start 4
                        // before "_mon.cfg". For "A428SW-J2PW1R_S005_mon.cfg", IndexOf gives 18,
                        // and 18-4=14, so Substring(14,12) is "S005_mon.cfg". This works for any
                        // prefix.
                        iSrcIndex = currentContents.IndexOf(@"_mon.cfg");
                        iSrcIndex -= 4;
                        if (0 > iSrcIndex)
                        {
                            break;
                        }
                        // A missing "_mon.cfg" (start index -5) or a name shorter than 12
                        // characters ends the batch. The remaining rows stay in the source list,
                        // and the count check below reports that not all rows were done.
                        if (12 > currentContents.Length)
                        {
                            break;
                        }
                        newFileName = currentContents.Substring(iSrcIndex, 12);
                    }
                    // One rename request is sent for each file. A request or response error
                    // normally surfaces as a WebException from GetResponse and is handled by the
                    // catch blocks.
                    ftpRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(mstrDirectoryPath + "/" + currentContents));
                    //ログインユーザー名とパスワードを指定する
                    ftpRequest.Credentials = new NetworkCredential(mstrUser, mstrPass);
                    //FTPの操作を指定する（ファイル名変更）
                    ftpRequest.Method = System.Net.WebRequestMethods.Ftp.Rename;
                    //変更したいファイル名（ディレクトリ）を指定する
                    ftpRequest.RenameTo = newFileName;
                    //リクエスト完了後にコネクションを閉じないようにする
                    ftpRequest.KeepAlive = true;
                    //バイナリデータを転送するようにする
                    ftpRequest.UseBinary = true;
                    //パッシブモードを有効にする
                    ftpRequest.UsePassive = true;
                    //プロキシを使わない
                    ftpRequest.Proxy = null;
                    //応答を受信するWebResponse（FtpWebResponse）を取得する
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    //リクエストコマンドの操作結果を確認する
                    if (FtpStatusCode.FileActionOK != ftpResponse.StatusCode)
                    {
                        // A reply other than FileActionOK logs the failure and stops the batch at
                        // this file. Files renamed earlier stay moved.
                        if (null != ftpResponse)
                        {
                            ftpResponse.Close();
                            ftpResponse = null;
                        }
                        if (null != ftpRequest)
                        {
                            ftpRequest.Abort();
                            ftpRequest = null;
                        }
                        strMsg = "ファイル" + currentContents + "のリネーム失敗しました"; 
                        Log.ErrorWrite("FTP通信", strMsg);
                        break;
                    }

                    if (null != ftpResponse)
                    {
                        ftpResponse.Close();
                        ftpResponse = null;
                    }
                    if (null != ftpRequest)
                    {
                        ftpRequest.Abort();
                        ftpRequest = null;
                    }
                    // The address column is copied unchanged from the source row, and only the
                    // file name changes.
                    strItem[0] = lstOrg[ii];
                    strItem[1] = newFileName;
                    lvDest.AddItem(strItem, -1, -1, "");
                    // Updated after each success so that an exception later in the loop still
                    // leaves the finally block with the right number of rows to remove.
                    iReNext = ii + 1;
                }
                // After a normal finish, ii equals the list count. After a break, ii is the index
                // of the file that failed, which is also the number renamed before it.
                iReNext = ii;

                // Fewer renamed files than selected files means the batch stopped early, so the
                // error is shown.
                if (iReNext < lstDest.Count)
                {
                    MessageBox.Show(this, strMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return;
            }
            catch (WebException we)
            {
                Log.ErrorWrite("FTP通信", we.Message);
                MessageBox.Show(this, we.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                Log.ErrorWrite("FTP通信", ex.Message);
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                //リネームできたファイルは例外で抜けた場合も移動元の一覧から消す
                for (ii = iReNext - 1; ii >= 0; ii--)
                {
                    // Removes rows from the highest stored index down. The indices were collected
                    // in ascending order, so removing the later rows first keeps the earlier
                    // indices valid.
                    lvSrc.RemoveItem(lstSrcIndex[ii]);
                }
                if (null != ftpResponse)
                {
                    ftpResponse.Close();
                }
                if (null != ftpRequest)
                {
                    ftpRequest.Abort();
                }
                // Resources are released only if a path left them open, and the busy state is
                // always cleared.
                this.EnableControler(true);
            }
        }

        /// <summary>
        /// GateServer内の計測中ファイルリストから選択したファイル名をリネームし、計測停止リストに移動する
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Measuring to stopped: adds the prefix to the selected names.
            FtpRename(m_lvEnable, m_lvDisable);
        }

        /// <summary>
        /// GateServer内の計測停止ファイルリストから選択したファイル名を元に戻し、計測中リストに移動する
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Stopped to measuring: restores the original names.
            FtpRename(m_lvDisable, m_lvEnable);

        }

        /// <summary>
        /// GateServerと通信し、ファイル検索
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            FtpWebRequest ftpRequest = null;
            FtpWebResponse ftpResponse = null;
            StreamReader sr = null;

            try
            {
                /////////////////////////////
                // FTPリスト取得GS|
                /////////////////////////////
                if (null == m_lvEnable)
                {
                    // Clearing the busy state here keeps the form closable when Shown runs before
                    // the wrappers exist.
                    this.EnableControler(true);
                    return;
                }
                if (null == m_lvDisable)
                {
                    this.EnableControler(true);
                    return;
                }
                this.EnableControler(false);

                // Both wrappers are initialised with their header arrays before the listing is
                // read, so the rows added below follow these headers.
                m_lvEnable.Init(false, true, true, m_lvEnableHinfo);
                m_lvDisable.Init(false, true, true, m_lvDisableHinfo);

                //FtpWebRequestオブジェクトを作成
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(mstrDirectoryPath + "/"));
                //ユーザー名とパスワードを設定
                ftpRequest.Credentials = new NetworkCredential(mstrUser, mstrPass);
                //メソッドにNList(ファイル名リスト取得)を設定
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                //リクエスト完了後コネクションを維持
                ftpRequest.KeepAlive = true;
                //バイナリモードで転送
                ftpRequest.UseBinary = true;
                //パッシブモードの設定
                ftpRequest.UsePassive = true;
                //プロキシを使用しない
                ftpRequest.Proxy = null;
                //FtpWebResponseを取得
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                String strData = "";
                String[] strItem = new String[] { "", "" };
                int ii = 0;
                int ts = 0;
                string strCompFile = "";
                string strComp1File = "";


                //「応答ストリーム」を取得
                sr = new StreamReader(ftpResponse.GetResponseStream());
                // Reads the name-only directory listing one line at a time until the stream ends.
                while (true)
                {
                    strData = sr.ReadLine();
                    if (null == strData)
                    {
                        break;
                    }
                    // Tests each line against all 64 addresses, 000 to 063. An exact match such as
                    // "R012_mon.cfg" goes to the measuring list. A name that merely contains it,
                    // such as "A428SW-J2PW1R_R012_mon.cfg", goes to the stopped list. Both rows
                    // get the address "12".
                    for (ii = 0; ii < 64; ii++)
                    {
                        strCompFile = @"S" + ii.ToString(@"d3") + @"_mon.cfg";
                        strComp1File = @"R" + ii.ToString(@"d3") + @"_mon.cfg";
                        if ((strData == strCompFile) || (strData == strComp1File))
                        {
                            // The address column is formatted with two digits, while the file name
                            // uses three. Every later comparison uses the two-digit form.
                            strItem[0] = ii.ToString(@"d2");
                            strItem[1] = strData;
                            m_lvEnable.AddItem(strItem, -1, -1, "");
                        }
                        else
                        {
                            // The S and R tests are separate, so a name containing both file names
                            // adds two rows.
                            ts = strData.IndexOf(strCompFile);
                            if (0 <= ts)
                            {
                                strItem[0] = ii.ToString(@"d2");
                                strItem[1] = strData;
                                m_lvDisable.AddItem(strItem, -1, -1, "");
                            }
                            ts = strData.IndexOf(strComp1File);
                            if (0 <= ts)
                            {
                                strItem[0] = ii.ToString(@"d2");
                                strItem[1] = strData;
                                m_lvDisable.AddItem(strItem, -1, -1, "");
                            }
                        }
                    }
                }

                // Closed and set to null here so the finally block does not close it again.
                sr.Close();
                sr = null;

                // Sorts the lists before the index search, so the selected index points to the
                // sorted position.
                m_lvEnable.Sort();
                m_lvDisable.Sort();

                // Selects only the first row for the parent's address in each list, as a starting
                // point for Stop or Start.
                for (ii = 0; ii < m_lvEnable.GetItemCount(); ii++)
                {
                    if (iAWAddr.ToString(@"d2") == m_lvEnable.GetSubItem(ii, 0))
                    {
                        m_lvEnable.SelectIndex(ii, true);
                        break;
                    }
                }

                for (ii = 0; ii < m_lvDisable.GetItemCount(); ii++)
                {
                    if (iAWAddr.ToString(@"d2") == m_lvDisable.GetSubItem(ii, 0))
                    {
                        m_lvDisable.SelectIndex(ii, true);
                        break;
                    }
                }
               
                return;
            }
            catch (WebException we)
            {
                Log.ErrorWrite("FTP通信", we.Message);
                MessageBox.Show(this, we.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                Log.ErrorWrite("FTP通信", ex.Message);
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns before the request was made.
                if (null != sr)
                {
                    sr.Close();
                }
                if (null != ftpResponse)
                {
                    ftpResponse.Close();
                }
                if (null != ftpRequest)
                {
                    ftpRequest.Abort();
                }

                this.EnableControler(true);
            }

        }

    }
}
