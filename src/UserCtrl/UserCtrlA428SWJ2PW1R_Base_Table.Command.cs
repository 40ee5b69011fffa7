/*
 * Builds the per-item tables for the basic settings once, in the static constructor. For each
 * setting it stores a read command and one entry per choice, holding the choice's display text and
 * write word, plus a parallel array of raw values. GetInitIndex maps an item's initial value from
 * ITEMINIT back to a choice number through those raw values, so it depends on gshValue being
 * filled first.
 */
using System;
using System.Globalization;

namespace TelroZo.UserCtrl
{
	// 基本設定のコマンドワード(ターミナル側もこの表に従う)
	//   読み出し : SETMONITORCMD(0x3000) | SMC_項目            応答 = 選択肢番号(0～)
	//   書き込み : SETCHANGEWORD(0x4000) | SCC_項目[2] << 4 | 選択肢番号
	//              応答 = 書き込みワード & COMMAND_MASK
	//   SMR_項目 = (設定項目番号, 表示値のオフセット, 種別, 表示値の除数)
	//              種別 SMR_KIND_LIST は名称の選択肢、SMR_KIND_VALUE は数値(16bit符号付き / 除数)
	public static partial class UserCtrlA428SWJ2PW1R_Base_Table
	{
		/// <summary>変更コマンド：1ワードで1項目を変更する</summary>
		private const ushort SC_1BIT = 1;
		private const ushort SETCHANGEWORD = 0x4000;
		private const ushort SMR_KIND_VALUE = 0;
		private const ushort SMR_KIND_LIST = 2;

		/// <summary>
		/// Defines the item order. Every parallel array in the static constructor is indexed in
		/// this same order and must have at least this many entries, since the loop runs to
		/// ITEMNAME.Length.
		/// </summary>
		public static readonly string[] ITEMNAME = {
			"相線", "電圧計測範囲", "電圧上限値", "電圧下限値", "定格電圧", "定格周波数",
			"接点1", "接点1遅延時間", "接点2", "接点2遅延時間",
			"パルス出力1", "パルス出力2", "出力電圧上限値", "出力電圧下限値",
		};
		private static readonly string[] STR_PHASELINE = { "単相2線", "単相3線", "三相3線" };
		private static readonly string[] STR_CONTACT = { "a接点", "b接点", "使用しない" };
		private static readonly string[] STR_PULSEOUT = { "回路1", "回路2", "回路3", "回路4" };
		/// <summary>
		/// Raw values; the displayed text adds the item's offset to each one and divides by its
		/// scale.
		/// </summary>
		private static readonly short[] VAL_MAXVOLTAGE = { 200, 214, 220, 240, 260 };
		private static readonly short[] VAL_MINVOLTAGE = { -260, -240, -220, -212, -200 };
		private static readonly short[] VAL_RATEDVOLTAGE = { 100, 110, 200, 220 };
		private static readonly short[] VAL_RATEDFREQUENCY = { 50, 60 };
		private static readonly short[] VAL_LATENCY = { 0, 100, 140, 500, 1000 };
		private static readonly short[] VAL_MAXOUTVOLTAGE = { 8000, 8993, 9500 };
		private static readonly short[] VAL_MINOUTVOLTAGE = { -9500, -8993, -8000 };

		/// <summary>選択肢番号ごとの初期値判定用の値</summary>
		private static readonly short[][] gshValue;

		static UserCtrlA428SWJ2PW1R_Base_Table()
		{
			ST_ITEM_SMR[][] pstSmr = { SMR_PHASELINE, SMR_VOLTAGEMEASURERANGE, SMR_MAXVOLTAGE, SMR_MINVOLTAGE,
				SMR_RATEDVOLTAGE, SMR_RATEDFREQUENCY, SMR_CONTACT1, SMR_CONTACT1LATENCY, SMR_CONTACT2,
				SMR_CONTACT2LATENCY, SMR_PULSEOUT1, SMR_PULSEOUT2, SMR_MAXOUTVOLTAGE, SMR_MINOUTVOLTAGE };
			ushort[] pushSmc = { SMC_PHASELINE, SMC_VOLTAGEMEASURERANGE, SMC_MAXVOLTAGE, SMC_MINVOLTAGE,
				SMC_RATEDVOLTAGE, SMC_RATEDFREQUENCY, SMC_CONTACT1, SMC_CONTACT1LATENCY, SMC_CONTACT2,
				SMC_CONTACT2LATENCY, SMC_PULSEOUT1, SMC_PULSEOUT2, SMC_MAXOUTVOLTAGE, SMC_MINOUTVOLTAGE };
			ushort[][] pushScc = { SCC_PHASELINE, SCC_VOLTAGEMEASURERANGE, SCC_MAXVOLTAGE, SCC_MINVOLTAGE,
				SCC_RATEDVOLTAGE, SCC_RATEDFREQUENCY, SCC_CONTACT1, SCC_CONTACT1LATENCY, SCC_CONTACT2,
				SCC_CONTACT2LATENCY, SCC_PULSEOUT1, SCC_PULSEOUT2, SCC_MAXOUTVOLTAGE, SCC_MINOUTVOLTAGE };
			string[] strVoltageRange = new string[VALUE_VOLTAGEMEASURERANGE_PERCENT.Length];
			for (int i = 0; i < strVoltageRange.Length; i++)
			{
				// Choice names for the measurement range are the percent values with a "V" suffix.
				strVoltageRange[i] = VALUE_VOLTAGEMEASURERANGE_PERCENT[i].ToString() + "V";
			}
			string[][] pstrList = { STR_PHASELINE, strVoltageRange, null, null, null, null, STR_CONTACT, null,
				STR_CONTACT, null, STR_PULSEOUT, STR_PULSEOUT, null, null };
			short[][] pshValue = { null, null, VAL_MAXVOLTAGE, VAL_MINVOLTAGE, VAL_RATEDVOLTAGE, VAL_RATEDFREQUENCY,
				null, VAL_LATENCY, null, VAL_LATENCY, null, null, VAL_MAXOUTVOLTAGE, VAL_MINOUTVOLTAGE };

			gstBase_Info = new ST_BASE_INFO[ITEMNAME.Length];
			gshValue = new short[ITEMNAME.Length][];
			for (int iItem = 0; iItem < ITEMNAME.Length; iItem++)
			{
				ST_ITEM_SMR stSmr = pstSmr[iItem][0];
				// A list item takes its count from its name array and a value item from its value
				// array, so the matching array at that index must be non-null.
				int iCount = (SMR_KIND_LIST == stSmr.ushKind) ? pstrList[iItem].Length : pshValue[iItem].Length;
				ST_CIRCUIT_ITEM[] items = new ST_CIRCUIT_ITEM[iCount];
				gshValue[iItem] = new short[iCount];
				for (int k = 0; k < iCount; k++)
				{
					string strText;
					if (SMR_KIND_LIST == stSmr.ushKind)
					{
						strText = pstrList[iItem][k];
						// For list items the stored value is the offset plus the choice number;
						// for example, offset 1 gives 1, 2 and 3 for choices 0 to 2.
						gshValue[iItem][k] = (short)(stSmr.ushOffset + k);
					}
					else
					{
						gshValue[iItem][k] = pshValue[iItem][k];
						// InvariantCulture keeps '.' as the decimal mark in any locale. With
						// offset 0 and scale 10, 214 shows as "21.4", and "0.###" drops trailing
						// zeros.
						strText = ((double)(pshValue[iItem][k] + stSmr.ushOffset) / stSmr.ushScale).ToString("0.###", CultureInfo.InvariantCulture);
					}
					// With SCC[0] = 1 and SCC[2] = 3, choice 2 gives 0x4000 | 0x30 | 2 = 0x4032.
					items[k] = new ST_CIRCUIT_ITEM(new ST_ITEM_SMR(strText, (ushort)k),
						(ushort)(SETCHANGEWORD | (pushScc[iItem][2] << 4) | (k * pushScc[iItem][0])));
				}
				gstBase_Info[iItem] = new ST_BASE_INFO((ushort)(SETMONITORCMD | pushSmc[iItem]), items);
			}
		}

		/// <summary>
		/// 初期値(ITEMINIT)の選択肢番号
		/// </summary>
		public static int GetInitIndex(int iItem)
		{
			// IndexOf returns -1 when the initial value matches no choice, and Math.Max turns that
			// into choice 0. The unchecked cast lets values above 0x7FFF wrap to negative shorts
			// rather than throw, so they can match the signed tables.
			return Math.Max(0, Array.IndexOf(gshValue[iItem], unchecked((short)ITEMINIT[iItem])));
		}
	}
}
