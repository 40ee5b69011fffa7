namespace TelroZo.comms
{
    public static class SLABCP2112_Hid
    {
        public static void Connect() { }
        public static void Dispose() { }
        public static bool CheckError() { return false; }
        public static bool IsAlive() { return false; }
        public static string ErrorMessage() { return ""; }
        public static void CancelTransfer() { }
        public static void Write(byte bHigh, byte bLow, string strDisp) { }
        public static void Get(ref byte[] pbBuf, string strDisp) { }
    }
}
