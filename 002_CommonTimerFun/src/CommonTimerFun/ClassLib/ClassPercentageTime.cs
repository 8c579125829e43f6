/*
 * Draws a lighting "percentage timer" profile onto a WinForms chart from six stored light levels
 * and five hold/fade durations held in GlobalClass, and fills those levels with preset values.
 * InitPegTime turns the durations into cumulative x positions in the X*Hold/X*Fade fields, so it
 * must run before any curve is drawn; DarwChartPercentageTimer calls it first. In colour mode two
 * curves are plotted, cold in series 1 and warm in series 0, with RampPegCurve sampling each fade.
 * Otherwise AdaptPegCurve plots one curve in series 0 through SetDraw. Several steps write back
 * into GlobalClass: WarmDim values and, through SetPercentageDim, the Dim values.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CommonTimerFun.ClassLib
{
    public static class ClassPercentageTime
    {
        #region Properties
        public static double StartTime = 17;
        public static double EndTime = 31;
        /// <summary>
        /// Peg positions are kept in percent of the whole cycle (0–100) and are shared by every
        /// drawing method here. Each XnHold is where level n stops holding and its fade begins.
        /// Each XnFade is where that fade reaches level n+1. Only InitPegTime writes them.
        /// </summary>
        private static int X1Hold;
        private static int X1Fade;
        private static int X2Hold;
        private static int X2Fade;
        private static int X3Hold;
        private static int X3Fade;
        private static int X4Hold;
        private static int X4Fade;
        private static int X5Hold;
        private static int X5Fade;
        #endregion Properties
        #region Methods
        /// <summary>
        /// 绘制百分比定时曲线
        /// </summary>
        public static void DarwChartPercentageTimer(Chart chartTim)
        {
            // A failure while drawing does not propagate to the caller. For example, a chart with
            // fewer than five series, or a missing legend, makes the indexer throw. The full
            // exception text is shown in a message box instead.
            try
            {
                // All five series are cleared in both modes. Points from an earlier draw or from
                // the other colour mode therefore never remain.
                chartTim.Series[0].Points.Clear();
                chartTim.Series[1].Points.Clear();
                chartTim.Series[2].Points.Clear();
                chartTim.Series[3].Points.Clear();
                chartTim.Series[4].Points.Clear();
                // The peg positions are rebuilt from the current durations on every draw, so
                // edited hold or fade values take effect here.
                InitPegTime();
                // Colour mode draws a cold curve and a warm curve from the same time pegs. Each
                // level's output is split between the two channels.
                if (GlobalClass.ColorSgFg)
                {
                    GClassTime gclsss = new GClassTime();
                    chartTim.Legends[0].Enabled = true;
                    // Series 1 carries the cold curve and series 0 the warm curve, with translated
                    // names. Series 2–4 stay empty and are kept out of the legend.
                    chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                    chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");
                    chartTim.Series[0].IsVisibleInLegend = true;
                    chartTim.Series[1].IsVisibleInLegend = true;
                    chartTim.Series[2].IsVisibleInLegend = false;
                    chartTim.Series[3].IsVisibleInLegend = false;
                    chartTim.Series[4].IsVisibleInLegend = false;
                    #region Cold
                    // Each start value is the level's output as a 0–1 fraction: the cold share (in
                    // percent) times the dim level (in percent), divided by 10000. Example:
                    // ColdDim1 = 50 and Dim1 = 100 give 0.5.
                    double ColdDimTemp1 = GlobalClass.lightLevelPercentage1.ColdDim1 * GlobalClass.lightLevelPercentage1.Dim1 / 10000d;
                    double ColdDimTemp2 = GlobalClass.lightLevelPercentage2.ColdDim2 * GlobalClass.lightLevelPercentage2.Dim2 / 10000d;
                    double ColdDimTemp3 = GlobalClass.lightLevelPercentage3.ColdDim3 * GlobalClass.lightLevelPercentage3.Dim3 / 10000d;
                    double ColdDimTemp4 = GlobalClass.lightLevelPercentage4.ColdDim4 * GlobalClass.lightLevelPercentage4.Dim4 / 10000d;
                    double ColdDimTemp5 = GlobalClass.lightLevelPercentage5.ColdDim5 * GlobalClass.lightLevelPercentage5.Dim5 / 10000d;
                    double ColdDimTemp6 = GlobalClass.lightLevelPercentage6.ColdDim6 * GlobalClass.lightLevelPercentage6.Dim6 / 10000d;
                    // The temp value is passed by ref, so SetColdWramDim can replace it before it
                    // is plotted.
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.ColdDim1, ref ColdDimTemp1);
                    // The first point seeds the curve at level 1. The next point, at X1Hold,
                    // closes the flat hold segment of that level.
                    chartTim.Series[1].Points.AddY(ColdDimTemp1);
                    chartTim.Series[1].Points.AddXY(X1Hold / 100f, ColdDimTemp1);
                    // This fills the fade from X1Hold to X1Fade, ending at level 2. The following
                    // AddXY at X2Hold then draws level 2's hold as a flat line.
                    RampPegCurve(chartTim, 1, GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.ColdDim1, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2, X1Hold, X1Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2, ref ColdDimTemp2);
                    chartTim.Series[1].Points.AddXY(X2Hold / 100f, ColdDimTemp2);
                    RampPegCurve(chartTim, 1, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.ColdDim2, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3, X2Hold, X2Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3, ref ColdDimTemp3);
                    chartTim.Series[1].Points.AddXY(X3Hold / 100f, ColdDimTemp3);
                    RampPegCurve(chartTim, 1, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.ColdDim3, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4, X3Hold, X3Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4, ref ColdDimTemp4);
                    chartTim.Series[1].Points.AddXY(X4Hold / 100f, ColdDimTemp4);
                    RampPegCurve(chartTim, 1, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.ColdDim4, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5, X4Hold, X4Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5, ref ColdDimTemp5);
                    chartTim.Series[1].Points.AddXY(X5Hold / 100f, ColdDimTemp5);
                    RampPegCurve(chartTim, 1, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.ColdDim5, GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.ColdDim6, X5Hold, X5Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.ColdDim6, ref ColdDimTemp6);
                    // Level 6 has no hold or fade duration of its own, so it is held flat up to x
                    // = 1, the end of the cycle.
                    chartTim.Series[1].Points.AddXY(1, ColdDimTemp6);
                    #endregion
                    #region Warm
                    // The warm share is the complement of the cold share, and it is written back
                    // into GlobalClass on every colour-mode draw. Example: ColdDim3 = 60 gives
                    // WarmDim3 = 40. Any WarmDim set elsewhere is replaced, and the cold section
                    // must stay above this one.
                    GlobalClass.lightLevelPercentage1.WarmDim1 = 100 - GlobalClass.lightLevelPercentage1.ColdDim1;
                    GlobalClass.lightLevelPercentage2.WarmDim2 = 100 - GlobalClass.lightLevelPercentage2.ColdDim2;
                    GlobalClass.lightLevelPercentage3.WarmDim3 = 100 - GlobalClass.lightLevelPercentage3.ColdDim3;
                    GlobalClass.lightLevelPercentage4.WarmDim4 = 100 - GlobalClass.lightLevelPercentage4.ColdDim4;
                    GlobalClass.lightLevelPercentage5.WarmDim5 = 100 - GlobalClass.lightLevelPercentage5.ColdDim5;
                    GlobalClass.lightLevelPercentage6.WarmDim6 = 100 - GlobalClass.lightLevelPercentage6.ColdDim6;

                    // These use the same fraction scaling as the cold values. Example: WarmDim 40
                    // at Dim 90 gives 0.36.
                    double WramDimTemp1 = GlobalClass.lightLevelPercentage1.WarmDim1 * GlobalClass.lightLevelPercentage1.Dim1 / 10000d;
                    double WramDimTemp2 = GlobalClass.lightLevelPercentage2.WarmDim2 * GlobalClass.lightLevelPercentage2.Dim2 / 10000d;
                    double WramDimTemp3 = GlobalClass.lightLevelPercentage3.WarmDim3 * GlobalClass.lightLevelPercentage3.Dim3 / 10000d;
                    double WramDimTemp4 = GlobalClass.lightLevelPercentage4.WarmDim4 * GlobalClass.lightLevelPercentage4.Dim4 / 10000d;
                    double WramDimTemp5 = GlobalClass.lightLevelPercentage5.WarmDim5 * GlobalClass.lightLevelPercentage5.Dim5 / 10000d;
                    double WramDimTemp6 = GlobalClass.lightLevelPercentage6.WarmDim6 * GlobalClass.lightLevelPercentage6.Dim6 / 10000d;
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.WarmDim1, ref WramDimTemp1);
                    chartTim.Series[0].Points.AddY(WramDimTemp1);
                    chartTim.Series[0].Points.AddXY(X1Hold / 100f, WramDimTemp1);
                    RampPegCurve(chartTim, 0, GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage1.WarmDim1, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2, X1Hold, X1Fade);

                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2, ref WramDimTemp2);
                    chartTim.Series[0].Points.AddXY(X2Hold / 100f, WramDimTemp2);
                    RampPegCurve(chartTim, 0, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage2.WarmDim2, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3, X2Hold, X2Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3, ref WramDimTemp3);
                    chartTim.Series[0].Points.AddXY(X3Hold / 100f, WramDimTemp3);
                    RampPegCurve(chartTim, 0, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage3.WarmDim3, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4, X3Hold, X3Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4, ref WramDimTemp4);
                    chartTim.Series[0].Points.AddXY(X4Hold / 100f, WramDimTemp4);
                    RampPegCurve(chartTim, 0, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage4.WarmDim4, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5, X4Hold, X4Fade);
                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5, ref WramDimTemp5);
                    chartTim.Series[0].Points.AddXY(X5Hold / 100f, WramDimTemp5);
                    RampPegCurve(chartTim, 0, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage5.WarmDim5, GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.WarmDim6, X5Hold, X5Fade);

                    gclsss.SetColdWramDim(GlobalClass.lightLevelPercentage6.Dim6, GlobalClass.lightLevelPercentage6.WarmDim6, ref WramDimTemp6);
                    chartTim.Series[0].Points.AddXY(1, WramDimTemp6);
                    #endregion
                }
                else
                {
                    // Single-channel mode needs no legend; its one curve goes into series 0.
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
        /// Each peg adds its duration to the previous peg. Example: holds of 10 and fades of 5 give
        /// X1Hold = 10, X1Fade = 15, X2Hold = 25, and so on up to X5Fade = 75. Durations of 0 put
        /// several pegs on the same x. A total above 100 places pegs past the final point at x = 1.
        /// </summary>
        private static void InitPegTime()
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

        /// <summary>
        /// Dim levels are percent, plotted as fractions by dividing by 100. SetDraw adds two points
        /// per level pair: one where the hold ends and one where the fade ends.
        /// </summary>
        private static void AdaptPegCurve(Chart ChartCve)
        {
            // This must run before plotting. It can rewrite the global Dim values by ref, and the
            // points below read them afterwards.
            SetPercentageDim();

            ChartCve.Series[0].Points.AddY(GlobalClass.lightLevelPercentage1.Dim1 / 100f);
            ChartCve.Series[0].Points.AddXY(X1Hold / 100f, GlobalClass.lightLevelPercentage1.Dim1 / 100f);
            SetDraw(X1Hold, X1Fade, GlobalClass.lightLevelPercentage1.Dim1, GlobalClass.lightLevelPercentage2.Dim2, ChartCve, 0);
            SetDraw(X2Hold, X2Fade, GlobalClass.lightLevelPercentage2.Dim2, GlobalClass.lightLevelPercentage3.Dim3, ChartCve, 0);
            SetDraw(X3Hold, X3Fade, GlobalClass.lightLevelPercentage3.Dim3, GlobalClass.lightLevelPercentage4.Dim4, ChartCve, 0);
            SetDraw(X4Hold, X4Fade, GlobalClass.lightLevelPercentage4.Dim4, GlobalClass.lightLevelPercentage5.Dim5, ChartCve, 0);
            SetDraw(X5Hold, X5Fade, GlobalClass.lightLevelPercentage5.Dim5, GlobalClass.lightLevelPercentage6.Dim6, ChartCve, 0);
            ChartCve.Series[0].Points.AddXY(1, GlobalClass.lightLevelPercentage6.Dim6 / 100f);
        }

        /// <summary>
        /// First each Dim level is passed through SetEnDim. Then each adjacent pair whose fade
        /// duration is greater than zero goes through SetgradualDim. Both receive the global fields
        /// by ref, so the stored levels themselves may change, not only the plotted values.
        /// </summary>
        private static void SetPercentageDim()
        {
            bool bEnZero = false;
            // The zero-enable flag is set when the client string is exactly "ALL" or when
            // TimerEnZero is true.
            if ((GlobalClass.ISClient == "ALL") || GlobalClass.TimerEnZero)
            { bEnZero = true; }
            else
            { bEnZero = false; }
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage1.Dim1, false);
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage2.Dim2, false);
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage3.Dim3, false);
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage4.Dim4, false);
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage5.Dim5, false);
            ClassFuncation.SetEnDim(bEnZero, ref GlobalClass.lightLevelPercentage6.Dim6, false);
            // Pairs with a zero-length fade are skipped, since their change is an instant step
            // with no gradual segment.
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

        /// <summary>
        /// Adds the points for one fade segment to the given series, from StartTime1 (the hold end)
        /// to StopTime2 (the fade end). Both times are in percent; all plotted y values are 0–1
        /// fractions. Output is dim × channel share, so the curve is sampled rather than drawn as a
        /// single straight line. Special low or equal levels return early with step points only.
        /// Every path ends with a point at the fade end that matches the next level.
        /// </summary>
        private static void RampPegCurve(Chart chartTim, int index, double Dim1, double ColdDim1, double Dim2, double ColdDim2, double StartTime1, double StopTime2)
        {
            #region 计算计代码
            // This local hides the class-level StartTime field, so the ramp works only from its
            // arguments.
            double StartTime = StartTime1;
            double StopTime = StopTime2;
            // W1 and W2 are the outputs in percent units. Example: Dim 80 with a 50 share gives
            // 40, plotted as 0.4 after dividing by 100.
            double W1 = Dim1 * ColdDim1 / 100d;
            double W2 = Dim2 * ColdDim2 / 100d;
            double D1 = Dim1;
            double D2 = Dim2;
            double C1 = ColdDim1;
            double C2 = ColdDim2;
            Byte b = 0;

            #region TemporyDeal
            // Handles levels that are unchanged or all below 10. The fade end is then a single
            // point: 0 if the target is below 10, otherwise the target output.
            if ((Dim1 == Dim2 && ColdDim1 == ColdDim2) || (Dim1 < 10 && Dim2 < 10 && ColdDim1 < 10 && ColdDim2 < 10))
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); }
                else
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d); }
                return;
            }
            else if ((Dim1 == 10 && Dim2 < 10) || (ColdDim1 == 10 && ColdDim2 < 10))
            {
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W1 / 100d);
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0);
                return;
            }
            else if ((Dim2 == 10 && Dim1 < 10) || (ColdDim2 == 10 && ColdDim1 < 10))
            {
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0);
                if (ColdDim2 >= 10 || Dim2 >= 10)
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d); }
                return;
            }
            else if (ColdDim1 >= 90 && ColdDim1 <= 100 && ColdDim2 >= 90 && ColdDim2 <= 100 && Dim1 == Dim2)
            {
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W1 / 100d);
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d);
                return;
            }
            else if (StartTime1 == StopTime2)
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); }
                else
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d); }
                return;
            }
            #endregion

            // Rising from below 1% output to at least 1%. The curve starts at zero at the hold
            // end.
            if (W1 < 1 && W2 >= 1)
            {
                chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 0);
                // A target of exactly 1% stays at zero for the whole fade, then steps to 0.01 at
                // the end.
                if (W2 == 1)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0.01);
                    return;
                }
                else if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, W2 / 100d);
                    return;
                }
                else if (Dim1 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 10 * C1 / 10000d);
                }
                else if (ColdDim1 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 10 * Dim1 / 10000d);
                }

                // The flag records which end handling applies after sampling: 1 rising from off, 2
                // falling toward off, 3 at least 1% at both ends. With flag 0 the final else
                // handles the end.
                b = 1;
            }
            else
            {
                // Both ends below 1% output give a flat line at zero across the fade.
                if (W1 < 1 && W2 < 1)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0);
                    return;
                }
                else if (ColdDim1 > 1 && W2 < 1)
                {
                    b = 2;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 0);
                        return;
                    }
                    else if ((Dim1 == 10 && Dim2 == 0) || (ColdDim1 == 10 && ColdDim1 == 0))
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0);
                        return;
                    }
                    else if (ColdDim1 == 100 && ColdDim2 != 100)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 90 * Dim1 / 10000d);
                    }
                }
                else if (ColdDim1 > 1 && W2 >= 1)
                {
                    b = 3;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100d, W2 / 100d);
                        return;
                    }
                    else if (ColdDim1 == 100 && ColdDim2 < 90)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1 / 100d, 90 * Dim1 / 10000d);
                    }
                }
            }

            #region Temp
            // The ramp is sampled between clamped values: dim and share are raised to at least 10.
            // A share above 90 is capped at 90 when the two shares differ, and C2 is compared with
            // the already clamped C1. Example: C1 = 100 and C2 = 95 both become 90.
            if (D1 < 10)
            { D1 = 10; }
            if (D2 < 10)
            { D2 = 10; }
            if (C1 < 10)
            { C1 = 10; }
            else if (C1 > 90 && C2 != C1)
            { C1 = 90; }
            if (C2 < 10)
            { C2 = 10; }
            else if (C2 > 90 && C2 != C1)
            { C2 = 90; }
            #endregion
            // Dim and share each move linearly in time: value = k × time + b, with k = change ÷
            // duration. Example: D 100→80 over 10→15 gives k = −4 per percent, so Dim = 90 at time
            // 12.5.
            double kDim = (D2 - D1) / (StopTime - StartTime);
            double bDim = D1 - kDim * StartTime;
            double kCDim = (C2 - C1) / (StopTime - StartTime);
            double bCDim = C1 - kCDim * StartTime;
            double Dim;
            double CDim;
            // Samples every 0.1 percent of the cycle, including both ends. Example: times 10→15
            // give j = 50 and 51 samples. Each sample's output is Dim × CDim / 10000. A
            // zero-length fade never reaches here, because that case returns earlier and would
            // otherwise divide by zero.
            for (int j = (int)(StopTime - StartTime) * 10, i = 0; i <= j; i++)
            {
                Dim = kDim * (StartTime + i / 10d) + bDim;
                CDim = kCDim * (StartTime + i / 10d) + bCDim;
                double W1W2 = Dim * CDim / 10000d;
                double Time = StartTime + i / 10d;
                // Samples below 0.01 (1%) are left out, so the plotted curve does not trail along
                // near zero.
                if (W1W2 >= 0.01)
                {
                    chartTim.Series[index].Points.AddXY(Time / 100d, W1W2);
                }
            }
            #endregion
            // Falling toward off: the curve ends at the floor output, at 0.01 or at 10 × the
            // remaining factor, then drops to 0 when either target value is below 10. Example:
            // Dim2 = 5 and ColdDim2 = 60 give 0.06, then 0.
            if (b == 2)
            {
                if (Dim2 <= 10 && ColdDim2 <= 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0.01);
                    if (Dim2 < 10 || ColdDim2 < 10)
                    { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); }
                }
                else if (Dim2 <= 10 && ColdDim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 10 * ColdDim2 / 10000d);
                    if (Dim2 < 10)
                    { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); }
                }
                else if (ColdDim2 <= 10 && Dim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 10 * Dim2 / 10000d);
                    if (ColdDim2 < 10)
                    { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); }
                }
            }
            else if (b == 3)
            {
                if (Dim2 == 10 && ColdDim2 == 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0.01);
                    return;
                }
                else if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, 0); return;
                }
                else
                {
                    if (ColdDim2 == 100)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2 / 100d, Dim2 / 100d);
                        return;
                    }
                    chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d);
                    return;
                }
            }
            else
            {
                // The last sample used the share capped at 90. This point therefore lifts the
                // curve to the real target output, producing a short vertical step when the share
                // is 100.
                if (ColdDim2 == 100)
                { chartTim.Series[index].Points.AddXY(StopTime2 / 100d, Dim2 / 100d); return; }
                chartTim.Series[index].Points.AddXY(StopTime2 / 100d, W2 / 100d);
            }
        }

        /// <summary>
        /// Adds the hold-end and fade-end points for one level pair in single-channel mode. X
        /// values are in percent and Dim values in percent; both are divided by 100 for the chart.
        /// The fade-end point (X2, Dim2) is always added last. Which earlier points are added
        /// depends on whether either level is 0 or 1 and on GlobalClass.TimerMindim.
        /// </summary>
        public static void SetDraw(double X1, double X2, int Dim1, int Dim2, Chart chartTim, int Index)
        {
            // Equal levels, or levels that are never 0 or 1, get one plain point at the hold end.
            // The fade then runs as a straight line to the next level.
            if (Dim1 == Dim2 || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1))
            {
                chartTim.Series[Index].Points.AddXY(X1 / 100f, Dim1 / 100f);
            }
            else
                #region
                if (Dim1 < Dim2 && Dim1 < GlobalClass.TimerMindim)
                {
                    if (Dim2 > GlobalClass.TimerMindim)
                    {
                        chartTim.Series[Index].Points.AddXY(X1 / 100f, Dim1 / 100f);
                        chartTim.Series[Index].Points.AddXY(X1 / 100f, GlobalClass.TimerMindim / 100f);
                    }
                    else
                    { chartTim.Series[Index].Points.AddXY(X2 / 100f, Dim1 / 100f); }
                }
                else if (Dim1 > Dim2 && Dim2 < GlobalClass.TimerMindim)
                {
                    if (Dim1 > GlobalClass.TimerMindim)
                    {
                        chartTim.Series[Index].Points.AddXY(X1 / 100f, Dim1 / 100f);
                        chartTim.Series[Index].Points.AddXY(X2 / 100f, GlobalClass.TimerMindim / 100f);
                    }
                    else
                    { chartTim.Series[Index].Points.AddXY(X2 / 100f, Dim1 / 100f); }
                }
            #endregion
            chartTim.Series[Index].Points.AddXY(X2 / 100f, Dim2 / 100f);
        }

        /// <summary>
        /// Replaces every Dim level stored as 0 with the timer minimum, unless IsOpen is true.
        /// Levels that are not zero are left untouched.
        /// </summary>
        public static void SetPerDim(bool IsOpen)
        {
            if (GlobalClass.lightLevelPercentage1.Dim1 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage1.Dim1 = GlobalClass.TimerMindim; }
            if (GlobalClass.lightLevelPercentage2.Dim2 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage2.Dim2 = GlobalClass.TimerMindim; }
            if (GlobalClass.lightLevelPercentage3.Dim3 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage3.Dim3 = GlobalClass.TimerMindim; }
            if (GlobalClass.lightLevelPercentage4.Dim4 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage4.Dim4 = GlobalClass.TimerMindim; }
            if (GlobalClass.lightLevelPercentage5.Dim5 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage5.Dim5 = GlobalClass.TimerMindim; }
            if (GlobalClass.lightLevelPercentage6.Dim6 == 0 && !IsOpen) { GlobalClass.lightLevelPercentage6.Dim6 = GlobalClass.TimerMindim; }
        }

        /// <summary>
        /// Loads the preset profile: the first two stages have holds and fades, and stages 3–5 have
        /// zero durations. The pegs become X1Hold 35, X1Fade 39, X2Hold 55, then 58 for every later
        /// peg. Level 6 (90) is therefore held from 58% to the end.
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
            // Colour shares are only written in colour mode. Otherwise the stored ColdDim values
            // keep whatever they held before.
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
        /// Loads an evenly stepped profile: every stage holds for 10 and fades for 5, so the pegs
        /// run 10, 15, … up to X5Fade = 75. ColdDim values are not changed here.
        /// </summary>
        public static void SettingPercentageValue()
        {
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

        #endregion Methods
    }
}
