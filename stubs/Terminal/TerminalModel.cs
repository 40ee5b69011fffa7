// スタンドイン: 4回路電力測定ターミナル A428SW-J2PW1R (機器) の代わり。
// 1ワードのコマンドに1ワードで答える。設定の読み出し・書き込みのワードはプログラム自身の表
// (UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info / UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info)、
// リセットは UserCtrlA428SWJ2PW1R_Reset.RESETCMD、モニタは FormA428SWJ2PW1RMonitor の符号化に従う。
// Ethernet (ModbusServer) と USB (CP2112 スタンドインからの中継) で同じモデルを使う。
using System;
using System.Collections.Generic;
using TelroZo.Forms;
using TelroZo.UserCtrl;
using ST_CIRCUIT_ITEM = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_CIRCUIT_ITEM;

namespace Terminal
{
    public class TerminalModel
    {
        public const ushort CMD_MODEL = 0x30F4;
        public const ushort CMD_FIRMWARE = 0x30FB;
        public const ushort CMD_SERIES = 0x30F0;
        public const ushort ANSWER_UNDEFINED = 0x7F01;
        public const ushort FIRMWARE_VERSION = 102;

        private readonly Dictionary<ushort, int> mReadKey = new Dictionary<ushort, int>();
        private readonly Dictionary<ushort, KeyValuePair<int, ushort>> mWrite = new Dictionary<ushort, KeyValuePair<int, ushort>>();
        private readonly Dictionary<int, ushort> mSetting = new Dictionary<int, ushort>();
        private readonly DateTime mdtStart = DateTime.Now;
        private double mdEnergyBase = 0;
        private ushort mushSeries = 0;
        private bool misCrc = false;
        private ushort mushCrc = 0xFFFF;

        public TerminalModel()
        {
            int iKey = 0;
            for (int i = 0; i < UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info.Length; i++)
            {
                UserCtrlA428SWJ2PW1R_Base_Table.ST_BASE_INFO st = UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info[i];
                Add(iKey++, st.ushSetMonitorCommand, st.items, UserCtrlA428SWJ2PW1R_Base_Table.GetInitIndex(i));
            }
            for (int c = 0; c < 4; c++)
            {
                for (int i = 0; i < (int)UserCtrlA428SWJ2PW1R_Circuit_Table.Enu_USER_CTRL_ITEM.ITEM_MAX; i++)
                {
                    UserCtrlA428SWJ2PW1R_Circuit_Table.ST_CIRCUIT_INFO st = UserCtrlA428SWJ2PW1R_Circuit_Table.gstCircuit_Info[c, i];
                    Add(iKey++, st.ushSetMonitorCommand, st.items, 0);
                }
            }
        }

        private void Add(int iKey, ushort ushRead, ST_CIRCUIT_ITEM[] items, int iInit)
        {
            mReadKey[ushRead] = iKey;
            mSetting[iKey] = items[iInit].stItem.ushSetMonitorResponse;
            foreach (ST_CIRCUIT_ITEM item in items)
            {
                if (0 != item.ushSetChangeCommand)
                {
                    mWrite[item.ushSetChangeCommand] = new KeyValuePair<int, ushort>(iKey, item.stItem.ushSetMonitorResponse);
                }
            }
        }

        /// <summary>基本設定 iItem の現在の応答値</summary>
        public ushort GetBase(int iItem)
        {
            return mSetting[iItem];
        }

        /// <summary>回路 iCircuit(0～3) の項目 iItem の現在の応答値</summary>
        public ushort GetCircuit(int iCircuit, int iItem)
        {
            return mSetting[UserCtrlA428SWJ2PW1R_Base_Table.gstBase_Info.Length + iCircuit * 9 + iItem];
        }

        /// <summary>
        /// ビット15付きのコマンドワードに、同じビット15の応答ワードを返す(CRC 手順を含む)
        /// </summary>
        public ushort Request(ushort ushWord)
        {
            ushort ushBit15 = (ushort)(ushWord & 0x8000);
            ushort ushCmd = (ushort)(ushWord & 0x7FFF);
            ushort ushAnswer;
            switch (ushCmd & 0x7F00)
            {
                case 0x7D00:
                    misCrc = true;
                    mushCrc = ErrorDetection.Crc16Ccitt.ccitt_crc16(0xFFFF, ushWord);
                    return ushWord;
                case 0x7E00:
                    return (ushort)((ushWord & 0xFF00) | (mushCrc & 0x00FF));
                case 0x7F00:
                    return (ushort)((ushWord & 0xFF00) | (mushCrc >> 8));
            }
            ushAnswer = (ushort)(ushBit15 | (Answer(ushCmd) & 0x7FFF));
            if (misCrc)
            {
                mushCrc = ErrorDetection.Crc16Ccitt.ccitt_crc16(mushCrc, ushAnswer);
            }
            return ushAnswer;
        }

        /// <summary>15ビットのコマンドへの応答</summary>
        public ushort Answer(ushort ushCmd)
        {
            int iKey;
            KeyValuePair<int, ushort> write;
            lock (this)
            {
                if (CMD_MODEL == ushCmd) return 19;
                if (CMD_FIRMWARE == ushCmd) return FIRMWARE_VERSION;
                if (CMD_SERIES == ushCmd) return mushSeries;
                if (0x43B6 == ushCmd || 0x43B7 == ushCmd)
                {
                    mushSeries = (ushort)(ushCmd - 0x43B6);
                    return (ushort)(ushCmd & 0x0FFF);
                }
                if (mReadKey.TryGetValue(ushCmd, out iKey)) return mSetting[iKey];
                if (mWrite.TryGetValue(ushCmd, out write))
                {
                    mSetting[write.Key] = write.Value;
                    return (ushort)(ushCmd & UserCtrlA428SWJ2PW1R_Base_Table.COMMAND_MASK);
                }
                if (0 <= Array.IndexOf(UserCtrlA428SWJ2PW1R_Reset.RESETCMD, ushCmd))
                {
                    if (0 != (ushCmd & 0x0004))
                    {
                        mdEnergyBase = Elapsed();
                    }
                    return (ushort)(ushCmd & UserCtrlA428SWJ2PW1R_Reset.COMMAND_MASK);
                }
                uint ulValue;
                if (Measure(ushCmd, out ulValue))
                {
                    if (FormA428SWJ2PW1RMonitor.CMD_FREQUENCY == ushCmd) return (ushort)ulValue;
                    return (ushort)((ulValue >> (8 * (2 - (ushCmd & 0x03)))) & 0xFF);
                }
                return ANSWER_UNDEFINED;
            }
        }

        private double Elapsed()
        {
            return (DateTime.Now - mdtStart).TotalSeconds;
        }

        /// <summary>計測値(FormA428SWJ2PW1RMonitor の符号化: 0x3200 | 回路 << 6 | 種類 << 2 | HH,HM,HL)</summary>
        private bool Measure(ushort ushCmd, out uint ulValue)
        {
            // The values here are computed from seconds since construction: sine-wave frequency,
            // voltage and current, and energy growing linearly from the last energy reset. This
            // differs from the real terminal, which measures its inputs.
            double t = Elapsed();
            ulValue = 0;
            if (FormA428SWJ2PW1RMonitor.CMD_FREQUENCY == ushCmd)
            {
                ulValue = (uint)(600 + Math.Round(Math.Sin(t)));
                return true;
            }
            if (0x3200 != (ushCmd & 0xFF00) || 2 < (ushCmd & 0x03))
            {
                return false;
            }
            int iCircuit = (ushCmd >> 6) & 0x03;
            int iKind = (ushCmd >> 2) & 0x0F;
            double dVolt = 100.0 + 2.0 * Math.Sin(t / 5);
            double dAmp = 10.0 * (iCircuit + 1) + Math.Sin(t + iCircuit);
            int iVT = UserCtrlA428SWJ2PW1R_Base_Table.SCALING_VOLTAGEMEASURERANGE[GetBase(UserCtrlA428SWJ2PW1R_Base_Table.ITEM_VOLTAGEMEASURERANGE)];
            int iCT = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_CURRENTMEASURERANGE[GetCircuit(iCircuit, UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_CURRENTMEASURERANGE) >> 8];
            float fRate = UserCtrlA428SWJ2PW1R_Circuit_Table.SCALING_RATE[GetCircuit(iCircuit, UserCtrlA428SWJ2PW1R_Circuit_Table.ITEM_RATE) >> 8];
            switch (iKind)
            {
                case FormA428SWJ2PW1RMonitor.KIND_VOLTAGE: ulValue = (uint)(dVolt * iVT); break;
                case FormA428SWJ2PW1RMonitor.KIND_CURRENT: ulValue = (uint)(dAmp * 1000 / iCT * FormA428SWJ2PW1RMonitor.FULLSCALE); break;
                case FormA428SWJ2PW1RMonitor.KIND_POWER: ulValue = (uint)(dVolt * dAmp / fRate); break;
                case FormA428SWJ2PW1RMonitor.KIND_ENERGY: ulValue = (uint)((t - mdEnergyBase) * 1000 * (iCircuit + 1) / fRate); break;
                default: return false;
            }
            ulValue &= 0xFFFFFF;
            return true;
        }
    }
}
