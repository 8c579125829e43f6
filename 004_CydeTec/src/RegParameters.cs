/*
 * Holds process-wide static registration settings: keys, a verification mode and a table of result
 * codes, all public and writable.
 */
namespace CydeTec
{
    public class RegParameters
    {
        /// <summary>
        /// 正常密钥
        /// </summary>
        public static string szKey = "REG_KEY_PLACEHOLDER";
        /// <summary>
        /// Defaults to Both; changing it affects every reader in the process.
        /// </summary>
        public static Reg.emVerifyMode regVerifyMode = Reg.emVerifyMode.Both;

        /// <summary>
        /// 注册验证级别
        /// </summary>
        public static string szRegLevel = null;
        /// <summary>
        /// Seven codes; the array is shared, so any caller can overwrite its elements.
        /// </summary>
        public static string[] regRlts = { "100F", "101F", "20LL", "20HL", "102F", "20WL", "103F" };
        public static string szTestKey = "TEST_KEY_PLACEHOLDER";
    }
}
