// スタンドインの起動: mono Terminal.exe [ポート番号(既定 502)]  127.0.0.1 で待ち受ける
using System;
using System.Threading;

namespace Terminal
{
    static class Program
    {
        static void Main(string[] args)
        {
            int iPort = (0 < args.Length) ? int.Parse(args[0]) : 502;
            ModbusServer server = new ModbusServer(iPort);
            server.Start();
            Console.WriteLine("A428SW-J2PW1R terminal stand-in: Modbus/TCP 127.0.0.1:" + iPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
