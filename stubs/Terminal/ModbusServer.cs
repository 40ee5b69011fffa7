// スタンドイン: AnyWire ゲートウェイ(Modbus/TCP サーバ)とその先のターミナル。
// AnyWire アドレス a (0～63) のコマンドは保持レジスタ 1056+a への書き込み(FC06)、応答は入力レジスタ 32+a (FC04)。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Terminal
{
    public class ModbusServer
    {
        private readonly TcpListener mListener;
        private readonly ushort[] mushInput = new ushort[32 + 64];
        private readonly Dictionary<int, TerminalModel> mTerminal = new Dictionary<int, TerminalModel>();

        public ModbusServer(int iPort)
        {
            mListener = new TcpListener(IPAddress.Loopback, iPort);
        }

        /// <summary>AnyWire アドレスのターミナル</summary>
        public TerminalModel GetTerminal(int iAddress)
        {
            lock (mTerminal)
            {
                TerminalModel model;
                if (!mTerminal.TryGetValue(iAddress, out model))
                {
                    model = new TerminalModel();
                    mTerminal[iAddress] = model;
                }
                return model;
            }
        }

        public void Start()
        {
            mListener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = mListener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Thread worker = new Thread(() => Serve(client));
                    worker.IsBackground = true;
                    worker.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            mListener.Stop();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] header = new byte[7];
                    while (Read(stream, header))
                    {
                        byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
                        if (!Read(stream, pdu))
                        {
                            return;
                        }
                        byte[] answer = Handle(pdu);
                        byte[] frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(answer, 0, frame, 7, answer.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static bool Read(Stream stream, byte[] buf)
        {
            int iRead = 0;
            while (iRead < buf.Length)
            {
                int iLen = stream.Read(buf, iRead, buf.Length - iRead);
                if (0 >= iLen)
                {
                    return false;
                }
                iRead += iLen;
            }
            return true;
        }

        private byte[] Handle(byte[] pdu)
        {
            int iAddress = (pdu[1] << 8) | pdu[2];
            int iValue = (pdu[3] << 8) | pdu[4];
            if (0x04 == pdu[0] && 1 <= iValue && iAddress + iValue <= mushInput.Length)
            {
                byte[] answer = new byte[2 + iValue * 2];
                answer[0] = 0x04;
                answer[1] = (byte)(iValue * 2);
                lock (mushInput)
                {
                    for (int i = 0; i < iValue; i++)
                    {
                        answer[2 + i * 2] = (byte)(mushInput[iAddress + i] >> 8);
                        answer[3 + i * 2] = (byte)mushInput[iAddress + i];
                    }
                }
                return answer;
            }
            if (0x06 == pdu[0] && 1056 <= iAddress && iAddress < 1056 + 64)
            {
                ushort ushAnswer = GetTerminal(iAddress - 1056).Request((ushort)iValue);
                lock (mushInput)
                {
                    mushInput[32 + iAddress - 1056] = ushAnswer;
                }
                return pdu;
            }
            return new byte[] { (byte)(pdu[0] | 0x80), 0x02 };
        }
    }
}
