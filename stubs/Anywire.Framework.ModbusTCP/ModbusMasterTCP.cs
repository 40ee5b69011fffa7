// 置き換え品: AnyWire 社の Anywire.Framework.ModbusTCP.dll (入手不可) の代わりに、
// TelroZo.comms.ModbusTcp が呼ぶ分だけを持つ小さな Modbus/TCP クライアント。
// ファンクション 04 (入力レジスタ読み出し) と 06 (単一レジスタ書き込み) のみ。
using System;
using System.IO;
using System.Net.Sockets;

namespace Anywire.Framework.ModbusTCP
{
    /// <summary>
    /// Modbus/TCP マスタ (クライアント)
    /// </summary>
    public class ModbusMasterTCP
    {
        private const int TIMEOUT = 3000;
        private readonly string mstrIpaddr;
        private readonly int miPortNo;
        private TcpClient mClient = null;
        private NetworkStream mStream = null;
        private ushort mushTransaction = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModbusMasterTCP(string strIpaddr, int iPortNo)
        {
            mstrIpaddr = strIpaddr;
            miPortNo = iPortNo;
        }

        /// <summary>
        /// 接続 (接続できなければ例外)
        /// </summary>
        public void Connect()
        {
            mClient = new TcpClient();
            mClient.NoDelay = true;
            mClient.Connect(mstrIpaddr, miPortNo);
            mClient.ReceiveTimeout = TIMEOUT;
            mClient.SendTimeout = TIMEOUT;
            mStream = mClient.GetStream();
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            if (null != mClient)
            {
                mClient.Close();
                mClient = null;
                mStream = null;
            }
        }

        /// <summary>
        /// ファンクション 04 : 入力レジスタ読み出し
        /// </summary>
        public ushort[] ReadInputRegisters(byte bUnit, ushort ushAddress, ushort ushCount)
        {
            byte[] pbAnswer = Query(bUnit, new byte[] { 0x04, (byte)(ushAddress >> 8), (byte)ushAddress, (byte)(ushCount >> 8), (byte)ushCount });
            if (pbAnswer.Length < 2 || pbAnswer[1] != ushCount * 2 || pbAnswer.Length != 2 + ushCount * 2)
            {
                throw new IOException("Modbus: 応答長異常");
            }
            ushort[] pushData = new ushort[ushCount];
            for (int i = 0; i < ushCount; i++)
            {
                pushData[i] = (ushort)((pbAnswer[2 + i * 2] << 8) | pbAnswer[3 + i * 2]);
            }
            return pushData;
        }

        /// <summary>
        /// ファンクション 06 : 単一レジスタ書き込み
        /// </summary>
        public void WriteSingleRegister(byte bUnit, ushort ushAddress, ushort ushValue)
        {
            byte[] pbRequest = new byte[] { 0x06, (byte)(ushAddress >> 8), (byte)ushAddress, (byte)(ushValue >> 8), (byte)ushValue };
            byte[] pbAnswer = Query(bUnit, pbRequest);
            if (pbAnswer.Length != pbRequest.Length)
            {
                throw new IOException("Modbus: 応答長異常");
            }
        }

        /// <summary>
        /// 要求 PDU を MBAP ヘッダ付きで送り、応答 PDU を返す (例外応答は例外にする)
        /// </summary>
        private byte[] Query(byte bUnit, byte[] pbPdu)
        {
            if (null == mStream)
            {
                throw new InvalidOperationException("Modbus: 未接続");
            }
            ushort ushId = ++mushTransaction;
            byte[] pbFrame = new byte[7 + pbPdu.Length];
            pbFrame[0] = (byte)(ushId >> 8);
            pbFrame[1] = (byte)ushId;
            pbFrame[4] = (byte)((pbPdu.Length + 1) >> 8);
            pbFrame[5] = (byte)(pbPdu.Length + 1);
            pbFrame[6] = bUnit;
            Array.Copy(pbPdu, 0, pbFrame, 7, pbPdu.Length);
            mStream.Write(pbFrame, 0, pbFrame.Length);

            byte[] pbHeader = ReadExact(7);
            int iLength = (pbHeader[4] << 8) | pbHeader[5];
            if (((pbHeader[0] << 8) | pbHeader[1]) != ushId || iLength < 2)
            {
                throw new IOException("Modbus: ヘッダ異常");
            }
            byte[] pbAnswer = ReadExact(iLength - 1);
            if (0 != (pbAnswer[0] & 0x80))
            {
                throw new IOException("Modbus: 例外応答 " + pbAnswer[1].ToString("x2"));
            }
            if (pbAnswer[0] != pbPdu[0])
            {
                throw new IOException("Modbus: ファンクション異常");
            }
            return pbAnswer;
        }

        private byte[] ReadExact(int iCount)
        {
            byte[] pbBuf = new byte[iCount];
            int iRead = 0;
            while (iRead < iCount)
            {
                int iLen = mStream.Read(pbBuf, iRead, iCount - iRead);
                if (0 >= iLen)
                {
                    throw new IOException("Modbus: 切断");
                }
                iRead += iLen;
            }
            return pbBuf;
        }
    }
}
