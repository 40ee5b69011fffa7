/*
 * Checks the CP2112 USB path two ways. One test runs SLABCP2112HidThread alone against a local
 * ModbusServer, named through the SLAB_CP2112_TERMINAL environment variable. The other runs the
 * whole program with the library file moved away from the executable. Both tests undo what they
 * change in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TelroZo.comms;
using Terminal;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>USB (CP2112): SLABHIDtoSMBus のスタンドインはターミナルスタンドインへ中継する</summary>
    public class UsbTests
    {
        /// <summary>スレッド単体: 機種コード要求に 19、続いて RESULT_END</summary>
        [Fact]
        public void ThreadReadsModelCode()
        {
            // Binding to port 0 lets the OS choose a free port, which is read and then released so
            // the server can listen on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ModbusServer server = new ModbusServer(iPort);
            server.Start();
            Environment.SetEnvironmentVariable("SLAB_CP2112_TERMINAL", "127.0.0.1:" + iPort);
            List<ThreadEventArgs> events = new List<ThreadEventArgs>();
            SLABCP2112HidThread thread = new SLABCP2112HidThread();
            // The handler copies only iResult and pushResponse1 into new args and locks the list,
            // which the wait below also locks.
            thread.ThreadEvt += (s, e) => { lock (events) events.Add(new ThreadEventArgs { iResult = e.iResult, pushResponse1 = e.pushResponse1 }); };
            thread.Start();
            try
            {
                Assert.True(thread.Connect());
                Assert.True(thread.ReadRequest(new bool[] { true }, new ushort[] { 0x30F4 }));
                // Two events are expected: first the response whose first word is 19, then one
                // whose result is RESULT_END.
                ProgramRunner.WaitFor(() => { lock (events) return 2 <= events.Count; }, "events");
                Assert.Equal(19, events[0].pushResponse1[0]);
                Assert.Equal(SLABCP2112HidThread.RESULT_END, events[1].iResult);
            }
            finally
            {
                thread.End();
                server.Stop();
            }
        }

        /// <summary>ライブラリが実行ファイルの隣に無ければ、プログラム自身のメッセージ</summary>
        [Fact]
        public void MissingLibraryIsReported()
        {
            string strLib = Path.Combine(Application.StartupPath, "libSLABHIDtoSMBus.so");
            // The library is renamed rather than deleted and renamed back in finally, so later
            // tests can still load it.
            File.Move(strLib, strLib + ".bak");
            try
            {
                using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage().Replace("<CONNECT_TYPE>0<", "<CONNECT_TYPE>1<")))
                {
                    // Queued with BeginInvoke so the test thread is free to take the error message
                    // box.
                    runner.Main.BeginInvoke(new Action(() => runner.Call(runner.Child, "buttonRead_Click", null, EventArgs.Empty)));
                    Assert.StartsWith("SLABHIDtoSMBus.dll/SLABHIDDevice.dll ファイルが見つかりません", runner.TakeMessageBox());
                }
            }
            finally
            {
                File.Move(strLib + ".bak", strLib);
            }
        }
    }
}
