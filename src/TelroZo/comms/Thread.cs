using System;

using System.Threading;

namespace TelroZo.comms
{
    /// <summary>
    /// スレッド処理に必要なデータのクラス
    /// </summary>
    public class ModbusTcpSqlcThread
    {
        ///内部データ
        ///==================================
        //指定スレッドのインスタンス保持変数
        private Thread mThread = null;
        ///==================================
        //指定スレッドのなかでスレッドAccess時点のパラメータ保持
        private int miAwaddr = 0;
        /// <summary>
        /// These are the parameters of the pending request. The Request methods write them and the
        /// worker thread reads them.
        /// </summary>
        private bool[] mpisEnable = null;
        private ushort[] mpushCommand1 = null;
        private ushort[] mpushCommand2 = null;
        private bool misAccess = false;
        private int miType = 0;
        private bool misCrcEnable = false;
        //指定スレッド
        private bool misCancel = false;
        private bool misMonitor = false;
        private const int WAITSYNC_BIT15 = 500;
        private const int WAITWRITEREAD = 10;
        private const int WAITCOMMAND = 1;
        /// <summary>
        /// These are running CRC-16 values over the sent and received words of the current frame.
        /// The CRC start request resets both.
        /// </summary>
        private ushort mushCRC16Cmd = 0xffff;
        private ushort mushCRC16Resp = 0xffff;

        public delegate void ThreadEventHandler(Object sender, ThreadEventArgs e);
        public event ThreadEventHandler ThreadEvt;

        public static readonly int RESULT_OK = 0;
        public static readonly int RESULT_TMOUT = -1;
        public static readonly int RESULT_DISCONNECT = -2;
        public static readonly int RESULT_CRCERROR = -3;
        public static readonly int RESULT_THREADERROR = -4;
        public static readonly int RESULT_CANCEL = -5;
        public static readonly int RESULT_END = 100;

        private static int miWaitSyncBit15 = WAITSYNC_BIT15;
        private static int miWaitWriteRead = WAITWRITEREAD;
        private static int miWaitCommand = WAITCOMMAND;
        /// <summary>
        /// The label is picked by miType. For a WriteRead the first command is labelled [W] and the
        /// second [R].
        /// </summary>
        private static readonly string[] mstrType1 = new string[] { "[R]", "[W]", "[W]" };
        private static readonly string[] mstrType2 = new string[] { "[R]", "[W]", "[R]" };

        /// <summary>
        /// スレッド開始
        /// </summary>
        public void Start()
        {
            // Only one worker thread exists, so Start does nothing until End clears mThread.
            if (mThread == null)
            {
                mThread = new Thread(ThreadProc);
                if (mThread != null)
                {
                    mThread.Start();
                }
            }
        }

        /// <summary>
        /// スレッド終了
        /// </summary>
        public void End()
        {
            if (mThread != null)
            {
                mThread.Abort();
                mThread = null;
            }
            // The connection is closed even when no thread was started.
            ModbusTcp.Disconnect();
        }

        /// <summary>
        /// スレッド接続
        /// </summary>
        /// <param name="strIpaddr">IPアドレス</param>
        /// <param name="iPortNo">ポート番号</param>
        public void Connect(string strIpaddr, int iPortNo)
        {
            ModbusTcp.Connect(strIpaddr, iPortNo);
            // A new connection clears any pending cancel and monitor mode, so a cancel from an
            // earlier session cannot stop the first request.
            misCancel = false;
            misMonitor = false;
        }

        /// <summary>
        /// スレッド切断
        /// </summary>
        public void Disconnect()
        {
            // Errors from disconnecting are swallowed, so this can be called in any state.
            try
            {
                ModbusTcp.Disconnect();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Modbus接続状態取得
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return ModbusTcp.IsConnected();
        }

        /// <summary>
        /// 待ち時間設定.
        /// </summary>
        /// <param name="iSyncBit15">応答完了１５Bit待ち時間指定.</param>
        /// <param name="iReadWrite">書き込み・読み出し間待ち指定.</param>
        /// <param name="iCommand">コマンド間待ち指定.</param>
        public void SetWaitTime(int iSyncBit15, int iReadWrite, int iCommand)
        {
            // These fields are static, so this call changes the timing of every instance.
            miWaitSyncBit15 = iSyncBit15;
            miWaitWriteRead = iReadWrite;
            miWaitCommand = iCommand;
        }

        /// <summary>
        /// Read要求
        /// </summary>
        /// <param name="iAwaddr">データ番地</param>
        /// <param name="isEnable">有効フラグ</param>
        /// <param name="pushCommand">送信データ</param>
        /// <param name="isCrcEnable">crc有効フラグ</param>
        /// <returns>true、false</returns>
        public bool ReadRequest(int iAwaddr, bool[] isEnable, ushort[] pushCommand, bool isCrcEnable)
        {
            bool bRet = false;

            // This is a single-slot mailbox: a request is accepted only while none is pending, and
            // the caller gets false otherwise. The arrays are kept by reference and read by the
            // worker until the final event, so callers must leave them unchanged until then.
            // misAccess is set last, after all parameters are stored.
            if (false == misAccess)
            {
                miAwaddr = iAwaddr;
                mpisEnable = isEnable;
                mpushCommand1 = pushCommand;
                mpushCommand2 = null;
                misCrcEnable = isCrcEnable;
                // miType 0 is read, 1 is write and 2 is WriteRead. It selects the log labels and
                // whether the second command array is used. Read and write otherwise run the same
                // exchange.
                miType = 0;
                misAccess = true;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Write要求
        /// </summary>
        /// <param name="iAwaddr">データ番地</param>
        /// <param name="isEnable">有効フラグ</param>
        /// <param name="pushCommand">送信データ</param>
        /// <param name="isCrcEnable">crc有効フラグ</param>
        /// <returns>true、false</returns>
        public bool WriteRequest(int iAwaddr, bool[] isEnable, ushort[] pushCommand, bool isCrcEnable)
        {
            bool bRet = false;

            if (false == misAccess)
            {
                miAwaddr = iAwaddr;
                mpisEnable = isEnable;
                mpushCommand1 = pushCommand;
                mpushCommand2 = null;
                misCrcEnable = isCrcEnable;
                miType = 1;
                misAccess = true;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// WriteRead要求
        /// </summary>
        /// <param name="iAwaddr">データ番地</param>
        /// <param name="isEnable">有効フラグ</param>
        /// <param name="pushWrite">送信データ</param>
        /// <param name="pushRead">受信データ</param>
        /// <param name="isCrcEnable">crc有効フラグ</param>
        /// <returns>true、false</returns>
        public bool WriteReadRequest(int iAwaddr, bool[] isEnable, ushort[] pushWrite, ushort[] pushRead, bool isCrcEnable)
        {
            bool bRet = false;

            if (false == misAccess)
            {
                miAwaddr = iAwaddr;
                mpisEnable = isEnable;
                mpushCommand1 = pushWrite;
                mpushCommand2 = pushRead;
                misCrcEnable = isCrcEnable;
                miType = 2;
                misAccess = true;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 要求キャンセル
        /// </summary>
        public void RequestCancel()
        {
            // The cancel is honoured at the next check, and whichever path consumes misCancel
            // resets it.
            misCancel = true;
            misMonitor = false;
        }

        /// <summary>
        /// 要求キャンセル
        /// </summary>
        public void RequestCancel2()
        {
            // In monitor-mode cancel, wait loops and CRC exchanges ignore the flag, and the entry
            // loop stops only at entries 0, 3, 6 and so on. misMonitor stays set until Connect or
            // RequestCancel.
            misCancel = true;
            misMonitor = true;
        }

        //CRC処理
        private int RequestCRC(ushort ushRaddr, ushort ushWaddr, int iType)
        {
            // This runs the CRC handshake around one command. iType 0 starts a frame and resets
            // both running CRCs, 1 sends the low byte of the command CRC, and 2 sends the high
            // byte. With CRC disabled it returns RESULT_OK without any I/O. Each enabled command
            // is framed as start, command, CRC_L, CRC_H, so the command CRC covers only the start
            // word and the command word.
            int iRet = RESULT_OK;
            int ic = 0;
            ushort ushData = 0;
            ushort ushSend = 0;
            ushort ushBit15 = 0;
            string strLog = "";

            if (misCrcEnable)
            {
                //送信CRCバッファリセット
                if (0 == iType)
                {
                    mushCRC16Cmd = 0xffff;
                    mushCRC16Resp = 0xffff;
                }

                //SqlcワンワードRead
                if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushData))
                {
                    iRet = RESULT_DISCONNECT;
                }
                else
                {
                    //Bit15抽出
                    ushData = (ushort)((~ushData) & 0x8000);
                    ushBit15 = ushData;

                    if (0 == iType)
                    {
                        //CRC開始チェック要求
                        ushSend = (ushort)(ushData | 0x7d00);
                        //送信CRC計算
                        mushCRC16Cmd = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Cmd, ushSend);
                        strLog = "<CRC開始要求>";
                    }
                    else if (1 == iType)
                    {
                        //CRCＬ要求
                        ushSend = (ushort)(ushData | 0x7e00);
                        // The L and H request words are never added to mushCRC16Cmd, so CRC_H
                        // sends the high byte of the same value whose low byte CRC_L sent.
                        ushSend = (ushort)(ushSend | (mushCRC16Cmd & 0x00ff));
                        strLog = "<CRC_L  要求>";
                    }
                    else
                    {
                        // CRCＨ要求
                        ushSend = (ushort)(ushData | 0x7f00);
                        // Example: with mushCRC16Cmd 0x1A2B, CRC_L sent with toggle 0x8000 is
                        // 0xFE2B. After it completes the toggle flips, so CRC_H is 0x7F1A.
                        ushSend = (ushort)(ushSend | ((mushCRC16Cmd >> 8) & 0x00ff));
                        strLog = "<CRC_H  要求>";
                    }

                    //SqlcワンワードWrite
                    if (!ModbusTcp.Write1word(ushWaddr, ushSend, strLog))
                    {
                        iRet = RESULT_DISCONNECT;
                    }
                    else
                    {
                        //応答待ち
                        for (ic = 0; ic < miWaitSyncBit15; ic++)
                        {
                            if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushData))
                            {
                                iRet = RESULT_DISCONNECT;
                                break;
                            }
                            // This is the same toggle wait as in ThreadProc. A match on bit 15
                            // means the device has taken the word and written its answer.
                            if (ushBit15 == (ushData & 0x8000) || ((!misMonitor) && misCancel))
                            {
                                break;
                            }
                            Thread.Sleep(WAITWRITEREAD);
                        }

                        // 要求キャンセル
                        if ((!misMonitor) && misCancel)
                        {
                            Log.Write("Modbus通信", "コマンドキャンセル");
                            //キャンセルRESET
                            misCancel = false;

                            iRet = RESULT_CANCEL;

                            // A cancel during the CRC exchange drops the connection here. The
                            // caller only raises the cancel event.
                            ModbusTcp.Disconnect();
                        }
                        // タイムオーバー判定
                        else if (miWaitSyncBit15 <= ic)
                        {
                            Log.ErrorWrite("Modbus通信", "タイムアウト");
                            iRet = RESULT_TMOUT;
                        }
                        else if (RESULT_DISCONNECT == iRet)
                        {
                            Log.Write("Modbus通信", "切断");
                        }
                        else
                        {
                            //受信CRC計算
                            if (0 == iType)
                            {
                                mushCRC16Resp = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Resp, ushData);

                                //CRC判定
                                if ((ushSend & 0xffff) != (ushData & 0xffff))
                                {
                                    Log.ErrorWrite("Modbus通信", "<CRC要求異常>" + ushData.ToString("x4"));
                                    iRet = RESULT_CRCERROR;
                                }
                            }
                            else if (1 == iType)
                            {
                                //CRC判定
                                if ((ushSend & 0xff00) != (ushData & 0xff00))
                                {
                                    Log.ErrorWrite("Modbus通信", "<CRC要求異常>" + ushData.ToString("x4"));
                                    iRet = RESULT_CRCERROR;
                                }
                                //CRC判定
                                else if ((mushCRC16Resp & 0x00ff) != (ushData & 0x00ff))
                                {
                                    Log.ErrorWrite("Modbus通信", "<CRC要求異常>" + ushData.ToString("x4"));
                                    iRet = RESULT_CRCERROR;
                                }
                            }
                            else
                            {
                                //CRC判定
                                if ((ushSend & 0xff00) != (ushData & 0xff00))
                                {
                                    Log.ErrorWrite("Modbus通信", "<CRC要求異常>" + ushData.ToString("x4"));
                                    iRet = RESULT_CRCERROR;
                                }
                                //CRC判定
                                else if ((mushCRC16Resp >> 8) != (ushData & 0x00ff))
                                {
                                    Log.ErrorWrite("Modbus通信", "<CRC要求異常>" + ushData.ToString("x4"));
                                    iRet = RESULT_CRCERROR;
                                }
                            }

                            if (RESULT_OK == iRet)
                            {
                                Log.Write("Modbus通信", "<CRC    応答>              " + ushData.ToString("x4"));
                            }
                        }
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// スレッドプロシージャ
        /// </summary>
        private void ThreadProc()
        {
            ThreadEventArgs pargs = new ThreadEventArgs();
            int i;
            //要求種別(要求受付を解除すると次の要求で書き換わるので、解除前に控える)
            int iType = 0;
            //固定Modbusアドレス
            ushort ushRaddr = 0;
            ushort ushWaddr = 0;
            //データ
            ushort ushBit15 = 0;
            ushort ushData = 0;
            ushort ushRead1 = 0;
            ushort ushRead2 = 0;
            ushort ushSync = 0;
            ushort ushSend = 0;
            // リザルト
            int iRet = RESULT_OK;

            // ログ用メッセージ
            string strLog = "";

            try
            {
                while (true)
                {
                    // When idle, a cancel with no request pending just resets the flag and drops
                    // the connection.
                    if (!misAccess)
                    {
                        if (misCancel)
                        {
                            //キャンセルRESET
                            misCancel = false;

                            ModbusTcp.Disconnect();
                        }

                        Thread.Sleep(WAITWRITEREAD);
                    }
                    else
                    {
                        // 切断
                        if (!ModbusTcp.IsConnected())
                        {
                            iType = miType;
                            misAccess = false;

                            pargs.iType = iType;
                            pargs.iArrayNo = 0;
                            pargs.iResult = RESULT_DISCONNECT;
                            pargs.iWaitCount = 0;
                            pargs.pushResponse1 = null;
                            pargs.pushResponse2 = null;

                            OnThreadEvt(pargs);

                            Thread.Sleep(WAITWRITEREAD);

                            continue;
                        }

                        // Modbusアドレス設定
                        ushRaddr = (ushort)(32 + miAwaddr);
                        ushWaddr = (ushort)(1056 + miAwaddr);

                        // 正常
                        iRet = RESULT_OK;

                        switch (miType)
                        {
                            case 0:
                            case 1:
                            case 2:
                                {
                                    for (i = 0; i < mpushCommand1.Length; i++)
                                    {
                                        // In monitor mode a pending cancel is honoured only at
                                        // entries 0, 3, 6 and so on, so a group of three entries
                                        // always completes. Otherwise it is checked before every
                                        // entry.
                                        if (!misMonitor || (misMonitor && (0 == (i % 3))))
                                        {
                                            // キャンセル
                                            if (misCancel)
                                            {
                                                Log.Write("Modbus通信", "コマンドキャンセル");
                                                //キャンセルRESET
                                                misCancel = false;

                                                iRet = RESULT_CANCEL;

                                                ModbusTcp.Disconnect();

                                                pargs.iType = miType;
                                                pargs.iArrayNo = i;
                                                pargs.iResult = iRet;
                                                pargs.iWaitCount = 0;
                                                pargs.pushResponse1 = null;
                                                pargs.pushResponse2 = null;
                                                
                                                OnThreadEvt(pargs);

                                                // This leaves the entry loop. iRet is RESULT_CANCEL,
                                                // so the code after the loop raises no end event,
                                                // and this cancel event is the last one for the
                                                // request.
                                                break;
                                            }
                                        }

                                        // Enable取得
                                        if (mpisEnable[i])
                                        {
                                            // 応答待チ
                                            int iCount = 0;

                                            //CommandEnable & Writeフラグ取得
                                            if (0 != mpushCommand1[i])
                                            {
                                                //CRC処理
                                                iRet = RequestCRC(ushRaddr, ushWaddr, 0);
                                                if (RESULT_CANCEL == iRet)
                                                {
                                                    pargs.iType = miType;
                                                    pargs.iArrayNo = i;
                                                    pargs.iResult = iRet;
                                                    pargs.iWaitCount = 0;
                                                    pargs.pushResponse1 = null;
                                                    pargs.pushResponse2 = null;

                                                    OnThreadEvt(pargs);

                                                    break;
                                                }
                                                else if (RESULT_OK != iRet)
                                                {
                                                    break;
                                                }

                                                //Bit15要求作成
                                                if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushData))
                                                {
                                                    iRet = RESULT_DISCONNECT;
                                                    break;
                                                }
                                                // Toggle handshake: the request carries the inverse
                                                // of the current bit 15 of the read register, and
                                                // the device signals completion by mirroring that
                                                // bit back. Example: reading 0x8012 gives ushBit15
                                                // 0x0000, so a later read of 0x0005 ends the wait.
                                                ushData = (ushort)((~ushData) & 0x8000);
                                                ushBit15 = ushData;

                                                //Command書き込み
                                                strLog = "<要求送信" + mstrType1[miType] + ">";
                                                // Only the low 15 bits of a command are sent,
                                                // because bit 15 carries the handshake toggle. Bit
                                                // 15 of the command value is dropped.
                                                ushSend = (ushort)(ushData | (mpushCommand1[i] & 0x7fff));
                                                //送信CRC計算
                                                if (misCrcEnable)
                                                {
                                                    mushCRC16Cmd = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Cmd, ushSend);
                                                }
                                                //SqlcワンワードWrite
                                                if (!ModbusTcp.Write1word(ushWaddr, ushSend, strLog))
                                                {
                                                    iRet = RESULT_DISCONNECT;
                                                    break;
                                                }

                                                //応答待ち
                                                for (iCount = 0; iCount < miWaitSyncBit15; iCount++)
                                                {
                                                    if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushSync))
                                                    {
                                                        iRet = RESULT_DISCONNECT;
                                                        break;
                                                    }
                                                    if (ushBit15 == (ushSync & 0x8000) || ((!misMonitor) && misCancel))
                                                    {
                                                        break;
                                                    }
                                                    Thread.Sleep(WAITWRITEREAD);
                                                }

                                                // 要求キャンセル
                                                if ((!misMonitor) && misCancel)
                                                {
                                                    Log.Write("Modbus通信", "コマンドキャンセル");
                                                    //キャンセルRESET
                                                    misCancel = false;

                                                    iRet = RESULT_CANCEL;

                                                    ModbusTcp.Disconnect();

                                                    pargs.iType = miType;
                                                    pargs.iArrayNo = i;
                                                    pargs.iResult = iRet;
                                                    pargs.iWaitCount = 0;
                                                    pargs.pushResponse1 = null;
                                                    pargs.pushResponse2 = null;
                                                    
                                                    OnThreadEvt(pargs);

                                                    break;
                                                }
                                                else
                                                {
                                                    // タイムオーバー判定
                                                    if (miWaitSyncBit15 <= iCount)
                                                    {
                                                        Log.ErrorWrite("Modbus通信", "タイムアウト");
                                                        iRet = RESULT_TMOUT;
                                                        // Timeout and disconnect leave the entry loop
                                                        // without raising an event here. The code after the
                                                        // loop reports iRet together with the index i where
                                                        // it stopped.
                                                        break;
                                                    }
                                                    else if (RESULT_DISCONNECT == iRet)
                                                    {
                                                        Log.Write("Modbus通信", "切断");
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        ushRead1 = ushSync;
                                                        // Subtracting 32 recovers the data address for the
                                                        // log.
                                                        strLog = "<応答受信" + mstrType1[miType] + ">Read [adr:" + (ushRaddr - 32).ToString("d2") + "] " + ushRead1.ToString("x4") + "(Read回数" + iCount.ToString("d2") + ")";
                                                        Log.Write("Modbus通信", strLog);

                                                        //受信CRC計算
                                                        if (misCrcEnable)
                                                        {
                                                            mushCRC16Resp = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Resp, ushRead1);
                                                        }

                                                        //CRC処理
                                                        iRet = RequestCRC(ushRaddr, ushWaddr, 1);
                                                        if (RESULT_CANCEL == iRet)
                                                        {
                                                            pargs.iType = miType;
                                                            pargs.iArrayNo = i;
                                                            pargs.iResult = iRet;
                                                            pargs.iWaitCount = 0;
                                                            pargs.pushResponse1 = null;
                                                            pargs.pushResponse2 = null;
                                                            
                                                            OnThreadEvt(pargs);

                                                            break;
                                                        }
                                                        else if (RESULT_OK != iRet)
                                                        {
                                                            break;
                                                        }

                                                        iRet = RequestCRC(ushRaddr, ushWaddr, 2);
                                                        if (RESULT_CANCEL == iRet)
                                                        {
                                                            pargs.iType = miType;
                                                            pargs.iArrayNo = i;
                                                            pargs.iResult = iRet;
                                                            pargs.iWaitCount = 0;
                                                            pargs.pushResponse1 = null;
                                                            pargs.pushResponse2 = null;
                                                            
                                                            OnThreadEvt(pargs);

                                                            break;
                                                        }
                                                        else if (RESULT_OK != iRet)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A zero command means no exchange takes place, and
                                                // the command value itself is reported as the
                                                // response.
                                                ushRead1 = mpushCommand1[i];
                                            }

                                            //WriteRead
                                            if (2 == miType)
                                            {
                                                // Command1とCommand2反映待ち
                                                Thread.Sleep(miWaitWriteRead);

                                                // For WriteRead, mpushCommand2 needs at least as
                                                // many entries as mpushCommand1. A shorter array
                                                // throws, which ends the thread with
                                                // RESULT_THREADERROR.
                                                if (0 != mpushCommand2[i])
                                                {
                                                    //CRC処理
                                                    iRet = RequestCRC(ushRaddr, ushWaddr, 0);
                                                    if (RESULT_CANCEL == iRet)
                                                    {
                                                        pargs.iType = miType;
                                                        pargs.iArrayNo = i;
                                                        pargs.iResult = iRet;
                                                        pargs.iWaitCount = 0;
                                                        pargs.pushResponse1 = null;
                                                        pargs.pushResponse2 = null;
                                                        
                                                        OnThreadEvt(pargs);

                                                        break;
                                                    }
                                                    else if (RESULT_OK != iRet)
                                                    {
                                                        break;
                                                    }


                                                    //Command書き込み
                                                    strLog = "<要求送信" + mstrType2[miType] + ">";
                                                    //Bit15要求作成
                                                    if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushData))
                                                    {
                                                        iRet = RESULT_DISCONNECT;
                                                        break;
                                                    }
                                                    ushData = (ushort)((~ushData) & 0x8000);
                                                    ushBit15 = ushData;

                                                    //CommandをBit15と合成
                                                    ushSend = (ushort)(ushData | (mpushCommand2[i] & 0x7fff));
                                                    //送信CRC計算
                                                    if (misCrcEnable)
                                                    {
                                                        mushCRC16Cmd = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Cmd, ushSend);
                                                    }
                                                    //SqlcワンワードWrite
                                                    if (!ModbusTcp.Write1word(ushWaddr, ushSend, strLog))
                                                    {
                                                        iRet = RESULT_DISCONNECT;
                                                        break;
                                                    }


                                                    //応答待ち
                                                    for (iCount = 0; iCount < miWaitSyncBit15; iCount++)
                                                    {
                                                        if (!ModbusTcp.Read1word_NoLog(ushRaddr, ref ushSync))
                                                        {
                                                            iRet = RESULT_DISCONNECT;
                                                            break;
                                                        }
                                                        if (ushBit15 == (ushSync & 0x8000) || ((!misMonitor) && misCancel))
                                                        {
                                                            break;
                                                        }
                                                        Thread.Sleep(WAITWRITEREAD);
                                                    }

                                                    // 要求キャンセル
                                                    if ((!misMonitor) && misCancel)
                                                    {
                                                        Log.Write("Modbus通信", "コマンドキャンセル");
                                                        //キャンセルRESET
                                                        misCancel = false;

                                                        iRet = RESULT_CANCEL;

                                                        ModbusTcp.Disconnect();

                                                        pargs.iType = miType;
                                                        pargs.iArrayNo = i;
                                                        pargs.iResult = iRet;
                                                        pargs.iWaitCount = 0;
                                                        pargs.pushResponse1 = null;
                                                        pargs.pushResponse2 = null;
                                                        
                                                        OnThreadEvt(pargs);

                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // タイムオーバー判定
                                                        if (miWaitSyncBit15 <= iCount)
                                                        {
                                                            Log.ErrorWrite("Modbus通信", "タイムアウト");
                                                            iRet = RESULT_TMOUT;
                                                            break;
                                                        }
                                                        else if (RESULT_DISCONNECT == iRet)
                                                        {
                                                            Log.Write("Modbus通信", "切断");
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            ushRead2 = ushSync;
                                                            strLog = "<応答受信" + mstrType2[miType] + ">Read [adr:" + (ushRaddr - 32).ToString("d2") + "] " + ushRead2.ToString("x4") + "(Read回数" + iCount.ToString("d2") + ")";
                                                            Log.Write("Modbus通信", strLog);

                                                            //受信CRC計算
                                                            if (misCrcEnable)
                                                            {
                                                                mushCRC16Resp = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCRC16Resp, ushRead2);
                                                            }
                                                            //CRC処理
                                                            iRet = RequestCRC(ushRaddr, ushWaddr, 1);
                                                            if (RESULT_CANCEL == iRet)
                                                            {
                                                                pargs.iType = miType;
                                                                pargs.iArrayNo = i;
                                                                pargs.iResult = iRet;
                                                                pargs.iWaitCount = 0;
                                                                pargs.pushResponse1 = null;
                                                                pargs.pushResponse2 = null;
                                                                
                                                                OnThreadEvt(pargs);

                                                                break;
                                                            }
                                                            else if (RESULT_OK != iRet)
                                                            {
                                                                break;
                                                            }

                                                            iRet = RequestCRC(ushRaddr, ushWaddr, 2);
                                                            if (RESULT_CANCEL == iRet)
                                                            {
                                                                pargs.iType = miType;
                                                                pargs.iArrayNo = i;
                                                                pargs.iResult = iRet;
                                                                pargs.iWaitCount = 0;
                                                                pargs.pushResponse1 = null;
                                                                pargs.pushResponse2 = null;
                                                                
                                                                OnThreadEvt(pargs);

                                                                break;
                                                            }
                                                            else if (RESULT_OK != iRet)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A zero second command is not sent, and its own
                                                    // value is reported as the second response.
                                                    ushRead2 = mpushCommand2[i];
                                                }
                                            }

                                            //正常扱い
                                            iRet = RESULT_OK;

                                            //画面更新
                                            pargs.iType = miType;
                                            pargs.iArrayNo = i;
                                            pargs.iResult = RESULT_OK;
                                            // This is the poll count of the last exchange, which
                                            // is the second command for a WriteRead when it was
                                            // sent. It is 0 when no command was written.
                                            pargs.iWaitCount = iCount;
                                            pargs.pushResponse1 = new ushort[1];
                                            // Bit 15 is the handshake toggle, so only the low 15
                                            // bits are returned as data.
                                            pargs.pushResponse1[0] = (ushort)(ushRead1 & 0x7fff);
                                            pargs.pushResponse2 = null;

                                            if (2 == miType)
                                            {
                                                pargs.pushResponse2 = new ushort[1];
                                                pargs.pushResponse2[0] = (ushort)(ushRead2 & 0x7fff);
                                            }

                                            OnThreadEvt(pargs);

                                            // This is the gap between entries, set by
                                            // SetWaitTime's third argument.
                                            Thread.Sleep(miWaitCommand);
                                        }
                                    }

                                    // misAccess is released before the final event so that a
                                    // handler may queue the next request from inside it. iType is
                                    // taken first because the next request overwrites miType.
                                    iType = miType;
                                    misAccess = false;

                                    //キャンセル判定
                                    if (RESULT_CANCEL != iRet)
                                    {
                                        // RESULT_END is raised only when every entry ran. A
                                        // failure reports iRet with the index where the loop
                                        // stopped.
                                        if (RESULT_OK == iRet)
                                        {
                                            pargs.iType = iType;
                                            pargs.iArrayNo = 0;
                                            pargs.iResult = RESULT_END;
                                            pargs.iWaitCount = 0;
                                            pargs.pushResponse1 = null;
                                            pargs.pushResponse2 = null;
                                            
                                            OnThreadEvt(pargs);
                                        }
                                        else
                                        {
                                            pargs.iType = iType;
                                            pargs.iArrayNo = i;
                                            pargs.iResult = iRet;
                                            pargs.iWaitCount = 0;
                                            pargs.pushResponse1 = null;
                                            pargs.pushResponse2 = null;

                                            OnThreadEvt(pargs);
                                        }
                                    }

                                    break;
                                }
                            // An unknown miType releases the request and reports
                            // RESULT_THREADERROR.
                            default:
                                {
                                    iType = miType;
                                    misAccess = false;

                                    pargs.iType = iType;
                                    pargs.iArrayNo = 0;
                                    pargs.iResult = RESULT_THREADERROR;
                                    pargs.iWaitCount = 0;
                                    pargs.pushResponse1 = null;
                                    pargs.pushResponse2 = null;
                                    

                                    OnThreadEvt(pargs);

                                    break;
                                }
                        }

                        Thread.Sleep(WAITWRITEREAD);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions with this HResult are still reported to handlers but are not logged.
                // After reporting, the procedure returns and the thread stops, and Start creates
                // no new thread while mThread is still set.
                if (unchecked((int)0x80131530) != ex.HResult)
                {
                    Log.ErrorWrite("Modbus通信", ex.Message);
                }

                iType = miType;
                misAccess = false;

                pargs.iType = iType;
                pargs.iArrayNo = 0;
                pargs.iResult = RESULT_THREADERROR;
                pargs.iWaitCount = 0;
                pargs.pushResponse1 = null;
                pargs.pushResponse2 = null;

                OnThreadEvt(pargs);
            }
        }

        protected virtual void OnThreadEvt(ThreadEventArgs e)
        {
            // Handlers run on the worker thread inside the exchange loop, so a slow handler delays
            // the next command. Code that touches UI state has to marshal the call itself.
            if (ThreadEvt != null)
            {
                ThreadEvt(this, e);
            }
        }
    }
}
