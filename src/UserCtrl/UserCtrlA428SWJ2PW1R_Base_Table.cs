/*
 * Builds the static lookup tables for fourteen settings items. Each item has an ITEM_* index into
 * the ITEMINIT defaults, an SMC_* code, a one-entry ST_ITEM_SMR array and a four-word SCC command
 * array. An item's SMC code appears again as the first ST_ITEM_SMR argument and as the third SCC
 * word, so these tables have to be edited together.
 */
using Anywire.Framework.ModbusTCP;
using System.Windows.Forms;

namespace TelroZo.UserCtrl
{
	public static partial class UserCtrlA428SWJ2PW1R_Base_Table
	{
		/// <summary>
		/// There is no initializer here, so this stays null until an array is assigned, and
		/// indexing it before then throws NullReferenceException.
		/// </summary>
		public static ST_BASE_INFO[] gstBase_Info;
		public const int ITEM_PHASELINE = 0;
		public const int ITEM_VOLTAGEMEASURERANGE = 1;
		public const int ITEM_MAXVOLTAGE = 2;
		public const int ITEM_MINVOLTAGE = 3;
		public const int ITEM_RATEDVOLTAGE = 4;
		public const int ITEM_RATEDFREQUENCY = 5;
		public const int ITEM_CONTACT1 = 6;
		public const int ITEM_CONTACT1LATENCY = 7;
		public const int ITEM_CONTACT2 = 8;
		public const int ITEM_CONTACT2LATENCY = 9;
		public const int ITEM_PULSEOUT1 = 10;
		public const int ITEM_PULSEOUT2 = 11;
		public const int ITEM_MAXOUTVOLTAGE = 12;
		public const int ITEM_MINOUTVOLTAGE = 13;
		/// <summary>
		/// Holds one default per ITEM_* index, in the same order as the constants 0 to 13. Because
		/// these are ints, hex values above 0x7FFF stay positive (0xFF2C is 65324) and are not
		/// sign-extended.
		/// </summary>
		public readonly static int[] ITEMINIT = {
			0x0000, 0x0000, 0x00D6, 0xFF2C, 0x0064, 0x003C,
			0x0002, 0x008C, 0x0002, 0x008C, 0x0000, 0x0000,
			0x2321, 0xDCDF,
		};
		/// <summary>
		/// ANDing a command word with this keeps its low 12 bits. For example, (0x3000 | 22) &amp;
		/// 0x0FFF gives 22, which strips the 0x1000, 0x2000 or 0x3000 prefix.
		/// </summary>
		public const ushort COMMAND_MASK = 0x0FFF;
		private const ushort SETMONITORCMD = 0x3000;
		/// <summary>
		/// Each SMC_* code equals the first ST_ITEM_SMR argument and the third SCC word of the item
		/// with the same suffix, so changing one means changing all three.
		/// </summary>
		private const ushort SMC_PHASELINE = 1;
		private const ushort SMC_VOLTAGEMEASURERANGE = 2;
		private const ushort SMC_MAXVOLTAGE = 4;
		private const ushort SMC_MINVOLTAGE = 5;
		private const ushort SMC_RATEDVOLTAGE = 22;
		private const ushort SMC_RATEDFREQUENCY = 23;
		private const ushort SMC_CONTACT1 = 60;
		private const ushort SMC_CONTACT1LATENCY = 61;
		private const ushort SMC_CONTACT2 = 62;
		private const ushort SMC_CONTACT2LATENCY = 63;
		private const ushort SMC_PULSEOUT1 = 64;
		private const ushort SMC_PULSEOUT2 = 65;
		private const ushort SMC_MAXOUTVOLTAGE = 66;
		private const ushort SMC_MINOUTVOLTAGE = 67;

		private static readonly ST_ITEM_SMR[] SMR_PHASELINE = {
			new ST_ITEM_SMR(1, 0, 2, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_VOLTAGEMEASURERANGE = {
			new ST_ITEM_SMR(2, 0, 2, 500),
		};
		/// <summary>
		/// These two arrays run in parallel, with entry i of one matching entry i of the other, so
		/// both need the same length and order.
		/// </summary>
		public readonly static int[] VALUE_VOLTAGEMEASURERANGE_PERCENT = { 500, 400, 200 };
		public readonly static int[] SCALING_VOLTAGEMEASURERANGE = { 1, 10, 100 };
		private static readonly ST_ITEM_SMR[] SMR_MAXVOLTAGE = {
			new ST_ITEM_SMR(4, 0, 0, 10),
		};
		private static readonly ST_ITEM_SMR[] SMR_MINVOLTAGE = {
			new ST_ITEM_SMR(5, 0, 0, 10),
		};
		private static readonly ST_ITEM_SMR[] SMR_RATEDVOLTAGE = {
			new ST_ITEM_SMR(22, 0, 0, 10),
		};
		private static readonly ST_ITEM_SMR[] SMR_RATEDFREQUENCY = {
			new ST_ITEM_SMR(23, 0, 0, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_CONTACT1 = {
			new ST_ITEM_SMR(60, 0, 2, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_CONTACT1LATENCY = {
			new ST_ITEM_SMR(61, 0, 0, 1000),
		};
		private static readonly ST_ITEM_SMR[] SMR_CONTACT2 = {
			new ST_ITEM_SMR(62, 0, 2, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_CONTACT2LATENCY = {
			new ST_ITEM_SMR(63, 0, 0, 1000),
		};
		private static readonly ST_ITEM_SMR[] SMR_PULSEOUT1 = {
			new ST_ITEM_SMR(64, 0, 2, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_PULSEOUT2 = {
			new ST_ITEM_SMR(65, 0, 2, 1),
		};
		private static readonly ST_ITEM_SMR[] SMR_MAXOUTVOLTAGE = {
			new ST_ITEM_SMR(66, 0, 0, 10),
		};
		private static readonly ST_ITEM_SMR[] SMR_MINOUTVOLTAGE = {
			new ST_ITEM_SMR(67, 0, 0, 10),
		};

		/// <summary>
		/// Each value is 0x1000 with a small number ORed in. SETCHANGECMD0_1 and SETCHANGECMD1_1
		/// are both 0x1001, and both _3 fields are 0x1003, so the two cannot be told apart by
		/// value.
		/// </summary>
		private static readonly ushort SETCHANGECMD0_1 = 0x1000 | 1;
		private static readonly ushort SETCHANGECMD0_3 = 0x1000 | 3;
		private static readonly ushort SETCHANGECMD1_1 = 0x1000 | 1;
		private static readonly ushort SETCHANGECMD1_2 = 0x1000 | 2;
		private static readonly ushort SETCHANGECMD1_3 = 0x1000 | 3;
		/// <summary>
		/// Every SCC array follows the layout SC_1BIT, prefix, SMC code, SETCHANGECMD. Only the
		/// phase-line and measure-range arrays use the 0x2000 prefix; the rest use 0x3000, the same
		/// value as SETMONITORCMD.
		/// </summary>
		private static readonly ushort[] SCC_PHASELINE = {
			SC_1BIT, 0x2000, 1, SETCHANGECMD0_1,
		};
		private static readonly ushort[] SCC_VOLTAGEMEASURERANGE = {
			SC_1BIT, 0x2000, 2, SETCHANGECMD0_3,
		};
		private static readonly ushort[] SCC_MAXVOLTAGE = {
			SC_1BIT, 0x3000, 4, SETCHANGECMD1_2,
		};
		private static readonly ushort[] SCC_MINVOLTAGE = {
			SC_1BIT, 0x3000, 5, SETCHANGECMD1_2,
		};
		private static readonly ushort[] SCC_RATEDVOLTAGE = {
			SC_1BIT, 0x3000, 22, SETCHANGECMD1_2,
		};
		private static readonly ushort[] SCC_RATEDFREQUENCY = {
			SC_1BIT, 0x3000, 23, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_CONTACT1 = {
			SC_1BIT, 0x3000, 60, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_CONTACT1LATENCY = {
			SC_1BIT, 0x3000, 61, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_CONTACT2 = {
			SC_1BIT, 0x3000, 62, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_CONTACT2LATENCY = {
			SC_1BIT, 0x3000, 63, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_PULSEOUT1 = {
			SC_1BIT, 0x3000, 64, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_PULSEOUT2 = {
			SC_1BIT, 0x3000, 65, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_MAXOUTVOLTAGE = {
			SC_1BIT, 0x3000, 66, SETCHANGECMD1_3,
		};
		private static readonly ushort[] SCC_MINOUTVOLTAGE = {
			SC_1BIT, 0x3000, 67, SETCHANGECMD1_3,
		};
	}
}
