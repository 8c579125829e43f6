/*
 * Works on a dimming profile kept in the shared GlobalClass.lightLevelPercentage1..6 objects: six
 * brightness levels with a hold and a fade length between them, all in percent. SelfPercentage
 * packs the profile into two-hex-digit fields, and SetPercentage reads them back from a string
 * whose fields begin at offset 2. DarwChartPercentageTimer first turns the hold and fade lengths
 * into cumulative x positions through InitPegTime. It then draws either separate cold and warm
 * curves through RampPegCurve when GlobalClass.ColorSgFg is set, or a single curve through
 * AdaptPegCurve and SetDraw. The x axis runs from 0 to 1, where one percent of the cycle is 0.01,
 * and y is brightness as a fraction of full. Several methods write back into the shared globals,
 * so drawing can change what is later packed.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using System.Windows.Forms;
using CommonLanguage;//翻译

namespace CommonTimerFun
{
    /// <summary>
    /// All state is static, so every chart drawn through this class shares the same cumulative X
    /// positions.
    /// </summary>
    public static class ClassPercentageTime
    {

        #region 百分比定时

        /// <summary>
        /// These are cumulative x positions, in percent of the cycle: XnHold is where stage n's
        /// hold ends and XnFade is where its fade to the next stage ends. InitPegTime is the only
        /// method that fills them, and both drawing paths read them.
        /// </summary>
        private static int X1Hold = 0;
        private static int X1Fade = 0;
        private static int X2Hold = 0;
        private static int X2Fade = 0;
        private static int X3Hold = 0;
        private static int X3Fade = 0;
        private static int X4Hold = 0;
        private static int X4Fade = 0;
        private static int X5Hold = 0;
        private static int X5Fade = 0;
        /// <summary>
        /// Builds 36 hex characters: 17 two-digit fields in the order level, hold, fade for stages
        /// 1 to 5, then level and hold for stage 6, followed by a fixed "00". For example, Dim1 =
        /// 100, StopHoldPercent1 = 35 and StopFadPercent1 = 4 start the string with "642304".
        /// Digits come out lower case, and PadLeft only widens, so values must stay within 0..255
        /// to keep each field two characters wide.
        /// </summary>
        public static string SelfPercentage()
        {
            string StrPegCrv4 = "";
            StrPegCrv4 =
                Convert.ToString(GlobalClass.lightLevelPercentage1.Dim1, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage1.StopHoldPercent1, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage1.StopFadPercent1, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage2.Dim2, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage2.StopHoldPercent2, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage2.StopFadPercent2, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage3.Dim3, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage3.StopHoldPercent3, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage3.StopFadPercent3, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage4.Dim4, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage4.StopHoldPercent4, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage4.StopFadPercent4, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage5.Dim5, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage5.StopHoldPercent5, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage5.StopFadPercent5, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage6.Dim6, 16).PadLeft(2, '0') +
                Convert.ToString(GlobalClass.lightLevelPercentage6.StopHoldPercent6, 16).PadLeft(2, '0') +
                "00";
            return StrPegCrv4;
        }
        /// <summary>
        /// Parses the same field order as SelfPercentage, but starting at character 2, so the first
        /// two characters of itemValue are never read. The stage 1 level is at 2, the stage 3 level
        /// at 14 and the stage 6 level at 32, and StopHoldPercent6 is not read. The string needs at
        /// least 34 characters or Substring throws, and a non-hex pair makes Convert.ToInt16 throw.
        /// Fields assigned before such an exception keep their new values.
        /// </summary>
        public static void SetPercentage(ref string itemValue, string Coldstr)
        {
            GlobalClass.lightLevelPercentage1.Dim1 = Convert.ToInt16(itemValue.Substring(2, 2), 16);
            GlobalClass.lightLevelPercentage1.StopHoldPercent1 = Convert.ToInt16(itemValue.Substring(4, 2), 16);
            GlobalClass.lightLevelPercentage1.StopFadPercent1 = Convert.ToInt16(itemValue.Substring(6, 2), 16);

            GlobalClass.lightLevelPercentage2.Dim2 = Convert.ToInt16(itemValue.Substring(8, 2), 16);
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 = Convert.ToInt16(itemValue.Substring(10, 2), 16);
            GlobalClass.lightLevelPercentage2.StopFadPercent2 = Convert.ToInt16(itemValue.Substring(12, 2), 16);

            GlobalClass.lightLevelPercentage3.Dim3 = Convert.ToInt16(itemValue.Substring(14, 2), 16);
            // Drops the first 16 characters, so index 0 of the shortened string is original index
            // 16 (StopHoldPercent3), and the reads that follow use offsets relative to it.
            itemValue = itemValue.Substring(16);
            GlobalClass.lightLevelPercentage3.StopHoldPercent3 = Convert.ToInt16(itemValue.Substring(0, 2), 16);
            GlobalClass.lightLevelPercentage3.StopFadPercent3 = Convert.ToInt16(itemValue.Substring(2, 2), 16);

            GlobalClass.lightLevelPercentage4.Dim4 = Convert.ToInt16(itemValue.Substring(4, 2), 16);
            GlobalClass.lightLevelPercentage4.StopHoldPercent4 = Convert.ToInt16(itemValue.Substring(6, 2), 16);
            GlobalClass.lightLevelPercentage4.StopFadPercent4 = Convert.ToInt16(itemValue.Substring(8, 2), 16);



            GlobalClass.lightLevelPercentage5.Dim5 = Convert.ToInt16(itemValue.Substring(10, 2), 16);
            GlobalClass.lightLevelPercentage5.StopHoldPercent5 = Convert.ToInt16(itemValue.Substring(12, 2), 16);
            GlobalClass.lightLevelPercentage5.StopFadPercent5 = Convert.ToInt16(itemValue.Substring(14, 2), 16);
            // This second cut of 16 makes index 0 the original index 32, the stage 6 level.
            // Because itemValue is passed by ref, the caller is left holding the string from that
            // point on, with Dim6 still in its first two characters.
            itemValue = itemValue.Substring(16);
            GlobalClass.lightLevelPercentage6.Dim6 = Convert.ToInt16(itemValue.Substring(0, 2), 16);
        }


        /// <summary>
        /// Redraws the whole profile into chartTim, which needs at least five series and a first
        /// legend. All five series are emptied, although only series 0 and 1 receive points here.
        /// Any exception, such as a missing series, is caught and shown in a message box, and
        /// points added before it remain on the chart.
        /// </summary>
        public static void DarwChartPercentageTimer(Chart chartTim)
        {
            try
            {
                chartTim.Series[0].Points.Clear();
                chartTim.Series[1].Points.Clear();
                chartTim.Series[2].Points.Clear();
                chartTim.Series[3].Points.Clear();
                chartTim.Series[4].Points.Clear();
                // Must run before any point is added, because every hold and fade x position below
                // comes from the fields it fills.
                InitPegTime();
                // With ColorSgFg set, each stage's level is split into a cold share ColdDim and a
                // warm share of 100 - ColdDim, and the two are drawn as separate curves. Otherwise
                // a single curve of the plain level goes on series 0.
                if (GlobalClass.ColorSgFg)
                {
                    GClassTime gclasstime = new GClassTime();
                    chartTim.Legends[0].Enabled = true;
                    // Series 1 carries the cold curve and series 0 the warm one; their legend
                    // names pass through TransCtr.Translate.
                    chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                    chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");

                    chartTim.Series[0].IsVisibleInLegend = true;
                    chartTim.Series[1].IsVisibleInLegend = true;
                    chartTim.Series[2].IsVisibleInLegend = false;
                    chartTim.Series[3].IsVisibleInLegend = false;
                    chartTim.Series[4].IsVisibleInLegend = false;

                    double Dim1 = 0;
                    double Dim2 = 0;
                    double Dim3 = 0;
                    double Dim4 = 0;
                    double Dim5 = 0;
                    double Dim6 = 0;
                    #region 冷光

                    // The plotted cold height is the share times the level over 10000, as a
                    // fraction. For example, ColdDim1 = 50 and Dim1 = 100 give 0.5.
                    Dim1 = GlobalClass.lightLevelPercentage1.ColdDim1 * GlobalClass.lightLevelPercentage1.Dim1 / 10000d;
                    Dim2 = GlobalClass.lightLevelPercentage2.ColdDim2 * GlobalClass.lightLevelPercentage2.Dim2 / 10000d;
                    Dim3 = GlobalClass.lightLevelPercentage3.ColdDim3 * GlobalClass.lightLevelPercentage3.Dim3 / 10000d;
                    Dim4 = GlobalClass.lightLevelPercentage4.ColdDim4 * GlobalClass.lightLevelPercentage4.Dim4 / 10000d;
                    Dim5 = GlobalClass.lightLevelPercentage5.ColdDim5 * GlobalClass.lightLevelPercentage5.Dim5 / 10000d;
                    Dim6 = GlobalClass.lightLevelPercentage6.ColdDim6 * GlobalClass.lightLevelPercentage6.Dim6 / 10000d;
                    // SetColdWramDim receives the level and the share and may rewrite Dim1 through
                    // ref before it is plotted.
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.ColdDim1, ref Dim1);
                    // AddY gives the first point no explicit X value. The same height is then
                    // repeated at X1Hold / 100, so stage 1's hold is drawn as a flat run.
                    chartTim.Series[1].Points.AddY(Dim1);
                    chartTim.Series[1].Points.AddXY(X1Hold / 100f, Dim1);
                    // Adds the fade from stage 1 to stage 2 between X1Hold and X1Fade. The raw
                    // level and share are passed rather than the computed Dim heights, so
                    // RampPegCurve works out its own heights.
                    RampPegCurve(chartTim, 1,
                            GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.ColdDim1,
                            GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2,
                            X1Hold, X1Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2, ref Dim2);
                    chartTim.Series[1].Points.AddXY(X2Hold / 100f, Dim2);
                    RampPegCurve(chartTim, 1,
                            GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2,
                            GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3,
                            X2Hold, X2Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3, ref Dim3);
                    chartTim.Series[1].Points.AddXY(X3Hold / 100f, Dim3);
                    RampPegCurve(chartTim, 1,
                            GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3,
                            GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4,
                            X3Hold, X3Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4, ref Dim4);
                    chartTim.Series[1].Points.AddXY(X4Hold / 100f, Dim4);
                    RampPegCurve(chartTim, 1,
                        GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4,
                        GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5,
                        X4Hold, X4Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5, ref Dim5);

                    chartTim.Series[1].Points.AddXY(X5Hold / 100f, Dim5);
                    RampPegCurve(chartTim, 1,
                        GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5,
                        GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.ColdDim6,
                        X5Hold, X5Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.ColdDim6, ref Dim6);

                    // Stage 6 has no hold or fade of its own; its height runs from X5Fade to the
                    // right edge at x = 1.
                    chartTim.Series[1].Points.AddXY(1, Dim6);
                    #endregion

                    // Warm shares are stored into the shared globals as the complement of the cold
                    // share, so drawing also changes WarmDim1..6 for any later reader. For
                    // example, ColdDim1 = 50 gives WarmDim1 = 50.
                    GlobalClass.lightLevelPercentage1.WarmDim1 = 100 - GlobalClass.lightLevelPercentage1.ColdDim1;
                    GlobalClass.lightLevelPercentage2.WarmDim2 = 100 - GlobalClass.lightLevelPercentage2.ColdDim2;
                    GlobalClass.lightLevelPercentage3.WarmDim3 = 100 - GlobalClass.lightLevelPercentage3.ColdDim3;
                    GlobalClass.lightLevelPercentage4.WarmDim4 = 100 - GlobalClass.lightLevelPercentage4.ColdDim4;
                    GlobalClass.lightLevelPercentage5.WarmDim5 = 100 - GlobalClass.lightLevelPercentage5.ColdDim5;
                    GlobalClass.lightLevelPercentage6.WarmDim6 = 100 - GlobalClass.lightLevelPercentage6.ColdDim6;

                    #region 暖光

                    // Same computation as the cold block, but with the warm share; the result goes
                    // on series 0.
                    Dim1 = GlobalClass.lightLevelPercentage1.WarmDim1 * GlobalClass.lightLevelPercentage1.Dim1 / 10000d;
                    Dim2 = GlobalClass.lightLevelPercentage2.WarmDim2 * GlobalClass.lightLevelPercentage2.Dim2 / 10000d;
                    Dim3 = GlobalClass.lightLevelPercentage3.WarmDim3 * GlobalClass.lightLevelPercentage3.Dim3 / 10000d;
                    Dim4 = GlobalClass.lightLevelPercentage4.WarmDim4 * GlobalClass.lightLevelPercentage4.Dim4 / 10000d;
                    Dim5 = GlobalClass.lightLevelPercentage5.WarmDim5 * GlobalClass.lightLevelPercentage5.Dim5 / 10000d;
                    Dim6 = GlobalClass.lightLevelPercentage6.WarmDim6 * GlobalClass.lightLevelPercentage6.Dim6 / 10000d;

                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.WarmDim1, ref Dim1);
                    chartTim.Series[0].Points.AddY(Dim1);
                    chartTim.Series[0].Points.AddXY(X1Hold / 100f, Dim1);
                    RampPegCurve(chartTim, 0,
                            GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.WarmDim1,
                            GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2,
                            X1Hold, X1Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2, ref Dim2);
                    chartTim.Series[0].Points.AddXY(X2Hold / 100f, Dim2);
                    RampPegCurve(chartTim, 0,
                            GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2,
                            GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3,
                            X2Hold, X2Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3, ref Dim3);
                    chartTim.Series[0].Points.AddXY(X3Hold / 100f, Dim3);
                    RampPegCurve(chartTim, 0,
                            GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3,
                            GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4,
                            X3Hold, X3Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4, ref Dim4);
                    chartTim.Series[0].Points.AddXY(X4Hold / 100f, Dim4);
                    RampPegCurve(chartTim, 0,
                        GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4,
                        GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5,
                        X4Hold, X4Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5, ref Dim5);

                    chartTim.Series[0].Points.AddXY(X5Hold / 100f, Dim5);
                    RampPegCurve(chartTim, 0,
                        GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5,
                        GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.WarmDim6,
                        X5Hold, X5Fade);
                    gclasstime.SetColdWramDim(GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.WarmDim6, ref Dim6);

                    chartTim.Series[0].Points.AddXY(1, Dim6);

                    #endregion
                }
                else
                {
                    // Single-channel mode hides the legend and draws only on series 0.
                    chartTim.Legends[0].Enabled = false;
                    AdaptPegCurve(chartTim);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Turns the per-stage hold and fade lengths into running totals. With the default profile
        /// (holds 35 and 16, fades 4 and 3, later stages 0) this gives X1Hold 35, X1Fade 39, X2Hold
        /// 55, X2Fade 58, and 58 for every field from X3Hold to X5Fade. These are plotted at 0.35,
        /// 0.39, 0.55 and 0.58. The last point is always drawn at x = 1, so totals above 100 put
        /// stage points to the right of it.
        /// </summary>
        static void InitPegTime()
        {
            X1Hold = GlobalClass.lightLevelPercentage1.StopHoldPercent1;
            X1Fade = X1Hold + GlobalClass.lightLevelPercentage1.StopFadPercent1;
            X2Hold = X1Fade + GlobalClass.lightLevelPercentage2.StopHoldPercent2;
            X2Fade = X2Hold + GlobalClass.lightLevelPercentage2.StopFadPercent2;
            X3Hold = X2Fade + GlobalClass.lightLevelPercentage3.StopHoldPercent3;
            X3Fade = X3Hold + GlobalClass.lightLevelPercentage3.StopFadPercent3;
            X4Hold = X3Fade + GlobalClass.lightLevelPercentage4.StopHoldPercent4;
            X4Fade = X4Hold + GlobalClass.lightLevelPercentage4.StopFadPercent4;
            X5Hold = X4Fade + GlobalClass.lightLevelPercentage5.StopHoldPercent5;
            X5Fade = X5Hold + GlobalClass.lightLevelPercentage5.StopFadPercent5;
        }

        #region 适配

        /// <summary>
        /// Draws the single-channel curve. SetPercentageDim first adjusts the levels in the
        /// globals, then each stage adds a flat hold up to XnHold, and SetDraw adds the fade up to
        /// XnFade. Heights are Dim / 100f, so a level of 80 plots at 0.8.
        /// </summary>
        static void AdaptPegCurve(Chart ChartCve)
        {
            // This can rewrite Dim1..Dim6 in the globals, so the chart and any later
            // SelfPercentage call both see the adjusted levels.
            SetPercentageDim();
            // The start point has no explicit X value; the next point repeats its height at the
            // end of stage 1's hold.
            ChartCve.Series[0].Points.AddY(GlobalClass.lightLevelPercentage1.Dim1 / 100f);
            ChartCve.Series[0].Points.AddXY(X1Hold / 100f, GlobalClass.lightLevelPercentage1.Dim1 / 100f);
            // Each call starts its fade at the hold end just drawn and finishes at the next
            // stage's level.
            SetDraw(X1Hold, X1Fade, GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage2.Dim2, ChartCve, 0);
            SetDraw(X2Hold, X2Fade, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage3.Dim3, ChartCve, 0);
            SetDraw(X3Hold, X3Fade, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage4.Dim4, ChartCve, 0);
            SetDraw(X4Hold, X4Fade, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage5.Dim5, ChartCve, 0);
            SetDraw(X5Hold, X5Fade, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage6.Dim6, ChartCve, 0);
            ChartCve.Series[0].Points.AddXY(1, GlobalClass.lightLevelPercentage6.Dim6 / 100f);
        }

        /// <summary>
        /// Passes each level through ClassFuncation.SetEnDim with one shared flag. Then, for every
        /// stage whose fade length is above zero, it hands the pair of neighbouring levels to
        /// SetgradualDim. Both calls take the levels by ref, so the global values may change.
        /// </summary>
        static void SetPercentageDim()
        {
            //5I时间显示固定为0
            bool enzero = false;
            // The flag is true when ISClient is exactly "ALL" (a case-sensitive string comparison)
            // or when TimerEnZero is set.
            if (GlobalClass.ISClient == "ALL" || GlobalClass.TimerEnZero)
            {
                enzero = true;
            }
            else
            {
                enzero = false;
            }
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage1.Dim1, false);
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage2.Dim2, false);
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage3.Dim3, false);
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage4.Dim4, false);
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage5.Dim5, false);
            ClassFuncation.SetEnDim(enzero, ref GlobalClass.lightLevelPercentage6.Dim6, false);
            // Pairs are handled in stage order, so a level changed as the end of one fade is what
            // the next pair starts from. Stages with a zero fade skip the call.
            if (GlobalClass.lightLevelPercentage1.StopFadPercent1 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage1.Dim1, ref GlobalClass.lightLevelPercentage2.Dim2);
            }

            if (GlobalClass.lightLevelPercentage2.StopFadPercent2 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage2.Dim2, ref GlobalClass.lightLevelPercentage3.Dim3);
            }

            if (GlobalClass.lightLevelPercentage3.StopFadPercent3 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage3.Dim3, ref GlobalClass.lightLevelPercentage4.Dim4);
            }

            if (GlobalClass.lightLevelPercentage4.StopFadPercent4 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage4.Dim4, ref GlobalClass.lightLevelPercentage5.Dim5);
            }

            if (GlobalClass.lightLevelPercentage5.StopFadPercent5 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage5.Dim5, ref GlobalClass.lightLevelPercentage6.Dim6);
            }
        }



        #endregion

        #region 渐变




        /// <summary>
        /// Adds one channel's fade from StartTime1 to StopTime2 (in percent of the cycle) on series
        /// index. Levels and shares are percents, and the plotted height is level times share over
        /// 10000. Special cases near the 10 floor, or with no change, add only step points and
        /// return. The general case samples a straight line for the level and one for the share
        /// every 0.1 time unit and multiplies them, so the curve bends. A tail then closes the
        /// segment at StopTime2.
        /// </summary>
        private static void RampPegCurve(Chart chartTim, int index,
                            double Dim1, double ColdDim1, double Dim2, double ColdDim2,
                            double StartTime1, double StopTime2)
        {
            double xStartX1 = StartTime1;
            double StopX2 = StopTime2;
            // Start and end heights in percent; they are divided by 100 again when plotted. For
            // example, Dim1 = 100 and ColdDim1 = 50 give 50, drawn at 0.5.
            double yStartY1 = Dim1 * ColdDim1 / 100;
            double yStopY2 = Dim2 * ColdDim2 / 100;

            double yStart1 = Dim1;
            double yStop2 = Dim2;
            double kStart1 = ColdDim1;
            double kStop2 = ColdDim2;

            double Y = 0;
            double K = 0;
            double X = 0;

            double y = 0;
            double K1 = 0;
            double k1k2;
            // flag records which shape was found below: 1 for rising from under 1 percent, 2 for
            // ending under 1 percent, 3 for ending at or above 1 percent. It chooses how the end
            // point is closed after sampling. A start share of exactly 1 can match none of these
            // and leaves flag at 0.
            int flag = 0;
            // When nothing changes, or every value is under 10, only the end point is added. It is
            // at 0 if either end value is under 10.
            if ((Dim1 == Dim2 && ColdDim1 == ColdDim2) || (Dim1 < 10 && Dim2 < 10 && ColdDim1 < 10 && ColdDim2 < 10))
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                }
                return;
            }
            else if ((Dim1 == 10 && Dim2 < 10) || (ColdDim1 == 10 && ColdDim2 < 10)) //开始为最低,结束为0 
            {
                // A start at exactly 10 with an end under 10 is drawn flat to StopTime2 and then
                // as a vertical drop to 0.
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStartY1 / 100);
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                return;
            }
            else if ((Dim2 == 10 && Dim1 < 10) || (ColdDim2 == 10 && ColdDim1 < 10)) //开始为0,结束为最低 
            {
                // A start under 10 with an end at exactly 10 becomes a vertical rise at StopTime2
                // from 0 to the end height.
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                if (ColdDim2 >= 10 || Dim2 >= 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                }
                return;
            }
            else if (ColdDim1 >= 90 && ColdDim1 <= 100 && ColdDim2 >= 90 && ColdDim2 <= 100 && Dim1 == Dim2)
            {
                // When both shares are within 90..100 and the level is the same, a step at
                // StopTime2 jumps between the two heights, so the share change is not ramped.
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStartY1 / 100);
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                return;
            }

            // A zero-length fade (two stages back to back) collapses to a single end point. This
            // check also keeps the slope divisions below from dividing by zero.
            if (StartTime1 == StopTime2)
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                }
                return;
            }
            // Rising from under 1 percent starts at 0 on StartTime1.
            if (yStartY1 < 1 && yStopY2 >= 1)
            {
                chartTim.Series[index].Points.AddXY(StartTime1 / 100, 0);
                // An end height of exactly 1 percent is drawn as a flat zero run followed by a
                // step up to 0.01 at StopTime2.
                if (yStopY2 == 1)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, .01);
                    return;
                }

                else if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100, yStopY2 / 100);
                    return;
                }
                else
                {
                    // When one start value is under 10, a step at StartTime1 rises to the height
                    // that value would give at the 10 floor. For example, Dim1 = 5 and ColdDim1 =
                    // 50 give 10 * 50 / 10000 = 0.05.
                    if (Dim1 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100, 0);
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100, 10 * ColdDim1 / 10000);
                    }
                    else if (ColdDim1 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100, 0);
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100, 10 * Dim1 / 10000);
                    }
                }
                flag = 1;
            }
            else if (kStart1 < 1 && yStopY2 < 1)
            {
                // A start share under 1 with an end under 1 percent stays flat at zero across the
                // whole fade.
                chartTim.Series[index].Points.AddXY(StartTime1 / 100, 0);
                chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                return;
            }
            else if (kStart1 > 1 && yStopY2 < 1)
            {
                // Fading to under 1 percent from a share above 1.
                flag = 2;
                if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100, 0);
                    return;
                }
                if ((Dim1 == 10 && Dim2 == 0) || (ColdDim1 == 10 && ColdDim1 == 0))
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                    return;
                }
                // A full start share that the clamp below will lower to 90 first gets a point at
                // that capped height. For example, Dim1 = 80 gives 90 * 80 / 10000 = 0.72.
                if (kStart1 == 100 && kStop2 != 100)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100, 90 * Dim1 / 10000);
                }
            }
            else if (kStart1 > 1 && yStopY2 >= 1)
            {
                if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100, yStopY2 / 100);
                    return;
                }
                flag = 3;
                // Adds the same capped start point, but only when the end share is below 90.
                if (kStart1 == 100 && kStop2 < 90)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100, 90 * Dim1 / 10000);
                }

            }
            // Before sampling, levels are raised to at least 10 and shares are held between 10 and
            // 90. A share above 90 is kept only when both ends are equal, so an equal high share
            // is not flattened.
            if (yStart1 < 10)
            {
                yStart1 = 10;
            }
            if (yStop2 < 10)
            {
                yStop2 = 10;
            }
            if (kStart1 < 10)
            {
                kStart1 = 10;
            }
            else if (kStart1 > 90)
            {
                if (kStop2 != kStart1)
                {
                    kStart1 = 90;
                }
            }
            if (kStop2 < 10)
            {
                kStop2 = 10;
            }
            else if (kStop2 > 90)
            {
                // This compares against kStart1 after its own clamp. For example, shares 100 and
                // 95 both become 90, while shares 95 and 95 both stay 95.
                if (kStop2 != kStart1)
                {
                    kStop2 = 90;
                }
            }



            // Builds two straight lines over time: K and Y give the level, and k1k2 and X give the
            // share. For the default cold fade from stage 1 to 2 (levels 100 to 50, shares 50 to
            // 10, times 35 to 39), K = -12.5, Y = 537.5, k1k2 = -10 and X = 400.
            K = (yStop2 - yStart1) / (StopX2 - xStartX1);
            Y = yStart1 - K * xStartX1;
            k1k2 = (kStop2 - kStart1) / (StopX2 - xStartX1);
            X = kStart1 - k1k2 * xStartX1;
            // The cast binds before the multiplication, so the whole-number span is sampled in
            // steps of 0.1. A span of 4 gives i = 0..40, which is 41 samples.
            int LoopInt = (int)(StopX2 - xStartX1) * 10;
            for (int i = 0; i <= LoopInt; i++)
            {
                y = K * (xStartX1 + i / 10.0) + Y;

                K1 = k1k2 * (xStartX1 + i / 10.0) + X;
                // The height as a fraction. In the example above, i = 0 gives 100 * 50 / 10000 =
                // 0.5 and i = 40 gives 50 * 10 / 10000 = 0.05. Samples below 0.01 are not added.
                double ydim = y * K1 / 10000;
                double StarDim = xStartX1 + i / 10.0;
                if (ydim >= .01)
                {
                    chartTim.Series[index].Points.AddXY(StarDim / 100, ydim);
                }
            }
            // Closes a fade that ends under 1 percent. The end is first pinned at 0.01, or at the
            // height the other value gives at the 10 floor, and then dropped to 0 when a value is
            // under 10.
            if (flag == 2)//该曲线小于10度,直接变为0
            {
                if (Dim2 <= 10 && ColdDim2 <= 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, .01);
                    if (Dim2 < 10 || ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                    }

                }
                else if (Dim2 <= 10 && ColdDim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 10 * ColdDim2 / 10000);
                    if (Dim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                    }
                }
                else if (ColdDim2 <= 10 && Dim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 10 * Dim2 / 10000);
                    if (ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2 / 100, 0);
                    }
                }
            }
            else if (flag == 3)//该曲线小于10度,直接变为0
            {
                // Closes a fade that ends at or above 1 percent. It adds 0.01 when both ends are
                // exactly 10, 0 when either is under 10, and otherwise the end height; the default
                // example ends at (0.39, 0.05).
                if (Dim2 == 10 && ColdDim2 == 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, .01);
                }
                else if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, 00);
                }
                else if (ColdDim2 == 100)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, Dim2 / 100);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                }
            }
            else
            {
                // For flag 0 or 1 the end point is the end height. With a full share, Dim2 / 100
                // gives the same value as yStopY2 / 100.
                if (ColdDim2 == 100)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, Dim2 / 100);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100, yStopY2 / 100);
                }

            }

        }
        #endregion
        /// <param name="X1">开始时间</param>
        /// <param name="X2">结束时间</param>
        /// <param name="Dim1">开始亮度</param>
        /// <param name="Dim2">结束亮度</param>
        public static void SetDraw(double X1, double X2, int Dim1, int Dim2, Chart chartTim, int Index)
        {
            // Adds a fade from level Dim1 at X1 to Dim2 at X2 (in percent units, plotted / 100) on
            // series Index; the caller has already drawn the hold up to X1. Equal levels, or two
            // different levels that are neither 0 nor 1, give a straight line. Otherwise the path
            // bends around GlobalClass.TimerMindim.
            if ((Dim1 == Dim2) || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1))
            {

                chartTim.Series[Index].Points.AddXY((float)X1 / 100f, (Dim1) / 100f);
            }
            else if ((Dim1 < Dim2) && Dim1 <= GlobalClass.TimerMindim)
            {
                // Rising from at or below the minimum to above it draws a vertical step at X1 up
                // to the minimum, then a line to Dim2. For example, Dim1 = 0, Dim2 = 50 and a
                // minimum m between 0 and 50 give (X1, 0), (X1, m), (X2, 0.5).
                if (Dim2 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[Index].Points.AddXY((float)X1 / 100f, (Dim1) / 100f);
                    chartTim.Series[Index].Points.AddXY((float)X1 / 100f, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    // When both levels are at or below the minimum, the line stays flat at Dim1
                    // until X2, and the final point steps to Dim2.
                    chartTim.Series[Index].Points.AddXY((float)X2 / 100f, (Dim1) / 100f);
                }
            }
            else if ((Dim1 > Dim2) && Dim2 <= GlobalClass.TimerMindim)
            {
                // Falling from above the minimum to at or below it draws a line from Dim1 down to
                // the minimum at X2, and the final point then drops straight to Dim2.
                if (Dim1 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[Index].Points.AddXY((float)X1 / 100f, (Dim1) / 100f);
                    chartTim.Series[Index].Points.AddXY((float)X2 / 100f, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    chartTim.Series[Index].Points.AddXY((float)X2 / 100f, (Dim1) / 100f);
                }
            }
            // Every path ends here. If no branch above matched, this is the only point added for
            // the fade.
            chartTim.Series[Index].Points.AddXY((float)X2 / 100f, (Dim2) / 100f);
        }
        /// <summary>
        /// 存储界面值
        /// </summary>
        public static void SetPerDim(bool IsOpen)
        {
            // Replaces each zero level with GlobalClass.TimerMindim unless IsOpen is true. Nonzero
            // levels are never changed, and with IsOpen true nothing is changed.
            if (GlobalClass.lightLevelPercentage1.Dim1 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage1.Dim1 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelPercentage2.Dim2 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage2.Dim2 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelPercentage3.Dim3 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage3.Dim3 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelPercentage4.Dim4 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage4.Dim4 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelPercentage5.Dim5 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage5.Dim5 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelPercentage6.Dim6 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelPercentage6.Dim6 = GlobalClass.TimerMindim;
            }
        }

        /// <summary>
        /// Loads the default profile into the globals. Stage 1 holds to 35 and fades over 4, stage
        /// 2 holds 16 and fades over 3, and stages 3 to 5 have zero lengths. After InitPegTime,
        /// every point from stage 3 on therefore sits at x = 0.58. StopHoldPercent6 is not set
        /// here.
        /// </summary>
        public static void SettingPercentagefaultValue()
        {
            GlobalClass.lightLevelPercentage1.Dim1 = 100;
            GlobalClass.lightLevelPercentage1.StopHoldPercent1 = 35;
            GlobalClass.lightLevelPercentage1.StopFadPercent1 = 4;
            GlobalClass.lightLevelPercentage2.Dim2 = 50;
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 = 16;
            GlobalClass.lightLevelPercentage2.StopFadPercent2 = 3;
            GlobalClass.lightLevelPercentage3.Dim3 = 90;
            GlobalClass.lightLevelPercentage3.StopHoldPercent3 = 0;
            GlobalClass.lightLevelPercentage3.StopFadPercent3 = 0;
            GlobalClass.lightLevelPercentage4.Dim4 = 90;
            GlobalClass.lightLevelPercentage4.StopHoldPercent4 = 0;
            GlobalClass.lightLevelPercentage4.StopFadPercent4 = 0;
            GlobalClass.lightLevelPercentage5.Dim5 = 90;
            GlobalClass.lightLevelPercentage5.StopHoldPercent5 = 0;
            GlobalClass.lightLevelPercentage5.StopFadPercent5 = 0;
            GlobalClass.lightLevelPercentage6.Dim6 = 90;
            // Cold shares are set only in two-channel mode; otherwise the existing ColdDim values
            // are kept.
            if (GlobalClass.ColorSgFg)
            {
                GlobalClass.lightLevelPercentage1.ColdDim1 = 50;
                GlobalClass.lightLevelPercentage2.ColdDim2 = 10;
                GlobalClass.lightLevelPercentage3.ColdDim3 = 60;
                GlobalClass.lightLevelPercentage4.ColdDim4 = 60;
                GlobalClass.lightLevelPercentage5.ColdDim5 = 60;
                GlobalClass.lightLevelPercentage6.ColdDim6 = 60;

            }
        }
        /// <summary>
        /// 点击最大化重新赋值
        /// </summary>
        public static void SettingPercentageValue()
        {
            // An even profile: a hold of 10 and a fade of 5 per stage give x positions 10/15,
            // 25/30, 40/45, 55/60 and 70/75, with stage 6 running from 0.75 to 1. Cold shares and
            // StopHoldPercent6 are not touched.
            GlobalClass.lightLevelPercentage1.Dim1 = 100;
            GlobalClass.lightLevelPercentage1.StopHoldPercent1 = 10;
            GlobalClass.lightLevelPercentage1.StopFadPercent1 = 5;

            GlobalClass.lightLevelPercentage2.Dim2 = 80;
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 = 10;
            GlobalClass.lightLevelPercentage2.StopFadPercent2 = 5;

            GlobalClass.lightLevelPercentage3.Dim3 = 60;
            GlobalClass.lightLevelPercentage3.StopHoldPercent3 = 10;
            GlobalClass.lightLevelPercentage3.StopFadPercent3 = 5;

            GlobalClass.lightLevelPercentage4.Dim4 = 40;
            GlobalClass.lightLevelPercentage4.StopHoldPercent4 = 10;
            GlobalClass.lightLevelPercentage4.StopFadPercent4 = 5;

            GlobalClass.lightLevelPercentage5.Dim5 = 20;
            GlobalClass.lightLevelPercentage5.StopHoldPercent5 = 10;
            GlobalClass.lightLevelPercentage5.StopFadPercent5 = 5;

            GlobalClass.lightLevelPercentage6.Dim6 = 50;
        }
        #endregion
        /// <summary>
        /// 起始时间
        /// </summary>
        public static double StartTime = 17;
        /// <summary>
        /// 结束时间
        /// </summary>
        public static double EndTime = 31;
    }
}
