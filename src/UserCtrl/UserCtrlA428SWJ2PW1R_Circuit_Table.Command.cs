/*
 * Fills the per-circuit table gstCircuit_Info once, in the static constructor, so it is complete
 * before any code reads it through this class. For each circuit and each item, the table holds a
 * read command word and a list of choices. Each choice pairs a display name with the response
 * value expected for it and with a write command word. Four arrays indexed by Enu_USER_CTRL_ITEM
 * supply, for each item, the SMR choice list, the SMC response values, the SCC write registers and
 * the display names.
 */
using System.Globalization;
using ST_CIRCUIT_ITEM = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_CIRCUIT_ITEM;
using ST_ITEM_SMR_BASE = TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base_Table.ST_ITEM_SMR;

namespace TelroZo.UserCtrl
{
    // 回路設定のコマンドワード(c:回路0～7, i:項目ITEM_*, r:SMR_項目の bRegIndex。ターミナル側もこの表に従う)
    //   読み出し : SETMONITORCMD(0x3000) | 0x0100 | c << 4 | i         応答 = SMC_項目[r]
    //   書き込み : SETCHANGECMD[i] + 0x2000 (0x5000) | c << 9 | i << 5 | r
    //              応答 = 書き込みワード & COMMAND_MASK
    //              SCC_項目 が無い項目(比率)は書き込みなし(ワード 0)
    //   選択肢は SMR_項目 の並び、名称は bStrIndex で引く
    public static partial class UserCtrlA428SWJ2PW1R_Circuit_Table
    {
        /// <summary>
        /// 回路項目
        /// </summary>
        public enum Enu_USER_CTRL_ITEM
        {
            ITEM_CURRENTSENSOR = 0,
            ITEM_CURRENTMEASURERANGE,
            ITEM_RATE,
            ITEM_VOLTAGEASSIGNMENT,
            ITEM_DEMANDCURRENTTIMEOUT,
            ITEM_DEMANDPOWERTIMEOUT,
            ITEM_DEMANDCURRENTMAX,
            ITEM_DEMANDCURRENTMAXOUT,
            ITEM_PULSEUNIT,
            /// <summary>
            /// ITEM_MAX is not an item but the count (9); the constructor loops up to it, so every
            /// item-indexed array must have at least that many entries in enum order.
            /// </summary>
            ITEM_MAX
        }

        /// <summary>
        /// 回路別の項目情報
        /// </summary>
        public struct ST_CIRCUIT_INFO
        {
            public ushort ushSetMonitorCommand;     // 読み出しコマンド
            public ST_CIRCUIT_ITEM[] items;         // 選択肢(名称と応答、書き込みコマンド)
        }

        /// <summary>
        /// Indexed by Enu_USER_CTRL_ITEM, so the nine names must stay in the enum's order.
        /// </summary>
        public static readonly string[] ITEMNAME = new string[] {
            "電流センサ種類", "電流計測範囲", "比率", "電圧指定", "需要電流測定タイムアウト",
            "需要電力測定タイムアウト", "需要電流最大時の設定値出力", "需要電流出力", "パルス出力単位" };
        private static readonly string[] STR_CURRENTSENSOR = new string[] { "5A", "50A", "100A", "250A", "400A", "600A", "ロゴスキー" };
        private static readonly string[] STR_VOLTAGEASSIGNMENT = new string[] { "相電圧", "線間電圧" };
        /// <summary>
        /// Shared by both timeout items (indexes 4 and 5) in pstrName.
        /// </summary>
        private static readonly string[] STR_VALID = new string[] { "有効", "無効" };
        private static readonly string[] STR_DEMANDCURRENTMAX = new string[] { "出力しない", "出力する" };
        private static readonly string[] STR_DEMANDCURRENTMAXOUT = new string[] { "出力なし", "接点1", "接点2", "接点1・2", "パルス出力" };
        private static readonly string[] STR_PULSEUNIT = new string[] { "0.001kWh", "0.01kWh", "0.1kWh", "1kWh", "10kWh", "100kWh" };

        static UserCtrlA428SWJ2PW1R_Circuit_Table()
        {
            string[] strRange = new string[VALUE_CURRENTMEASURERANGE_PERCENT1000.Length];
            string[] strRate = new string[SCALING_RATE.Length];
            int i, c, k;
            for (i = 0; i < strRange.Length; i++)
            {
                // A stored value of 50000 gives "50A".
                strRange[i] = (VALUE_CURRENTMEASURERANGE_PERCENT1000[i] / 1000).ToString() + "A";
            }
            for (i = 0; i < strRate.Length; i++)
            {
                // "0.###" keeps up to three decimals, drops trailing zeros and always uses a dot
                // whatever the machine's culture, e.g. 1.5 gives "×1.5" and 2 gives "×2".
                strRate[i] = "×" + SCALING_RATE[i].ToString("0.###", CultureInfo.InvariantCulture);
            }
            ST_ITEM_SMR[][] pstSmr = new ST_ITEM_SMR[][] { SMR_CURRENTSENSOR, SMR_CURRENTMEASURERANGE, SMR_RATE,
                SMR_VOLTAGEASSIGNMENT, SMR_DEMANDCURRENTTIMEOUT, SMR_DEMANDPOWERTIMEOUT, SMR_DEMANDCURRENTMAX,
                SMR_DEMANDCURRENTMAXOUT, SMR_PULSEUNIT };
            ushort[][] pushSmc = new ushort[][] { SMC_CURRENTSENSOR, SMC_CURRENTMEASURERANGE, SMC_RATE,
                SMC_VOLTAGEASSIGNMENT, SMC_DEMANDCURRENTTIMEOUT, SMC_DEMANDPOWERTIMEOUT, SMC_DEMANDCURRENTMAX,
                SMC_DEMANDCURRENTMAXOUT, SMC_PULSEUNIT };
            // The null at index 2 (ITEM_RATE) makes every choice of that item get write word 0.
            ushort[][] pushScc = new ushort[][] { SCC_CURRENTSENSOR, SCC_CURRENTMEASURERANGE, null,
                SCC_VOLTAGEASSIGNMENT, SCC_DEMANDCURRENTTIMEOUT, SCC_DEMANDPOWERTIMEOUT, SCC_DEMANDCURRENTMAX,
                SCC_DEMANDCURRENTMAXOUT, SCC_PULSEUNIT };
            string[][] pstrName = new string[][] { STR_CURRENTSENSOR, strRange, strRate, STR_VOLTAGEASSIGNMENT,
                STR_VALID, STR_VALID, STR_DEMANDCURRENTMAX, STR_DEMANDCURRENTMAXOUT, STR_PULSEUNIT };

            for (c = 0; c < gstCircuit_Info.GetLength(0); c++)
            {
                for (i = 0; i < (int)Enu_USER_CTRL_ITEM.ITEM_MAX; i++)
                {
                    int iCount = 0;
                    foreach (ST_ITEM_SMR stSmr in pstSmr[i])
                    {
                        // Counts the choices whose register index has a response value.
                        if (stSmr.bRegIndex < pushSmc[i].Length) iCount++;
                    }
                    ST_CIRCUIT_ITEM[] items = new ST_CIRCUIT_ITEM[iCount];
                    // Only the first iCount entries are taken, so the code relies on any
                    // out-of-range entries coming last; with 3 SMC values and SMR register indexes
                    // 0, 1, 2, 5 the entry with 5 is dropped.
                    for (k = 0; k < iCount; k++)
                    {
                        ST_ITEM_SMR stSmr = pstSmr[i][k];
                        ushort ushWrite = 0;
                        // A choice whose register index lies beyond the SCC array keeps write word
                        // 0, like the rate item.
                        if (null != pushScc[i] && stSmr.bRegIndex < pushScc[i].Length)
                        {
                            // For c=2, i=3, r=1 the low bits are 0x400 | 0x60 | 0x1 = 0x461, ORed
                            // onto SETCHANGECMD[3] + 0x2000; the fields stay apart only while r <
                            // 32, i < 16 and c < 8.
                            ushWrite = (ushort)((SETCHANGECMD[i] + 0x2000) | (c << 9) | (i << 5) | stSmr.bRegIndex);
                        }
                        // The name comes from bStrIndex and the expected response from bRegIndex,
                        // so the two indexes can order the names and registers differently.
                        items[k] = new ST_CIRCUIT_ITEM(new ST_ITEM_SMR_BASE(pstrName[i][stSmr.bStrIndex],
                            pushSmc[i][stSmr.bRegIndex]), ushWrite);
                    }
                    // For c=2, i=3 this is SETMONITORCMD | 0x123; i fits bits 0–3 because ITEM_MAX
                    // is 9.
                    gstCircuit_Info[c, i].ushSetMonitorCommand = (ushort)(SETMONITORCMD | 0x0100 | (c << 4) | i);
                    gstCircuit_Info[c, i].items = items;
                }
            }
        }
    }
}
