using System.IO;
using System.Xml.Linq;
using TelroZo;
using TelroZo.UserCtrl;
using Xunit;

namespace A428SWJ2PW1R.Tests
{
    public class StartTests
    {
        /// <summary>J1: 初回起動で appinfo.xml が作られ子画面が開き、終了で状態が保存される</summary>
        [Fact]
        public void FirstStartWritesAppInfoAndOpensChildForm()
        {
            string strCheck;
            using (ProgramRunner runner = new ProgramRunner(null))
            {
                Assert.True(File.Exists(ProgramRunner.AppInfoPath));
                Assert.Equal("4回路電力測定ターミナル設定 " + GlobalVariable.gstrProductVersion, runner.Ui(() => runner.Child.Text));
                UserCtrlA428SWJ2PW1R_Base userBase = ProgramRunner.Field<UserCtrlA428SWJ2PW1R_Base>(runner.Child, "userCtrlA428SWJ2PW1R_Base");
                runner.Ui(() => userBase.SetIndexComboBox(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE, 2));
            }
            XElement xml = XElement.Load(ProgramRunner.AppInfoPath);
            strCheck = xml.Element("A428SWJ2PW1R").Element("BASEZ_ITEM1").Value;
            Assert.Equal("1,2", strCheck);
        }

        /// <summary>CRC転送の土台: CRC-16/CCITT-FALSE の検査値 "123456789" → 0x29B1</summary>
        [Fact]
        public void Crc16CcittGivesCheckValue()
        {
            // 9バイトを5ワードにそろえるため 0x00 を前置する。0x1E0C は 0x00 を処理すると開始値 0xFFFF になる状態
            ushort crc = 0x1E0C;
            foreach (ushort ushWord in new ushort[] { 0x0031, 0x3233, 0x3435, 0x3637, 0x3839 })
            {
                crc = ErrorDetection.Crc16Ccitt.ccitt_crc16(crc, ushWord);
            }
            Assert.Equal(0x29B1, crc);
        }
    }
}
