/*
 * Wraps the CP2112 DLL as a single static connection. Connect closes any earlier handle, then
 * opens device 0 and configures the bus; Write and Get then exchange two-byte words with the
 * terminal at SLAVEADDRESS. Connect, Dispose, CancelTransfer, Write and Get store their result
 * code in the shared miStatus, so CheckError and ErrorMessage describe only the latest of those
 * calls and must be checked after each one. IsAlive queries the handle without touching miStatus.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace TelroZo.comms
{
    /// <summary>
    /// Silicon Labs CP2112 (HID-SMBus ブリッジ) の SLABHIDtoSMBus.dll 呼び出し
    /// </summary>
    public static class SLABCP2112_Hid
    {
        #region SLABHIDtoSMBus.dll
        private const string DLLNAME = "SLABHIDtoSMBus.dll";
        private const ushort VID = 0x10C4;
        private const ushort PID = 0xEA90;
        private const int HID_SMBUS_SUCCESS = 0x00;
        private const int HID_SMBUS_DEVICE_NOT_FOUND = 0x01;
        /// <summary>
        /// Values of the status byte returned by GetReadResponse: Get waits when it sees BUSY and
        /// turns ERROR into code 0x10.
        /// </summary>
        private const byte HID_SMBUS_S0_BUSY = 0x01;
        private const byte HID_SMBUS_S0_ERROR = 0x03;

        [DllImport(DLLNAME)]
        private static extern int HidSmbus_GetNumDevices(ref uint numDevices, ushort vid, ushort pid);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_Open(ref IntPtr device, uint deviceNum, ushort vid, ushort pid);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_Close(IntPtr device);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_IsOpened(IntPtr device, ref int opened);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_SetSmbusConfig(IntPtr device, uint bitRate, byte address, int autoReadRespond,
            ushort writeTimeout, ushort readTimeout, int sclLowTimeout, ushort transferRetries);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_WriteRequest(IntPtr device, byte slaveAddress, byte[] buffer, byte numBytesToWrite);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_ReadRequest(IntPtr device, byte slaveAddress, ushort numBytesToRead);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_ForceReadResponse(IntPtr device, ushort numBytesToRead);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_GetReadResponse(IntPtr device, ref byte status, byte[] buffer, byte bufferSize, ref byte numBytesRead);
        [DllImport(DLLNAME)]
        private static extern int HidSmbus_CancelTransfer(IntPtr device);
        #endregion

        /// <summary>ターミナルの SMBus スレーブアドレス</summary>
        private const byte SLAVEADDRESS = 0x20;
        /// <summary>
        /// Passed to SetSmbusConfig as the bus bit rate; TIMEOUT is used as both the write and the
        /// read timeout.
        /// </summary>
        private const uint BITRATE = 100000;
        private const ushort TIMEOUT = 1000;
        /// <summary>
        /// Upper bound on the number of poll rounds that Get makes before it reports a read
        /// timeout.
        /// </summary>
        private const int READRETRY = 100;

        /// <summary>
        /// IntPtr.Zero means not connected; Dispose and CancelTransfer test for it before they call
        /// the DLL.
        /// </summary>
        private static IntPtr mDevice = IntPtr.Zero;
        private static int miStatus = HID_SMBUS_SUCCESS;

        /// <summary>最初の CP2112 に接続する(DLLが無ければ DllNotFoundException)</summary>
        public static void Connect()
        {
            uint uiNum = 0;
            // Closing first means a repeated Connect replaces the old handle instead of leaving it
            // open.
            Dispose();
            miStatus = HidSmbus_GetNumDevices(ref uiNum, VID, PID);
            // GetNumDevices can succeed and still report zero devices; turning that into
            // DEVICE_NOT_FOUND skips the later steps and gives ErrorMessage something to report.
            if (HID_SMBUS_SUCCESS == miStatus && 0 == uiNum)
            {
                miStatus = HID_SMBUS_DEVICE_NOT_FOUND;
            }
            // Each step runs only if the step before it succeeded, so miStatus ends up holding the
            // first failure.
            if (HID_SMBUS_SUCCESS == miStatus)
            {
                // Device number 0 is the first device that matches VID/PID.
                miStatus = HidSmbus_Open(ref mDevice, 0, VID, PID);
            }
            if (HID_SMBUS_SUCCESS == miStatus)
            {
                miStatus = HidSmbus_SetSmbusConfig(mDevice, BITRATE, 0x02, 0, TIMEOUT, TIMEOUT, 0, 0);
            }
            if (HID_SMBUS_SUCCESS == miStatus)
            {
                Log.Write("USB通信", "Connect---------------------");
            }
        }

        /// <summary>切断</summary>
        public static void Dispose()
        {
            if (IntPtr.Zero != mDevice)
            {
                miStatus = HidSmbus_Close(mDevice);
                // The handle is cleared even when Close fails, so later calls treat the link as
                // disconnected.
                mDevice = IntPtr.Zero;
                Log.Write("USB通信", "Disconnect------------------");
            }
        }

        /// <summary>直前の呼び出しが正常か</summary>
        public static bool CheckError()
        {
            return HID_SMBUS_SUCCESS == miStatus;
        }

        /// <summary>接続中か</summary>
        public static bool IsAlive()
        {
            int iOpened = 0;
            if (IntPtr.Zero == mDevice)
            {
                return false;
            }
            // Requires both a successful call and a non-zero opened flag. A failing call returns
            // false without changing miStatus.
            return HID_SMBUS_SUCCESS == HidSmbus_IsOpened(mDevice, ref iOpened) && 0 != iOpened;
        }

        /// <summary>直前の呼び出しのエラー内容(正常は空白)</summary>
        public static string ErrorMessage()
        {
            // Codes 0x10 and 0x12 can also be set by Get itself, for an ERROR status byte and for
            // a short read.
            switch (miStatus)
            {
                case HID_SMBUS_SUCCESS: return "";
                case HID_SMBUS_DEVICE_NOT_FOUND: return "デバイスが見つかりません";
                case 0x02: return "ハンドル異常";
                case 0x03: return "デバイスオブジェクト異常";
                case 0x04: return "パラメータ異常";
                case 0x05: return "要求長異常";
                case 0x10: return "読み出しエラー";
                case 0x11: return "書き込みエラー";
                case 0x12: return "読み出しタイムアウト";
                case 0x13: return "書き込みタイムアウト";
                case 0x14: return "デバイスIO失敗";
                case 0x15: return "デバイスアクセスエラー";
                case 0x16: return "未対応デバイス";
                // Unlisted codes are shown in hex; for example, 0x20 gives the suffix "(0x20)".
                default: return "不明なエラー(0x" + miStatus.ToString("x2") + ")";
            }
        }

        /// <summary>転送の取り消し</summary>
        public static void CancelTransfer()
        {
            if (IntPtr.Zero != mDevice)
            {
                miStatus = HidSmbus_CancelTransfer(mDevice);
            }
        }

        /// <summary>コマンドの2バイト(上位,下位)を1回の SMBus 書き込みで送る</summary>
        public static void Write(byte bHigh, byte bLow, string strDisp)
        {
            // Sends both bytes as one request of length 2. The log line is strDisp followed by
            // four hex digits, so 0x43, 0xA1 logs "43a1".
            miStatus = HidSmbus_WriteRequest(mDevice, SLAVEADDRESS, new byte[] { bHigh, bLow }, 2);
            Log.Write("USB通信", strDisp + bHigh.ToString("x2") + bLow.ToString("x2"));
        }

        /// <summary>応答の2バイト(上位が先)を読む</summary>
        public static void Get(ref byte[] pbBuf, string strDisp)
        {
            byte bStatus = 0;
            byte bRead = 0;
            int iTotal = 0;
            // Receives each chunk that GetReadResponse returns; its length is passed as
            // bufferSize.
            byte[] pbPart = new byte[61];

            // One read request for two bytes; the loop below then forces and collects the response
            // until both bytes arrive.
            miStatus = HidSmbus_ReadRequest(mDevice, SLAVEADDRESS, 2);
            // The loop stops on the first failing call, once two bytes are gathered, or after
            // READRETRY rounds.
            for (int i = 0; HID_SMBUS_SUCCESS == miStatus && 2 > iTotal && i < READRETRY; i++)
            {
                miStatus = HidSmbus_ForceReadResponse(mDevice, 2);
                if (HID_SMBUS_SUCCESS == miStatus)
                {
                    miStatus = HidSmbus_GetReadResponse(mDevice, ref bStatus, pbPart, (byte)pbPart.Length, ref bRead);
                }
                if (HID_SMBUS_SUCCESS == miStatus && HID_SMBUS_S0_ERROR == bStatus)
                {
                    miStatus = 0x10;
                }
                // Copies no more than two bytes in total across all rounds. One byte in the first
                // round and one in the second gives a full result; extra bytes are dropped.
                for (int k = 0; HID_SMBUS_SUCCESS == miStatus && k < bRead && 2 > iTotal; k++)
                {
                    pbBuf[iTotal++] = pbPart[k];
                }
                // Waits 1 ms only while the bridge reports busy and data is still missing.
                if (2 > iTotal && HID_SMBUS_S0_BUSY == bStatus)
                {
                    Thread.Sleep(1);
                }
            }
            // If every call succeeded but fewer than two bytes came back, the result becomes 0x12,
            // which ErrorMessage reports as a read timeout.
            if (HID_SMBUS_SUCCESS == miStatus && 2 > iTotal)
            {
                miStatus = 0x12;
            }
            // Logs pbBuf[0] and pbBuf[1] even after a failure, so pbBuf must hold at least two
            // bytes; on failure they keep whatever they held before.
            Log.Write("USB通信", strDisp + pbBuf[0].ToString("x2") + pbBuf[1].ToString("x2"));
        }
    }
}
