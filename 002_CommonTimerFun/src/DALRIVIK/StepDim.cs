/*
 * Edits the first StepNo stages of the step curve in a LevelDialog grid, each with a level and a
 * hold time, and redraws the step chart after each change. ReadLevels turns the stored hold texts
 * into numbers and trims the table to StepNo rows. WriteLevels stores the numbers back as text and
 * touches only the stages used for this StepNo. The six-row tables make StepNo work only from 1 to
 * 6.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    /// <summary>
    /// 步进调光曲线调节：StepNo 段亮度，除最后一段外各段的保持时间（时、分）
    /// </summary>
    public class StepDim : LevelDialog
    {
        private Chart chartTim;
        private int StepNo;

        /// <summary>
        /// Hold hours go up to 18, and minutes move in 15-minute steps up to 45.
        /// </summary>
        public StepDim(Chart chartTimer, Form frmmain, bool IsEn, int MinDim, int StepNo)
            : base("Step Dimming", new string[] { "Level(%)", "Hold(H)", "Hold(M)" },
                   StepNo, new int[] { 100, 18, 45 }, new int[] { 1, 1, 15 }, IsEn ? 0 : MinDim)
        {
            this.chartTim = chartTimer;
            this.StepNo = StepNo;
            this.Owner = frmmain;
        }

        protected override int[,] ReadLevels()
        {
            // Convert.ToInt16 throws FormatException on stored hold text that is not a number.
            int[,] v =
            {
                { GlobalClass.lightLevel1.Dim1, Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1), Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeM1) },
                { GlobalClass.lightLevel2.Dim2, Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2), Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeM2) },
                { GlobalClass.lightLevel3.Dim3, Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3), Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeM3) },
                { GlobalClass.lightLevel4.Dim4, Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4), Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeM4) },
                { GlobalClass.lightLevel5.Dim5, Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5), Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeM5) },
                { GlobalClass.lightLevel6.Dim6, 0, 0 }
            };
            // 最后一段只取亮度
            int[,] steps = new int[StepNo, 3];
            // Rows before the last copy all three columns, while the last row copies only its
            // level. With StepNo 3, for example, the hold of stage 3 is left out.
            for (int r = 0; r < StepNo - 1; r++)
            {
                for (int c = 0; c < 3; c++)
                {
                    steps[r, c] = v[r, c];
                }
            }
            steps[StepNo - 1, 0] = v[StepNo - 1, 0];
            return steps;
        }

        protected override void WriteLevels(int[,] v)
        {
            // Each guard writes one stage's hold and the next stage's level. With StepNo 3, last
            // is 2, so levels 1 to 3 and holds 1 and 2 are stored and stages 4 to 6 stay
            // untouched.
            int last = StepNo - 1;
            GlobalClass.lightLevel1.Dim1 = v[0, 0];
            if (last > 0) { GlobalClass.lightLevel1.HoldtimeH1 = v[0, 1].ToString(); GlobalClass.lightLevel1.HoldtimeM1 = v[0, 2].ToString(); GlobalClass.lightLevel2.Dim2 = v[1, 0]; }
            if (last > 1) { GlobalClass.lightLevel2.HoldtimeH2 = v[1, 1].ToString(); GlobalClass.lightLevel2.HoldtimeM2 = v[1, 2].ToString(); GlobalClass.lightLevel3.Dim3 = v[2, 0]; }
            if (last > 2) { GlobalClass.lightLevel3.HoldtimeH3 = v[2, 1].ToString(); GlobalClass.lightLevel3.HoldtimeM3 = v[2, 2].ToString(); GlobalClass.lightLevel4.Dim4 = v[3, 0]; }
            if (last > 3) { GlobalClass.lightLevel4.HoldtimeH4 = v[3, 1].ToString(); GlobalClass.lightLevel4.HoldtimeM4 = v[3, 2].ToString(); GlobalClass.lightLevel5.Dim5 = v[4, 0]; }
            if (last > 4) { GlobalClass.lightLevel5.HoldtimeH5 = v[4, 1].ToString(); GlobalClass.lightLevel5.HoldtimeM5 = v[4, 2].ToString(); GlobalClass.lightLevel6.Dim6 = v[5, 0]; }
        }

        protected override void Redraw()
        {
            ClassTradionalTime.ChartStepDim(chartTim, StepNo);
        }
    }
}
