/*
 * Drives the screens that the child form opens (verify, monitor, AnyWire series, circuit copy)
 * through a ProgramRunner, calling private click and event handlers by name and reading private
 * controls through ProgramRunner.Field. Every test in the class shares one TerminalFixture, so its
 * ModbusServer is started once for the class and is listening before any program is started.
 * Control reads and writes are wrapped in runner.Ui, and each dialog the program opens is found
 * with WaitForm before the test drives it. Ctrl and Index wrap the lookup of a row control and the
 * read of one of its combo box indexes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelroZo.Forms;
using TelroZo.UserCtrl;
using Terminal;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>子画面から開く画面(照合・モニタ・AnyWireシリーズ・回路間コピー)と設定パネルの規則</summary>
    public class ScreenTests : IClassFixture<TerminalFixture>
    {
        /// <summary>
        /// xUnit passes the same instance to each test of this class through IClassFixture, so the
        /// server is not restarted per test.
        /// </summary>
        private readonly TerminalFixture mFixture;

        public ScreenTests(TerminalFixture fixture)
        {
            mFixture = fixture;
        }

        /// <summary>
        /// Reads the child form's private field named strName as a UserCtrlA428SWJ2PW1R_Rows, so
        /// the name must match that field exactly.
        /// </summary>
        private static UserCtrlA428SWJ2PW1R_Rows Ctrl(ProgramRunner runner, string strName)
        {
            return ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Rows>(runner.Child, strName);
        }

        private static int Index(ProgramRunner runner, string strName, int iItem)
        {
            UserCtrlA428SWJ2PW1R_Rows ctrl = Ctrl(runner, strName);
            // GetIndexComboBox hands the index back through an out parameter, so the lambda copies
            // it into a local and returns it as runner.Ui's result.
            return runner.Ui(() => { int iIndex; ctrl.GetIndexComboBox(iItem, out iIndex); return iIndex; });
        }

        /// <summary>画面を変えた項目は不一致としてターミナルの値が出る。次の照合の前に結果は消える</summary>
        [Fact]
        public void VerifyMarksChangedItemsAsMismatch()
        {
            // Terminal 0 is primed through Answer with the change command of entry 2 of
            // ITEM_CONTACT1, and the screen is then set to entry 0, so the two sides differ for
            // that item only.
            TerminalModel model = mFixture.Server.GetTerminal(0);
            model.Answer(UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info[UserCtrlA428SWJ2PW1R_Base_Table.ITEM_CONTACT1].items[2].ushSetChangeCommand);
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Rows ctrl = Ctrl(runner, "userCtrlA428SWJ2PW1R_Base");
                runner.Ui(() => ctrl.SetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_CONTACT1, 0));
                // The handler gets a null sender and ends with a completion message box, which the
                // test takes before it looks up the verify form.
                runner.Call(runner.Child, "buttonVerify_Click", null, EventArgs.Empty);
                Assert.Equal("照合終了しました。", runner.TakeMessageBox());
                FormA428SWJ2PW1RVefify verify = ProgramRunner.WaitForm<FormA428SWJ2PW1RVefify>();
                ListView list = ProgramRunner.Field<ListView>(verify, "doubleBufferdListView1");
                // Rows follow the base table order, so ITEM_CONTACT1 also indexes its own row, and
                // column 1 holds the mark followed by the terminal's text.
                Assert.Equal(FormA428SWJ2PW1RVefify.MARK_MISMATCH + "使用しない", runner.Ui(() => list.Items[UserCtrlA428SWJ2PW1R_Base_Table.ITEM_CONTACT1].SubItems[1].Text));
                Assert.Equal(FormA428SWJ2PW1RVefify.MARK_MATCH + "単相2線", runner.Ui(() => list.Items[0].SubItems[1].Text));
                // For row 14, column 5 only the leading match mark is checked, not the text after
                // it.
                Assert.StartsWith(FormA428SWJ2PW1RVefify.MARK_MATCH, runner.Ui(() => list.Items[14].SubItems[5].Text));
                // After ClearResult, column 1 is empty and column 2 reads "-", the state expected
                // before the next verify.
                runner.Ui(() => verify.ClearResult());
                Assert.Equal("", runner.Ui(() => list.Items[0].SubItems[1].Text));
                Assert.Equal("-", runner.Ui(() => list.Items[0].SubItems[2].Text));
            }
        }

        /// <summary>モニタ1周期で換算した値が表示され、Stop で子画面のボタンが戻る</summary>
        [Fact]
        public void MonitorShowsScaledValues()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                runner.Call(runner.Child, "buttonMonitor_Click", null, EventArgs.Empty);
                FormA428SWJ2PW1RMonitor monitor = ProgramRunner.WaitForm<FormA428SWJ2PW1RMonitor>();
                Label[,] labels = ProgramRunner.Field<Label[,]>(monitor, "mLabelValue");
                runner.Call(monitor, "buttonStart_Click", null, EventArgs.Empty);
                // The wait ends once label [3, KIND_CURRENT] no longer reads its "-" placeholder,
                // which shows at least one monitor cycle has reached the screen.
                ProgramRunner.WaitFor(() => "-" != runner.Ui(() => labels[3, FormA428SWJ2PW1RMonitor.KIND_CURRENT].Text), "monitor value");
                double dVolt = double.Parse(runner.Ui(() => labels[0, FormA428SWJ2PW1RMonitor.KIND_VOLTAGE].Text));
                double dAmp = double.Parse(runner.Ui(() => labels[3, FormA428SWJ2PW1RMonitor.KIND_CURRENT].Text));
                // The ranges leave 2.1 either side of 100 for voltage and 1.1 either side of 40
                // for current.
                Assert.InRange(dVolt, 97.9, 102.1);
                Assert.InRange(dAmp, 38.9, 41.1);
                runner.Call(monitor, "buttonStop_Click", null, EventArgs.Empty);
                // Stop is confirmed two ways: GetMonitorState turns false and the child form's
                // tableLayoutPanel31 is enabled again.
                ProgramRunner.WaitFor(() => !runner.Ui(() => monitor.GetMonitorState()) && runner.Ui(() => ProgramRunner.Field<TableLayoutPanel>(runner.Child, "tableLayoutPanel31").Enabled), "monitor stop");
            }
        }

        /// <summary>24bit値の組み立て(HH,HM,HL の下位バイト)と、次の要素が無効な1ワード値</summary>
        [Fact]
        public void MonitorAssemblesTriplesAndSingleWords()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                runner.Call(runner.Child, "buttonMonitor_Click", null, EventArgs.Empty);
                FormA428SWJ2PW1RMonitor monitor = ProgramRunner.WaitForm<FormA428SWJ2PW1RMonitor>();
                // The child form's command list is built and its private miStatus field is set to
                // 6 by reflection before any response is fed in by hand.
                runner.Call(runner.Child, "GetWriteReadCommand");
                typeof(FormA428SWJ2PW1R).GetField("miStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(runner.Child, 6);
                // With iScalingVT at 10, the test expects the assembled 24-bit value 66536 to show
                // as 6653.6, the value divided by ten.
                runner.Ui(() => { monitor.iScalingVT = 10; });
                ushort[] answers = new ushort[] { 0x0001, 0x0003, 0x00E8 };   //HH,HM,HL = 0x0103E8 = 66536
                for (int i = 0; i < 3; i++)
                {
                    // Array positions 3, 4 and 5 each get one word, and only its low byte counts,
                    // in HH, HM, HL order: 0x01, 0x03 and 0xE8 give 0x0103E8.
                    runner.Call(runner.Child, "ModbusThread_Event", null, new TelroZo.comms.ThreadEventArgs { iType = 0, iArrayNo = 3 + i, pushResponse1 = new ushort[] { answers[i] } });
                }
                // Position 0 is a one-word value: 601 is expected to show as "60.1Hz", with one
                // implied decimal place.
                runner.Call(runner.Child, "ModbusThread_Event", null, new TelroZo.comms.ThreadEventArgs { iType = 0, iArrayNo = 0, pushResponse1 = new ushort[] { 601 } });
                Label[,] labels = ProgramRunner.Field<Label[,]>(monitor, "mLabelValue");
                // Waiting on the frequency label first means the voltage label is read only after
                // the fed events have been processed.
                ProgramRunner.WaitFor(() => "60.1Hz" == runner.Ui(() => ProgramRunner.Field<Label>(monitor, "labelFrequency").Text), "frequency");
                Assert.Equal("6653.6", runner.Ui(() => labels[0, FormA428SWJ2PW1RMonitor.KIND_VOLTAGE].Text));
            }
        }

        /// <summary>シリーズ1を書き込み、読み出すとシリーズ1</summary>
        [Fact]
        public void AnyWireSeriesWriteThenRead()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage().Replace("<ANYWIRESERIES>0<", "<ANYWIRESERIES>999<")))
            {
                runner.Ui(() => runner.Child.AnywireSeries());
                FormA428SWJ2PW1RAnyWireSeries series = ProgramRunner.WaitForm<FormA428SWJ2PW1RAnyWireSeries>();
                runner.Ui(() => { ProgramRunner.Field<RadioButton>(series, "radioButtonSeries1").Checked = true; });
                // Write and Read each end with the same completion message, which is taken before
                // the next step; the text box then shows what Read got back.
                runner.Call(series, "buttonWrite_Click", null, EventArgs.Empty);
                Assert.Equal("終了しました。", runner.TakeMessageBox());
                runner.Call(series, "buttonRead_Click", null, EventArgs.Empty);
                Assert.Equal("終了しました。", runner.TakeMessageBox());
                Assert.Equal("シリーズ1", runner.Ui(() => ProgramRunner.Field<TextBox>(series, "textBoxSeries").Text));
            }
        }

        /// <summary>回路1の選択を回路2,4へコピー(回路3と比率は変わらない)。キャンセルでは何も変わらない</summary>
        [Fact]
        public void CircuitCopyToChosenCircuits()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Rows circuit1 = Ctrl(runner, "userCtrlA428SWJ2PW1R_Circuit1");
                // Circuit 1 gets indexes 3, 5 and 2 on items 0, 2 and 8, while the asserts below
                // expect circuits 2 and 3 to read 0 on these items unless a copy reached them.
                runner.Ui(() => { circuit1.SetIndexComboBox(0, 3); circuit1.SetIndexComboBox(2, 5); circuit1.SetIndexComboBox(8, 2); });
                // BeginInvoke only queues the call, so the test thread stays free to wait for the
                // copy dialog and drive it.
                runner.Main.BeginInvoke(new Action(() => runner.Child.CircuitCopy()));
                FormA428SWJ2PW1RCopy copy = ProgramRunner.WaitForm<FormA428SWJ2PW1RCopy>();
                runner.Ui(() =>
                {
                    ProgramRunner.Field<CheckBox>(copy, "checkBoxDest2").Checked = true;
                    ProgramRunner.Field<CheckBox>(copy, "checkBoxDest4").Checked = true;
                });
                // Cancel after ticking circuits 2 and 4 must leave circuit 2's item 0 at 0.
                runner.Call(copy, "buttonCancel_Click", null, EventArgs.Empty);
                Assert.Equal(0, Index(runner, "userCtrlA428SWJ2PW1R_Circuit2", 0));

                runner.Main.BeginInvoke(new Action(() => runner.Child.CircuitCopy()));
                copy = ProgramRunner.WaitForm<FormA428SWJ2PW1RCopy>();
                runner.Ui(() =>
                {
                    ProgramRunner.Field<CheckBox>(copy, "checkBoxDest2").Checked = true;
                    ProgramRunner.Field<CheckBox>(copy, "checkBoxDest4").Checked = true;
                });
                runner.Call(copy, "buttonOK_Click", null, EventArgs.Empty);
                // Waiting on circuit 4 first means the copy has run before circuit 2 is checked;
                // item 2 keeps 0 because it is not copied, and circuit 3 keeps 0 because it was
                // not ticked.
                ProgramRunner.WaitFor(() => 3 == Index(runner, "userCtrlA428SWJ2PW1R_Circuit4", 0), "copy");
                Assert.Equal(3, Index(runner, "userCtrlA428SWJ2PW1R_Circuit2", 0));
                Assert.Equal(2, Index(runner, "userCtrlA428SWJ2PW1R_Circuit2", 8));
                Assert.Equal(0, Index(runner, "userCtrlA428SWJ2PW1R_Circuit2", 2));
                Assert.Equal(0, Index(runner, "userCtrlA428SWJ2PW1R_Circuit3", 0));
            }
        }
    }
}
