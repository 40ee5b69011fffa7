/*
 * Plain data holder with public, settable fields: one integer index and four separate
 * circuit-enabled flags.
 */
namespace TelroZo.UserCtrl {
    public class UserCtrlA428SWJ2PW1R_Base_PhaseLineEventArgs {

        public int iIndex;
        public bool isEnabledCircuit1;
        public bool isEnabledCircuit2;
        public bool isEnabledCircuit3;
        public bool isEnabledCircuit4;
    }
}
