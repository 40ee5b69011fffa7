/*
 * Holds shared string constants, including an XML file name, and the two message levels.
 */
namespace TelroZo
{
	public static class GlobalConst
	{
		public const string TITLE_MOJI_A428SWJ2PW1R = " (2022/09/13)";
		public const string APPINFOFILENAME = "appinfo.xml";
	}

	/// <summary>
	/// メッセージレベル (0:情報, それ以外:エラー)
	/// </summary>
	public enum enMsgLevel
	{
		MSG_INFO = 0,
		MSG_ERR = 1,
	}
}
