/*
 * Edits the six stages of the midnight curve in a LevelDialog grid and redraws the chart after
 * each change. ReadLevels copies the GlobalClass midnight objects into a six-by-five table,
 * WriteLevels copies the table back, and Redraw passes the chart and the night's start and end to
 * ClassCommonUnit.DarwMidNightTime. LevelDialog matches columns only by index, so the column order
 * must stay the same in the constructor, ReadLevels and WriteLevels. That order is level, hold-end
 * hour, hold-end minute, fade-end hour, fade-end minute.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    /// <summary>
    /// 模拟月光曲线调节：六段亮度，前五段的保持结束与渐变结束时刻（时、分）
    /// </summary>
    public class AdaptMidNight : LevelDialog
    {
        private Chart chartTim;
        private double StartTime;
        private double EndTime;

        /// <summary>
        /// The base gets six rows, maxima 100/23/59/23/59 and steps 1/1/10/1/10. When IsEn is true
        /// the level floor is 0, so a stage can be off; otherwise the floor is MinDim.
        /// </summary>
        public AdaptMidNight(Chart chartTimer, double StartTime, double EndTime, Form frmmain, bool IsEn, int MinDim)
            : base("Self-adapt Midnight", new string[] { "Level(%)", "Hold End(H)", "Hold End(M)", "Fade End(H)", "Fade End(M)" },
                   6, new int[] { 100, 23, 59, 23, 59 }, new int[] { 1, 1, 10, 1, 10 }, IsEn ? 0 : MinDim)
        {
            this.chartTim = chartTimer;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.Owner = frmmain;
        }

        protected override int[,] ReadLevels()
        {
            // Row six has zeros in its time columns because LevelDialog creates only a level box
            // for the last row, so those zeros are never shown.
            return new int[,]
            {
                { GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.StopHoldtimeH1, GlobalClass.lightLevelMidNight1.StopHoldtimeM1, GlobalClass.lightLevelMidNight1.StopFadtimeH1, GlobalClass.lightLevelMidNight1.StopFadtimeM1 },
                { GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.StopHoldtimeH2, GlobalClass.lightLevelMidNight2.StopHoldtimeM2, GlobalClass.lightLevelMidNight2.StopFadtimeH2, GlobalClass.lightLevelMidNight2.StopFadtimeM2 },
                { GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.StopHoldtimeH3, GlobalClass.lightLevelMidNight3.StopHoldtimeM3, GlobalClass.lightLevelMidNight3.StopFadtimeH3, GlobalClass.lightLevelMidNight3.StopFadtimeM3 },
                { GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.StopHoldtimeH4, GlobalClass.lightLevelMidNight4.StopHoldtimeM4, GlobalClass.lightLevelMidNight4.StopFadtimeH4, GlobalClass.lightLevelMidNight4.StopFadtimeM4 },
                { GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.StopHoldtimeH5, GlobalClass.lightLevelMidNight5.StopHoldtimeM5, GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5 },
                { GlobalClass.lightLevelMidNight6.Dim6, 0, 0, 0, 0 }
            };
        }

        protected override void WriteLevels(int[,] v)
        {
            GlobalClass.lightLevelMidNight1.Dim1 = v[0, 0]; GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = v[0, 1]; GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = v[0, 2]; GlobalClass.lightLevelMidNight1.StopFadtimeH1 = v[0, 3]; GlobalClass.lightLevelMidNight1.StopFadtimeM1 = v[0, 4];
            GlobalClass.lightLevelMidNight2.Dim2 = v[1, 0]; GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = v[1, 1]; GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = v[1, 2]; GlobalClass.lightLevelMidNight2.StopFadtimeH2 = v[1, 3]; GlobalClass.lightLevelMidNight2.StopFadtimeM2 = v[1, 4];
            GlobalClass.lightLevelMidNight3.Dim3 = v[2, 0]; GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = v[2, 1]; GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = v[2, 2]; GlobalClass.lightLevelMidNight3.StopFadtimeH3 = v[2, 3]; GlobalClass.lightLevelMidNight3.StopFadtimeM3 = v[2, 4];
            GlobalClass.lightLevelMidNight4.Dim4 = v[3, 0]; GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = v[3, 1]; GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = v[3, 2]; GlobalClass.lightLevelMidNight4.StopFadtimeH4 = v[3, 3]; GlobalClass.lightLevelMidNight4.StopFadtimeM4 = v[3, 4];
            GlobalClass.lightLevelMidNight5.Dim5 = v[4, 0]; GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = v[4, 1]; GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = v[4, 2]; GlobalClass.lightLevelMidNight5.StopFadtimeH5 = v[4, 3]; GlobalClass.lightLevelMidNight5.StopFadtimeM5 = v[4, 4];
            // Only the level of stage six is written; the time columns of row six are ignored.
            GlobalClass.lightLevelMidNight6.Dim6 = v[5, 0];
        }

        protected override void Redraw()
        {
            // Runs right after WriteLevels, so the chart is drawn from the values just stored.
            ClassCommonUnit.DarwMidNightTime(chartTim, StartTime, EndTime);
        }
    }
}
