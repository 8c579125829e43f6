/*
 * Base for pages that keep an ItemConditions given at construction and rebuild their content in an
 * override of setItemConditions. The base version does nothing.
 */
using System.Windows.Forms;
using CommonTimerFun.ClassLib;

namespace DALRIVIK.UserView
{
    /// <summary>
    /// 页面基类：持有型号条件，子类由 setItemConditions 显示其内容
    /// </summary>
    public class ViewBase : UserControl
    {
        protected ItemConditions itemConditions;

        public ViewBase()
        {
        }

        public ViewBase(ItemConditions itemCond)
        {
            itemConditions = itemCond;
        }

        /// <summary>
        /// 依条件设置页面
        /// </summary>
        public virtual void setItemConditions()
        {
        }
    }
}
