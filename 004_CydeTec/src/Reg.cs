namespace CydeTec
{
    /// <summary>
    /// 注册验证
    /// </summary>
    public class Reg
    {
        /// <summary>
        /// 验证方式
        /// </summary>
        public enum emVerifyMode
        {
            Both
        }
    }
}
