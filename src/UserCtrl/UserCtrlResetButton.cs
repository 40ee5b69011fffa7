using System;

namespace TelroZo.UserCtrl
{
	///
	/// UserCtrlA428SWJ_Base_ResetButton関連のEvent処理のためのデリゲートです。
	///
	public delegate void ClickResetButtonEventHandler ( object sender, EventArgs e);
}
