/*
 * Starts the whole program through ProgramRunner to check the first-run creation and saving of
 * appinfo.xml, plus the child form's check-box commands and window-layout menus. A separate test
 * runs the word-wise CRC routine on its own. The first test passes null so that no settings exist
 * at start. The second starts from ProgramRunner.AppInfoNoButtonMessage().
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using TelroZo;
using TelroZo.UserCtrl;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    public class StartTests
    {
        /// <summary>初回起動で appinfo.xml が作られ子画面が開き、終了で状態が保存される</summary>
        [Fact]
        public void FirstStartWritesAppInfoAndOpensChildForm()
        {
            string strCheck;
            // Null means no app info is supplied, and the test then expects appinfo.xml to exist
            // once the program has started.
            using (ProgramRunner runner = new ProgramRunner(null))
            {
                Assert.True(File.Exists(ProgramRunner.AppInfoPath));
                Assert.Equal("4回路電力測定ターミナル設定 " + GlobalVariable.gstrProductVersion, runner.Ui(() => runner.Child.Text));
                UserCtrlA428SWJ2PW1R_Base userBase = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Base>(runner.Child, "userCtrlA428SWJ2PW1R_Base");
                runner.Ui(() => userBase.SetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, 2));
            }
            // The XML is read only after the using block, because the state is saved when the
            // program ends; BASEZ_ITEM1 is expected to read "1,2" after the voltage range combo
            // was set to index 2.
            XElement xml = XElement.Load(ProgramRunner.AppInfoPath);
            strCheck = xml.Element("A428SWJ2PW1R").Element("BASEZ_ITEM1").Value;
            Assert.Equal("1,2", strCheck);
        }

        /// <summary>一括チェックOFF、ラベルのダブルクリックで回路の全チェック、タブ表示への切り替え、Small の既定配置で下段が画面内</summary>
        [Fact]
        public void ScreenChecksAndWindowType()
        {
            using (ProgramRunner runner = new ProgramRunner(ProgramRunner.AppInfoNoButtonMessage()))
            {
                UserCtrlA428SWJ2PW1R_Rows circuit3 = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Rows>(runner.Child, "userCtrlA428SWJ2PW1R_Circuit3");
                UserCtrlA428SWJ2PW1R_Rows circuit4 = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Rows>(runner.Child, "userCtrlA428SWJ2PW1R_Circuit4");
                runner.Call(runner.Child, "buttonCheckOFFAll_Click", null, EventArgs.Empty);
                // The handler takes null args here; double-clicking label3 checks every box of
                // circuit 3 only, so circuit 4 stays off after the check-off-all above.
                runner.Call(runner.Child, "label3_MouseDoubleClick", null, null);
                Assert.True(runner.Ui(() => { bool isChecked; circuit3.GetCheckBox(4, out isChecked); return isChecked; }));
                Assert.False(runner.Ui(() => { bool isChecked; circuit4.GetCheckBox(4, out isChecked); return isChecked; }));
                // These menu handlers belong to the main form but set the child's miWindowType: T
                // gives 1 and N gives 0.
                runner.Call(runner.Main, "WindowTToolStripMenuItem_Click", runner.Main, EventArgs.Empty);
                Assert.Equal(1, ProgramRunner.Field<int>(runner.Child, "miWindowType"));
                runner.Call(runner.Main, "WindowNToolStripMenuItem_Click", runner.Main, EventArgs.Empty);
                Assert.Equal(0, ProgramRunner.Field<int>(runner.Child, "miWindowType"));
                runner.Call(runner.Main, "defaultSizepos_smallToolStripMenuItem_Click", runner.Main, EventArgs.Empty);
                // Each lower panel's bounds must lie wholly inside the child's client area after
                // the small default layout is applied.
                foreach (string strPanel in new string[] { "panel21", "panel31", "panel51" })
                {
                    Panel panel = ProgramRunner.Field<Panel>(runner.Child, strPanel);
                    Assert.True(runner.Ui(() => runner.Child.ClientRectangle.Contains(panel.Bounds)), strPanel);
                }
            }
        }

        /// <summary>CRC転送の土台: CRC-16/CCITT-FALSE の検査値 "123456789" → 0x29B1</summary>
        [Fact]
        public void Crc16CcittGivesCheckValue()
        {
            // 9バイトを5ワードにそろえるため 0x00 を前置する。0x1E0C は 0x00 を処理すると開始値 0xFFFF になる状態
            ushort crc = 0x1E0C;
            // ccitt_crc16 folds one 16-bit word into the running value and returns the result;
            // each word holds two ASCII digits, high byte first.
            foreach (ushort ushWord in new ushort[] { 0x0031, 0x3233, 0x3435, 0x3637, 0x3839 })
            {
                crc = ErrorDetection.Crc16Ccitt.ccitt_crc16(crc, ushWord);
            }
            Assert.Equal(0x29B1, crc);
        }
    }
}
