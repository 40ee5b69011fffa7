/*
 * Tests the child form's base and circuit panels without a terminal. It covers the words
 * GetWriteReadCommand gathers into mstRequest and how answers map to choices. It also covers how
 * the phase-line choice enables circuits, and CSV save and load. WriteWordsAreDistinct starts no
 * program and checks only the tables. Private members are reached through ProgramRunner's
 * reflection helpers, and every control access is marshalled onto the UI thread with runner.Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using TelroZo.Forms;
using TelroZo.UserCtrl;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>基本・回路パネル: 子画面が集めるコマンド、応答の反映、相線の規則、CSV 保存・読み込み</summary>
    public class PanelTests
    {
        private static T Ctrl<T>(ProgramRunner runner, string strName)
        {
            return ProgramRunner.Field<T>(runner.Child, strName);
        }

        /// <summary>子画面が GetWriteReadCommand で集めた要求(0:基本,1～4:回路)の (書き込み, 読み出し) ワード</summary>
        private static Tuple<ushort[], ushort[], ushort> Request(ProgramRunner runner, int iRequest)
        {
            // Call runs GetWriteReadCommand on the UI thread with no arguments. mstRequest is
            // rebuilt from the current panels before it is read.
            runner.Call(runner.Child, "GetWriteReadCommand");
            // mstRequest is taken as a plain Array and its element's fields are read by name. This
            // way the test needs no access to the element type.
            Array requests = ProgramRunner.Field<Array>(runner.Child, "mstRequest");
            object st = requests.GetValue(iRequest);
            return Tuple.Create(ProgramRunner.Field<ushort[]>(st, "ushWrite"), ProgramRunner.Field<ushort[]>(st, "ushRead"), ProgramRunner.Field<ushort>(st, "ushWriteMask"));
        }

        /// <summary>基本設定: 読み出しワードは項目ごとに別、応答は選択肢として反映され名称で返る、選択肢にない応答は拒否</summary>
        [Fact]
        public void BaseReadWordsAndAnswers()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Base userBase = Ctrl<UserCtrlA428SWJ2PW1R_Base>(runner, "userCtrlA428SWJ2PW1R_Base");
                Tuple<ushort[], ushort[], ushort> request = Request(runner, 0);
                // Every one of the 14 base items has its own read word. This matches the 14 base
                // lines in the CSV test.
                Assert.Equal(14, request.Item2.Distinct().Count());
                Assert.Equal(0x0FFF, request.Item3);
                string strName = null, strComment = null;
                Assert.True(runner.Ui(() => userBase.SetDataComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, 2)));
                runner.Ui(() => userBase.GetName(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, out strName, out strComment));
                Assert.Equal("電圧計測範囲", strName);
                Assert.Equal("200V", strComment);
                // Voltage range answer 2 is one of the item's choices and is accepted. Answer 3 is
                // not, so SetDataComboBox returns false.
                Assert.False(runner.Ui(() => userBase.SetDataComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, 3)));
            }
        }

        /// <summary>書き込みワードは (項目, 選択肢) ごとに別、基本・回路・リセット・シリーズで重ならない</summary>
        [Fact]
        public void WriteWordsAreDistinct()
        {
            // Base change words are taken unfiltered. Circuit words equal to 0 are skipped,
            // because 0 marks a choice without a change command, as TerminalModel.Add also treats
            // it.
            var words = UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info.SelectMany(st => st.items.Select(item => item.ushSetChangeCommand)).ToList();
            foreach (UserCtrlA428SWJ2PW1R_Circuit_Table.ST_CIRCUIT_INFO st in UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info)
            {
                words.AddRange(st.items.Select(item => item.ushSetChangeCommand).Where(w => 0 != w));
            }
            words.AddRange(UserCtrlA428SWJ2PW1R_Reset.RESETCMD);
            words.AddRange(new ushort[] { 0x43B6, 0x43B7 });
            // Duplicates are reported as four-digit hex. A failure then names the clashing words,
            // not just a count.
            Assert.Empty(words.GroupBy(w => w).Where(g => 1 < g.Count()).Select(g => g.Key.ToString("x4")));
        }

        /// <summary>相線: 単相3線では回路2,4を使わない。パルス出力も使える回路だけ</summary>
        [Fact]
        public void PhaseLineDisablesCircuits()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Base userBase = Ctrl<UserCtrlA428SWJ2PW1R_Base>(runner, "userCtrlA428SWJ2PW1R_Base");
                // Choosing phase-line index 1 has to disable the Circuit2 and Circuit4 panels
                // while Circuit3 stays enabled.
                runner.Ui(() => userBase.SetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_PHASELINE, 1));
                Assert.True(runner.Ui(() => Ctrl<UserCtrlA428SWJ2PW1R_Circuit>(runner, "userCtrlA428SWJ2PW1R_Circuit3").Enabled));
                Assert.False(runner.Ui(() => Ctrl<UserCtrlA428SWJ2PW1R_Circuit>(runner, "userCtrlA428SWJ2PW1R_Circuit2").Enabled));
                Assert.False(runner.Ui(() => Ctrl<UserCtrlA428SWJ2PW1R_Circuit>(runner, "userCtrlA428SWJ2PW1R_Circuit4").Enabled));
                Assert.False(runner.Ui(() => userBase.CheckPhaseLinePulseOut(1, 0, 1)));
                Assert.True(runner.Ui(() => userBase.CheckPhaseLinePulseOut(1, 0, 2)));
                Assert.True(runner.Ui(() => userBase.CheckPhaseLinePulseOut(0, 1, 3)));
            }
        }

        /// <summary>回路: 回路3の読み出しワードは回路1と別。照合の3結果(一致・別の選択肢・選択肢にない)</summary>
        [Fact]
        public void CircuitWordsAndCheckData()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                // Request 0 is the base, so requests 1 and 3 are circuits 1 and 3. Their read
                // words must not overlap.
                Assert.Empty(Request(runner, 1).Item2.Intersect(Request(runner, 3).Item2));
                UserCtrlA428SWJ2PW1R_Circuit circuit = Ctrl<UserCtrlA428SWJ2PW1R_Circuit>(runner, "userCtrlA428SWJ2PW1R_Circuit3");
                string strValue = null;
                // CheckData returns 0 when the answer is the current choice, 1 with the choice
                // name when it is another choice, and -1 when it is none. For example, 0x0100
                // gives 1 and "50A".
                Assert.Equal(0, runner.Ui(() => circuit.CheckData(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTSENSOR, 0x0000, out strValue)));
                Assert.Equal(1, runner.Ui(() => circuit.CheckData(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTSENSOR, 0x0100, out strValue)));
                Assert.Equal("50A", strValue);
                Assert.Equal(-1, runner.Ui(() => circuit.CheckData(UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTSENSOR, 0x0001, out strValue)));
            }
        }

        /// <summary>CSV 保存→初期値→読み込み(index と check)で全回路の選択が戻る。範囲外の index の行は拒否</summary>
        [Fact]
        public void CsvSaveThenLoadRestores()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "a428_" + Guid.NewGuid().ToString("N") + ".csv");
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Circuit circuit4 = Ctrl<UserCtrlA428SWJ2PW1R_Circuit>(runner, "userCtrlA428SWJ2PW1R_Circuit4");
                UserCtrlA428SWJ2PW1R_Base userBase = Ctrl<UserCtrlA428SWJ2PW1R_Base>(runner, "userCtrlA428SWJ2PW1R_Base");
                // Non-default values are set so the reload can prove they came from the file.
                // Circuit 4 item 7 is set to choice 4 and unchecked, and base item 5 to choice 0.
                runner.Ui(() => { circuit4.SetIndexComboBox(7, 4); circuit4.SetCheckBox(7, false); userBase.SetIndexComboBox(5, 0); });
                Assert.True(runner.Ui(() => runner.Child.SaveCSVFile(strPath)));
                string[] lines = File.ReadAllLines(strPath, TelroZo.GlobalVariable.gEncSJIS);
                // The file has one header line, then 14 base lines, then 36 circuit lines, which
                // is 4 circuits times 9 items.
                Assert.Equal(1 + 14 + 36, lines.Length);
                Assert.Equal("回路4設定,需要電流出力,4,0,パルス出力", lines[1 + 14 + 27 + 7]);
                runner.Ui(() => runner.Child.LoadCheckIndex(3));
                Assert.True(runner.Ui(() => runner.Child.LoadCSVFile(strPath, 1)));
                int iIndex = -1;
                bool isChecked = true;
                runner.Ui(() => { circuit4.GetIndexComboBox(7, out iIndex); circuit4.GetCheckBox(7, out isChecked); });
                Assert.Equal(4, iIndex);
                Assert.False(isChecked);

                // Index 9 is outside the item's choices, so loading must reject the row.
                lines[1 + 14 + 27 + 7] = "回路4設定,需要電流出力,9,1,x";
                File.WriteAllLines(strPath, lines, TelroZo.GlobalVariable.gEncSJIS);
                // The load is posted because it shows an error message box. EndInvoke then waits
                // until that box has been closed and yields false.
                IAsyncResult result = runner.Main.BeginInvoke(new Func<bool>(() => runner.Child.LoadCSVFile(strPath, 1)));
                Assert.Contains("行目]が間違っています", runner.TakeMessageBox());
                Assert.False((bool)runner.Main.EndInvoke(result));
            }
            File.Delete(strPath);
        }
    }
}
