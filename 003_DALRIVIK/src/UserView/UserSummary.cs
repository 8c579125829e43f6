/*
 * Fills the output-voltage summary page from the shared summary list: setItemConditions scans
 * GlobalClass.lstClsSuyInfo for the entry named with the translated "Modify Output Voltage",
 * copies its flag and name onto the page, then SetSummaryVot fills the three value labels from
 * that entry's dictionary.
 */
using System.Collections.Generic;
using System.Windows.Forms;


using CommonTimerFun.ClassLib;

using CommonTimerFun;

namespace DALRIVIK.UserView
{
    /// <summary>
    /// 输出电压摘要页面，用户部分
    /// </summary>
    public partial class UserSummary : ViewBase
    {
        public UserSummary(ItemConditions itemCond)
            : base(itemCond)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置摘要页面的信息
        /// </summary>
        public override void setItemConditions()
        {
            int iCountSummy = GlobalClass.lstClsSuyInfo.Count;
            for (int iNumSum = 0; iNumSum < iCountSummy; iNumSum++)
            {
                ItemSummy suy = GlobalClass.lstClsSuyInfo[iNumSum];
                // Every matching entry is applied in list order, so if several match, the last one
                // decides what the page shows.
                if (suy.ItemSummyName == TransCtr.Translate("Modify Output Voltage"))
                {
                    //核对修改框
                    checkVotWR.Checked = suy.ItemSuyBoolFg;
                    labelMax.Text = suy.ItemSummyName;
                    //输出电压
                    SetSummaryVot(suy.ItemdicSuyFun);
                }
            }
        }
        /// <summary>
        /// 电压摘要页面
        /// </summary>
        /// <param name="dicSummy"></param>
        private void SetSummaryVot(Dictionary<string, string> dicSummy)
        {
            labelMaxVol.Text = ClassTranslate.BottomTranslate("VotOutputTranslate", "Set Voltage");
            // The translated caption set just above is the dictionary key, so that caption must be
            // set first, and the indexer throws KeyNotFoundException if the dictionary lacks that
            // exact text.
            labelSumMaxVot.Text = dicSummy[labelMaxVol.Text];
            labelOperVol.Text = ClassTranslate.BottomTranslate("VotOutputTranslate", "Max Current");
            labelTextOperatVot.Text = dicSummy[labelOperVol.Text];
            labelCurrent.Text = ClassTranslate.BottomTranslate("VotOutputTranslate", "Driver Max Current");
            labelTextMaxCur.Text = dicSummy[labelCurrent.Text];
        }
    }
}
