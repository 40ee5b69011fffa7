using System.Windows.Forms;

namespace TelroZo.UserCtrl
{
	///
	/// UserCtrlA428SWJ_Base_PhaseLine関連のEvent処理のためのデリゲートです。
	///
	public delegate void ChangePhaseLineEventHandler ( object sender ,UserCtrlA428SWJ2PW1R_Base_PhaseLineEventArgs e);
}
