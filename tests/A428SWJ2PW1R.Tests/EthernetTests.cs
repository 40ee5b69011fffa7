using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using TelroZo.comms;
using TelroZo.UserCtrl;
using Terminal;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>Ethernet (Modbus/TCP) の読み出し・書き込み・リセット・CRC</summary>
    public class EthernetTests : IClassFixture<TerminalFixture>
    {
        private readonly TerminalFixture mFixture;
        /// <summary>
        /// This is the first terminal model of the shared server. Tests call Answer on it directly
        /// to seed settings without going through the network. After the program has written, they
        /// read it back with GetBase and GetCircuit.
        /// </summary>
        private TerminalModel Model { get { return mFixture.Server.GetTerminal(0); } }

        public EthernetTests(TerminalFixture fixture)
        {
            mFixture = fixture;
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused loopback port. The listener is stopped
        /// before returning, so nothing is listening on that port afterwards. The caller can then
        /// bind it itself, or, as in RefusedConnectionIsNotConnected, have a connection to it
        /// refused.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return iPort;
        }

        /// <summary>スレッド単体: 機種コード要求に 19、続いて RESULT_END</summary>
        [Fact]
        public void ThreadReadsModelCode()
        {
            int iPort = FreePort();
            ModbusServer server = new ModbusServer(iPort);
            server.Start();
            List<ThreadEventArgs> events = new List<ThreadEventArgs>();
            ModbusTcpSqlcThread thread = new ModbusTcpSqlcThread();
            // The handler adds a copy of the result and response to the list under the list lock.
            // The same lock guards the count that WaitFor polls from the test thread.
            thread.ThreadEvt += (s, e) => { lock (events) events.Add(new ThreadEventArgs { iResult = e.iResult, pushResponse1 = e.pushResponse1 }); };
            thread.Start();
            try
            {
                thread.Connect("127.0.0.1", iPort);
                Assert.True(thread.ReadRequest(5, new bool[] { true }, new ushort[] { 0x30F4 }, false));
                // The test waits for two events, and the assertions take them in order: the
                // response event first, then the end result.
                ProgramRunner.WaitFor(() => { lock (events) return 2 <= events.Count; }, "events");
                Assert.Equal(19, events[0].pushResponse1[0]);
                Assert.Equal(ModbusTcpSqlcThread.RESULT_END, events[1].iResult);
            }
            finally
            {
                // The thread is ended and the server stopped in finally. This way neither outlives
                // a failed assertion, and the port is released.
                thread.End();
                server.Stop();
            }
        }

        /// <summary>接続できない相手では IsConnected が false</summary>
        [Fact]
        public void RefusedConnectionIsNotConnected()
        {
            ModbusTcpSqlcThread thread = new ModbusTcpSqlcThread();
            // Nothing listens on the port FreePort just released, so the connection is refused.
            // The test needs Connect to return rather than throw, leaving IsConnected false.
            thread.Connect("127.0.0.1", FreePort());
            Assert.False(thread.IsConnected());
        }

        /// <summary>[読み出し] でターミナルの設定が基本・回路パネルに入り、終了メッセージが出る</summary>
        [Fact]
        public void ReadFillsPanels()
        {
            // An Answer with a change command takes TerminalModel's write path. That path stores
            // the chosen item's response as the current setting. Here base item 1 is set to choice
            // 2, and circuit row 2 item 0 is set to choice 3, before the program reads.
            Model.Answer(UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info[1].items[2].ushSetChangeCommand);
            Model.Answer(UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info[2, 0].items[3].ushSetChangeCommand);
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                runner.Call(runner.Child, "buttonRead_Click", null, EventArgs.Empty);
                Assert.Equal("読み出し終了しました。", runner.TakeMessageBox());
                // Circuit3 is the panel for circuit table row 2, so it shows the seeded choice 3.
                // Circuit1 item 0 was not written by any test here and is expected at choice 0.
                Assert.Equal(2, Index(runner, "userCtrlA428SWJ2PW1R_Base", 1));
                Assert.Equal(3, Index(runner, "userCtrlA428SWJ2PW1R_Circuit3", 0));
                Assert.Equal(0, Index(runner, "userCtrlA428SWJ2PW1R_Circuit1", 0));
            }
        }

        /// <summary>書き込み後読み出しでターミナルに設定が入る(CRC 有効でも同じ)</summary>
        [Theory]
        [InlineData("0")]
        [InlineData("1")]
        public void WriteThenReadStoresSettings(string strCrc)
        {
            // The same write-then-read runs twice, with CRCENABLE in appinfo.xml set to 0 and then
            // to 1.
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage(strCrc)))
            {
                runner.Ui(() => runner.Child.SetWriteButton(1));
                SetIndex(runner, "userCtrlA428SWJ2PW1R_Base", UserCtrlA428SWJ2PW1R_Base_Table.ITEM_RATEDFREQUENCY, 0);
                SetIndex(runner, "userCtrlA428SWJ2PW1R_Circuit2", UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_PULSEUNIT, 4);
                runner.Call(runner.Child, "buttonWrite_Click", null, EventArgs.Empty);
                Assert.Equal("書き込み・読み出し終了しました。", runner.TakeMessageBox());
            }
            // The model is checked after the runner is disposed. GetCircuit takes a zero-based
            // circuit, so the Circuit2 panel corresponds to model circuit 1.
            Assert.Equal(0, Model.GetBase(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_RATEDFREQUENCY));
            Assert.Equal(4, Model.GetCircuit(1, UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_PULSEUNIT));
        }

        /// <summary>リセットの選択肢2つで2ワード送り、完了メッセージ</summary>
        [Fact]
        public void ResetSendsCheckedChoices()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Reset reset = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Reset>(runner.Child, "userCtrlA428SWJ2PW1R_Reset");
                bool[] isEnable = null;
                ushort[] ushWrite = null;
                ushort ushMask;
                runner.Ui(() => reset.GetWriteCommand(out isEnable, out ushWrite, out ushMask));
                // Before any box is checked, GetWriteCommand marks no reset word as enabled.
                Assert.DoesNotContain(true, isEnable);
                runner.Ui(() => { ProgramRunner.Field<System.Windows.Forms.CheckBox>(reset, "checkBoxMax").Checked = true; });
                runner.Ui(() => { ProgramRunner.Field<System.Windows.Forms.CheckBox>(reset, "checkBoxEnergy").Checked = true; });
                runner.Ui(() => reset.GetWriteCommand(out isEnable, out ushWrite, out ushMask));
                // Checking Max and Energy enables the first and third of the three reset words,
                // and the middle one stays off.
                Assert.Equal(new bool[] { true, false, true }, isEnable);
                runner.Call(reset, "buttonReset_Click", null, EventArgs.Empty);
                Assert.Equal("書き込み終了しました。", runner.TakeMessageBox());
            }
        }

        /// <summary>エラー応答(0x7Fxx)はフォームのエラー表示になる</summary>
        [Fact]
        public void ErrorAnswerShowsFlags()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                ThreadEventArgs e = new ThreadEventArgs { iType = 0, iArrayNo = 0, iResult = 0, pushResponse1 = new ushort[] { 0x7F04 } };
                // The child's request data is built first, just as the buttons do before sending.
                // After that, a made-up event carrying the error word 0x7F04 goes straight to the
                // event handler.
                runner.Ui(() => runner.Child.GetType().GetMethod("GetWriteReadCommand", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(runner.Child, null));
                // The handler runs on a pool thread so the test thread stays free. That thread has
                // to find and close the message box the handler shows.
                Task.Run(() => runner.Child.GetType().GetMethod("ModbusThread_Event", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(runner.Child, new object[] { null, e }));
                string strText = runner.TakeMessageBox();
                Assert.Contains("エラーレスポンス0x04", strText);
                Assert.Contains("指定範囲外：設定値変更要求", strText);
            }
        }

        private static int Index(ProgramRunner runner, string strCtrl, int iItem)
        {
            UserCtrlA428SWJ2PW1R_Rows ctrl = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Rows>(runner.Child, strCtrl);
            // The combo box is read on the UI thread. The index comes back through the lambda's
            // result, because an out parameter cannot be captured.
            return runner.Ui(() => { int iIndex; ctrl.GetIndexComboBox(iItem, out iIndex); return iIndex; });
        }

        private static void SetIndex(ProgramRunner runner, string strCtrl, int iItem, int iIndex)
        {
            UserCtrlA428SWJ2PW1R_Rows ctrl = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Rows>(runner.Child, strCtrl);
            // The combo-box selection is set on the UI thread, just as a user's choice would be.
            runner.Ui(() => ctrl.SetIndexComboBox(iItem, iIndex));
        }
    }
}
