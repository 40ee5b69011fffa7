namespace TelroZo
{
	public static class GlobalConst
	{
		public const string TITLE_MOJI_A428SWJ2PW1R = " (2022/09/13)";
		public const string APPINFOFILENAME = "appinfo.xml";
	}
}
