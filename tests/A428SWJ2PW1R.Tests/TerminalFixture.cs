/*
 * Owns one ModbusServer on port 502 for a test class, started in the constructor and stopped in
 * Dispose, with its terminals reached through Server.
 */
using System;
using Terminal;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>ポート 502 のターミナルスタンドイン(プログラムは 502 に接続する)</summary>
    public sealed class TerminalFixture : IDisposable
    {
        public readonly ModbusServer Server = new ModbusServer(502);

        public TerminalFixture()
        {
            Server.Start();
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
