/*
 * Holds only constant and read-only lookup data, with no methods, for eight circuits and nine
 * setting items. The ITEM_ constants number the items 0 to 8 and key three groups of tables: the
 * monitoring part (SETMONITORCMD, the SMC_ bit patterns, the SMR_ pairs and the SCALING_ arrays),
 * and the change part (SETCHANGECMD, the SCC_ bit patterns and
 * VALUE_CURRENTMEASURERANGE_PERCENT1000). The readonly modifier only fixes each array reference,
 * so any code can still overwrite the elements of gstCircuit_Info, which has 8 rows and one column
 * per Enu_USER_CTRL_ITEM value below ITEM_MAX, and of every public table here.
 */
using System.Windows.Forms;
using Anywire.Framework.ModbusTCP;

namespace TelroZo.UserCtrl
{
    // Ver1.4.0 Added
    public static partial class UserCtrlA428SWJ2PW1R_Circuit_Table
    {
        // 回路別取得設定
        public readonly static ST_CIRCUIT_INFO[,] gstCircuit_Info = new ST_CIRCUIT_INFO[8, (int)Enu_USER_CTRL_ITEM.ITEM_MAX];

        // 共通コマンド
        public const ushort COMMAND_MASK        = 0x0FFF;

        #region indexの定義
        // アイテム位置（UserCtrlComにおける設定に対応している。ここを変えるならあわせて変えること）
        public const int ITEM_CURRENTSENSOR             = 0;
        /// <summary>
        /// The range tables differ in length: SMC_CURRENTMEASURERANGE and SMR_CURRENTMEASURERANGE
        /// hold 10 entries, while SCALING_CURRENTMEASURERANGE, SCC_CURRENTMEASURERANGE and
        /// VALUE_CURRENTMEASURERANGE_PERCENT1000 hold 11. A position from one table is therefore
        /// not always in range for another.
        /// </summary>
        public const int ITEM_CURRENTMEASURERANGE       = 1;
        /// <summary>
        /// SMC_RATE, SMR_RATE and SCALING_RATE each hold 13 entries. Position k in SMC_RATE is k
        /// shifted into the second byte, so position 12 gives 0x0C00. No SCC_ table is declared for
        /// this item.
        /// </summary>
        public const int ITEM_RATE                      = 2;
        /// <summary>
        /// Both SMC_VOLTAGEASSIGNMENT and SCC_VOLTAGEASSIGNMENT map position 0 to 0x0001 and
        /// position 1 to 0x0000, which is the reverse of the position order.
        /// </summary>
        public const int ITEM_VOLTAGEASSIGNMENT         = 3;
        /// <summary>
        /// This uses the same reversed two-entry pattern as the voltage item: position 0 gives
        /// 0x0001 and position 1 gives 0x0000, in both the monitoring and the change tables.
        /// </summary>
        public const int ITEM_DEMANDCURRENTTIMEOUT      = 4;
        /// <summary>
        /// This uses the same reversed two-entry pattern as items 3 and 4, in both parts.
        /// </summary>
        public const int ITEM_DEMANDPOWERTIMEOUT        = 5;
        /// <summary>
        /// This is the only item whose set bit differs between the parts. The monitoring table
        /// gives 0x0100 for position 1, and the change table gives 0x0001.
        /// </summary>
        public const int ITEM_DEMANDCURRENTMAX          = 6;
        /// <summary>
        /// Both of its tables map positions 0 to 4 straight to the values 0x0000 to 0x0004, so the
        /// bit value equals the position.
        /// </summary>
        public const int ITEM_DEMANDCURRENTMAXOUT       = 7;
        /// <summary>
        /// Both of its tables map positions 0 to 5 straight to the values 0x0000 to 0x0005. This is
        /// the highest position, so ITEMINIT and SETCHANGECMD both have nine entries.
        /// </summary>
        public const int ITEM_PULSEUNIT                 = 8;

        /// <summary>
        /// Lists the nine ITEM_ constants in ascending order, so ITEMINIT[i] equals i for i from 0
        /// to 8. A loop over this array visits each item once, from ITEM_CURRENTSENSOR up to
        /// ITEM_PULSEUNIT. A new ITEM_ position is not part of this array until it is added here as
        /// well. The trailing comma after the last element is legal in C# and adds no entry.
        /// </summary>
        public static readonly int[] ITEMINIT = new int[]
        {
            ITEM_CURRENTSENSOR  ,
            ITEM_CURRENTMEASURERANGE,
            ITEM_RATE           ,
            ITEM_VOLTAGEASSIGNMENT,
            ITEM_DEMANDCURRENTTIMEOUT,
            ITEM_DEMANDPOWERTIMEOUT,
            ITEM_DEMANDCURRENTMAX,
            ITEM_DEMANDCURRENTMAXOUT,
            ITEM_PULSEUNIT      ,
        };
        #endregion

        #region 監視パートの定義

        #region コマンドを作成するビットマスク
        /// <summary>
        /// 0x3000 sets bits 12 and 13, which lie wholly outside COMMAND_MASK (0x0FFF). No masked
        /// SMC_ entry can share a bit with this value. For example, 0x3000 OR 0x0200 (the current
        /// sensor entry at position 2) gives 0x3200, and ANDing that with COMMAND_MASK recovers
        /// 0x0200. Every SMC_ entry, masked or not, is below 0x1000, so applying the mask leaves
        /// its value unchanged.
        /// </summary>
        private const ushort SETMONITORCMD = 0x3000;
        #endregion

        #region コマンド作成 

        #region ビットマスクの定義
        // 電流センサ種類の定義
        private static readonly ushort[] SMC_CURRENTSENSOR = new ushort[] {         0x0000&COMMAND_MASK,
                                                                                    0x0100&COMMAND_MASK,
                                                                                    0x0200&COMMAND_MASK,
                                                                                    0x0300&COMMAND_MASK,
                                                                                    0x0400&COMMAND_MASK,
                                                                                    0x0500&COMMAND_MASK};
        // 電流計測範囲の定義
        private static readonly ushort[] SMC_CURRENTMEASURERANGE = new ushort[] {   0x0000&COMMAND_MASK,
                                                                                    0x0100&COMMAND_MASK,
                                                                                    0x0200&COMMAND_MASK,
                                                                                    0x0300&COMMAND_MASK,
                                                                                    0x0400&COMMAND_MASK,
                                                                                    0x0500&COMMAND_MASK,
                                                                                    0x0600&COMMAND_MASK,
                                                                                    0x0700&COMMAND_MASK,
                                                                                    0x0800&COMMAND_MASK,
                                                                                    0x0900&COMMAND_MASK};
        // 比率の定義
        private static readonly ushort[] SMC_RATE = new ushort[] {                  0x0000&COMMAND_MASK,
                                                                                    0x0100&COMMAND_MASK,
                                                                                    0x0200&COMMAND_MASK,
                                                                                    0x0300&COMMAND_MASK,
                                                                                    0x0400&COMMAND_MASK,
                                                                                    0x0500&COMMAND_MASK,
                                                                                    0x0600&COMMAND_MASK,
                                                                                    0x0700&COMMAND_MASK,
                                                                                    0x0800&COMMAND_MASK,
                                                                                    0x0900&COMMAND_MASK,
                                                                                    0x0A00&COMMAND_MASK,
                                                                                    0x0B00&COMMAND_MASK,
                                                                                    0x0C00&COMMAND_MASK};
        // 電圧指定の定義
        private static readonly ushort[] SMC_VOLTAGEASSIGNMENT = new ushort[] {     0x0001,
                                                                                    0x0000};
        // 需要電流測定タイムアウトの定義
        private static readonly ushort[] SMC_DEMANDCURRENTTIMEOUT = new ushort[] {  0x0001,
                                                                                    0x0000};
        //    電力需要電力測定タイムアウトの定義
        private static readonly ushort[] SMC_DEMANDPOWERTIMEOUT = new ushort[] {    0x0001,
                                                                                    0x0000};
        // 需要電流最大時の設定値出力の定義
        private static readonly ushort[] SMC_DEMANDCURRENTMAX = new ushort[] {      0x0000,
                                                                                    0x0100};
        // 需要電流出力の定義
        private static readonly ushort[] SMC_DEMANDCURRENTMAXOUT = new ushort[] {   0x0000,
                                                                                    0x0001,
                                                                                    0x0002,
                                                                                    0x0003,
                                                                                    0x0004};
        // パルス出力単位の定義
        private static readonly ushort[] SMC_PULSEUNIT = new ushort[] {             0x0000,
                                                                                    0x0001,
                                                                                    0x0002,
                                                                                    0x0003,
                                                                                    0x0004,
                                                                                    0x0005};
        #endregion

        #endregion

        #region 監視データの変換 

        #region 構造体の定義
        /// <summary>
        /// Pairs a bStrIndex with a bRegIndex, both bytes, so either one can only hold 0 to 255. In
        /// most SMR_ tables the two fields are equal at every entry. SMR_CURRENTSENSOR is the
        /// exception: it has 7 entries, and its bRegIndex 4 carries bStrIndex 5 while its bRegIndex
        /// 5 carries bStrIndex 4. Searching these tables by one field and reading the other gives a
        /// different answer than indexing them by position.
        /// </summary>
        private struct ST_ITEM_SMR
        {
            /// <summary>
            /// In SMR_CURRENTSENSOR this field is not in ascending order (0, 1, 2, 3, 5, 4, 6), so
            /// code must not assume it matches the entry's position.
            /// </summary>
            public byte bStrIndex;
            /// <summary>
            /// In every SMR_ table this field equals the entry's position in the array, from 0
            /// upward.
            /// </summary>
            public byte bRegIndex;
        }
        #endregion

        // 共通テーブル
        private static readonly ST_ITEM_SMR[] SMR_CURRENTSENSOR = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 2, bRegIndex = 2 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 3, bRegIndex = 3 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 5, bRegIndex = 4 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 4, bRegIndex = 5 },
                                                                                      new ST_ITEM_SMR { bStrIndex = 6, bRegIndex = 6 }
                                                                                    };
        /// <summary>
        /// Ten identity pairs for positions 0 to 9, the same count as SMC_CURRENTMEASURERANGE. The
        /// SCALING_CURRENTMEASURERANGE array after it has 11 entries. Those are 300000 at positions
        /// 0 to 3, 600000 at positions 4 to 7, then 500000, 800000 and 1000000. A bRegIndex from
        /// this table therefore reaches only its first ten entries.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_CURRENTMEASURERANGE = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 2, bRegIndex = 2 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 3, bRegIndex = 3 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 4, bRegIndex = 4 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 5, bRegIndex = 5 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 6, bRegIndex = 6 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 7, bRegIndex = 7 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 8, bRegIndex = 8 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 9, bRegIndex = 9 }
                                                                                    };
        /*A428SW-J2PW-1Rの0A <= x < 300A以外の場合は無効（つまり0>x<=300Aで有効）*/
        public static readonly int[] SCALING_CURRENTMEASURERANGE = new int[] {      300000,
                                                                                    300000,
                                                                                    300000,
                                                                                    300000,
                                                                                    600000,
                                                                                    600000,
                                                                                    600000,
                                                                                    600000,
                                                                                    500000,
                                                                                    800000,
                                                                                    1000000};
        /// <summary>
        /// Thirteen identity pairs, the same count as SMC_RATE and SCALING_RATE. Any bRegIndex
        /// taken from this table, 0 to 12, is a valid index into SCALING_RATE. For example,
        /// bRegIndex 3 selects SCALING_RATE[3], which is 1.5f.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_RATE = new ST_ITEM_SMR[] {        new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 2, bRegIndex = 2 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 3, bRegIndex = 3 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 4, bRegIndex = 4 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 5, bRegIndex = 5 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 6, bRegIndex = 6 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 7, bRegIndex = 7 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 8, bRegIndex = 8 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 9, bRegIndex = 9 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 10, bRegIndex = 10 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 11, bRegIndex = 11 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 12, bRegIndex = 12 }

                                                                                    };
        /// <summary>
        /// Entry 0 is the factor 1f. The other twelve are multiples and fractions such as 2, 0.5, 3
        /// and 0.2. The thirds (entries 5, 6 and 7) are written with far more digits than a float
        /// keeps, so each is stored as the nearest single-precision value; for example, entry 5
        /// becomes about 0.33333334. Results multiplied by these entries can therefore differ from
        /// exact thirds in the last bits. Entries 0 and 8 (1f and 3f) are exact.
        /// </summary>
        public static readonly float[] SCALING_RATE = new float[] {                 1f,
                                                                                    /*ここから下は除数0x0010用に用意してある*/
                                                                                    2f,
                                                                                    0.5f,
                                                                                    1.5f,
                                                                                    0.75f,
                                                                                    0.33333333333333333333333333333333f,
                                                                                    0.6666666666666666666666666666666f,
                                                                                    1.3333333333333333333333333333333f,
                                                                                    3f,
                                                                                    0.25f,
                                                                                    1.25f,
                                                                                    0.8f,
                                                                                    0.2f
                                                                                    };
        /// <summary>
        /// Identity pairs for positions 0 and 1. The bit tables for this item are reversed, so
        /// position 0 corresponds to 0x0001 and position 1 to 0x0000 in both SMC_VOLTAGEASSIGNMENT
        /// and SCC_VOLTAGEASSIGNMENT.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_VOLTAGEASSIGNMENT = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 }
                                                                                    };
        /// <summary>
        /// Identity pairs for positions 0 and 1. Like the voltage item, its bit tables send
        /// position 0 to 0x0001 and position 1 to 0x0000 in both parts.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_DEMANDCURRENTTIMEOUT = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 }
                                                                                    };
        /// <summary>
        /// Identity pairs for positions 0 and 1. This has the same reversed two-entry bit mapping
        /// as the current timeout item, in both parts.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_DEMANDPOWERTIMEOUT = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 }
                                                                                    };
        /// <summary>
        /// Identity pairs for positions 0 and 1. Position 1 matches 0x0100 in SMC_DEMANDCURRENTMAX
        /// but 0x0001 in SCC_DEMANDCURRENTMAX, so a monitoring bit value cannot be reused unchanged
        /// as a change bit value for this item.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_DEMANDCURRENTMAX = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 }
                                                                                    };
        /// <summary>
        /// Five identity pairs for positions 0 to 4. SMC_DEMANDCURRENTMAXOUT and
        /// SCC_DEMANDCURRENTMAXOUT also hold 0x0000 to 0x0004 in order, so position, register index
        /// and bit value are the same number for this item.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_DEMANDCURRENTMAXOUT = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 2, bRegIndex = 2 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 3, bRegIndex = 3 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 4, bRegIndex = 4 }
                                                                                    };
        /// <summary>
        /// Six identity pairs for positions 0 to 5. These match the six entries, 0x0000 to 0x0005,
        /// in both SMC_PULSEUNIT and SCC_PULSEUNIT.
        /// </summary>
        private static readonly ST_ITEM_SMR[] SMR_PULSEUNIT = new ST_ITEM_SMR[] { new ST_ITEM_SMR { bStrIndex = 0, bRegIndex = 0 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 1, bRegIndex = 1 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 2, bRegIndex = 2 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 3, bRegIndex = 3 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 4, bRegIndex = 4 },
                                                                                    new ST_ITEM_SMR { bStrIndex = 5, bRegIndex = 5 }
                                                                                    };
        #endregion

        #endregion


        #region 変更パートの定義

        #region コマンドを作成するビットマスク
        /// <summary>
        /// Nine entries, one for each ITEM_ position from 0 to 8, and each holds 0x3000, the same
        /// value as SETMONITORCMD. The SCC_ tables that follow repeat the SMC_ patterns, with two
        /// exceptions. First, SCC_CURRENTMEASURERANGE adds an eleventh entry, 0x0A00. Second,
        /// SCC_DEMANDCURRENTMAX uses 0x0001 where SMC_DEMANDCURRENTMAX uses 0x0100. The 11 entries
        /// of VALUE_CURRENTMEASURERANGE_PERCENT1000 run parallel to SCC_CURRENTMEASURERANGE. At
        /// positions 3 and 7, this array equals SCALING_CURRENTMEASURERANGE (300000 and 600000). At
        /// positions 8 to 10, each entry is one tenth of the SCALING entry; for example, 50000
        /// against 500000.
        /// </summary>
        private static readonly ushort[] SETCHANGECMD = new ushort[] { 0x3000, 0x3000, 0x3000, 0x3000, 0x3000, 0x3000, 0x3000, 0x3000, 0x3000 };
        #endregion


        #region コマンド作成 

        #region ビットマスクの定義
        // 電流センサ種類の定義
        private static readonly ushort[] SCC_CURRENTSENSOR = new ushort[] {         0x0000&COMMAND_MASK,
                                                                                    0x0100&COMMAND_MASK,
                                                                                    0x0200&COMMAND_MASK,
                                                                                    0x0300&COMMAND_MASK,
                                                                                    0x0400&COMMAND_MASK,
                                                                                    0x0500&COMMAND_MASK};
        // 電流計測範囲の定義
        private static readonly ushort[] SCC_CURRENTMEASURERANGE = new ushort[] {   0x0000&COMMAND_MASK,
                                                                                    0x0100&COMMAND_MASK,
                                                                                    0x0200&COMMAND_MASK,
                                                                                    0x0300&COMMAND_MASK,
                                                                                    0x0400&COMMAND_MASK,
                                                                                    0x0500&COMMAND_MASK,
                                                                                    0x0600&COMMAND_MASK,
                                                                                    0x0700&COMMAND_MASK,
                                                                                    0x0800&COMMAND_MASK,
                                                                                    0x0900&COMMAND_MASK,
                                                                                    0x0A00&COMMAND_MASK};
        /*A428SW-J2PW-1Rの0A <= x < 300A以外の場合は無効（つまり0>x<=300Aで有効）*/
        public static readonly long[] VALUE_CURRENTMEASURERANGE_PERCENT1000 = new long[] {   30000,
                                                                                    60000,
                                                                                    120000,
                                                                                    300000,
                                                                                    60000,
                                                                                    120000,
                                                                                    300000,
                                                                                    600000,
                                                                                    50000,
                                                                                    80000,
                                                                                    100000};
        // 電圧指定の定義
        private static readonly ushort[] SCC_VOLTAGEASSIGNMENT = new ushort[] {     0x0001,
                                                                                    0x0000};
        // 需要電流測定タイムアウトの定義
        private static readonly ushort[] SCC_DEMANDCURRENTTIMEOUT = new ushort[] {  0x0001,
                                                                                    0x0000};
        //    電力需要電力測定タイムアウトの定義
        private static readonly ushort[] SCC_DEMANDPOWERTIMEOUT = new ushort[] {    0x0001,
                                                                                    0x0000};
        // 需要電流最大時の設定値出力の定義
        private static readonly ushort[] SCC_DEMANDCURRENTMAX = new ushort[] {      0x0000,
                                                                                    0x0001};
        // 需要電流出力の定義
        private static readonly ushort[] SCC_DEMANDCURRENTMAXOUT = new ushort[] {   0x0000,
                                                                                    0x0001,
                                                                                    0x0002,
                                                                                    0x0003,
                                                                                    0x0004};
        // パルス出力単位の定義
        private static readonly ushort[] SCC_PULSEUNIT = new ushort[] {             0x0000,
                                                                                    0x0001,
                                                                                    0x0002,
                                                                                    0x0003,
                                                                                    0x0004,
                                                                                    0x0005};
        #endregion

        #endregion

        #endregion
    }
}
