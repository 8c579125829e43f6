/*
 * Plain data holders: ItemSummy pairs a name and a boolean flag with a string-to-string
 * dictionary, and ItemFunction keeps two process-wide string lists.
 */
using System.Collections.Generic;

namespace CommonTimerFun.ClassLib
{
    //总结一下;
    public class ItemSummy
    {
        private string _itemSummyName;
        public string ItemSummyName
        {
            get { return _itemSummyName; }
            set { _itemSummyName = value; }
        }
        private bool _itemSuyBoolFg = false;
        public bool ItemSuyBoolFg
        {
            get { return _itemSuyBoolFg; }
            set { _itemSuyBoolFg = value; }
        }
        /// <summary>
        /// Each instance starts with its own empty dictionary, but the setter replaces the whole
        /// object, so a reference taken earlier no longer sees later updates.
        /// </summary>
        private Dictionary<string, string> _itemdicSuyFun = new Dictionary<string, string>();
        public Dictionary<string, string> ItemdicSuyFun
        {
            get { return _itemdicSuyFun; }
            set { _itemdicSuyFun = value; }
        }
    }
    //事件窗口，SupFunction except Name;
    public static class ItemFunction
    {
        static public List<string> ItemLstSupFun = new List<string>();
        static public List<string> ItemLstNoSupFun = new List<string>();
    }
}
