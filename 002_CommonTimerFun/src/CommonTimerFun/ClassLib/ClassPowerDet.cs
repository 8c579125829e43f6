/*
 * Process-wide static state with no logic: per-channel current and voltage readings kept as text,
 * a current limit starting at 7, a voltage range, and a flag with a counter.
 */
namespace CommonTimerFun.ClassLib
{
    public static class ClassPowerDet
    {
        public static string mCurretCurCH1 = "";
        public static int mCurretLimCurCH1 = 7;
        public static string mCurretCurCH2 = "";
        public static string mCurretVotCH1 = "";

        public static string mCurretVotCH2 = "";

        public static double mCurretLimMinVot = 0;
        public static double mCurretLimMaxVot = 0;
        public  static bool bPowTransferFg = false;
        public static int mTranfer = 0;
    }
}
