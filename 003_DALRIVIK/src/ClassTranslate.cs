using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    /// <summary>
    /// 页面下方文字的翻译
    /// </summary>
    public static class ClassTranslate
    {
        /// <summary>
        /// Section names the page a text belongs to; the texts themselves are kept with the
        /// program's other translations in TransCtr.
        /// </summary>
        public static string BottomTranslate(string Section, string Key)
        {
            return TransCtr.Translate(Key);
        }
    }
}
