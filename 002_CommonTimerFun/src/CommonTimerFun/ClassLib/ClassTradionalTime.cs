/*
 * Plots a six-level dimming schedule onto a WinForms chart and loads preset schedules into the
 * shared GlobalClass light-level records. ChartStepDim is the entry point. When
 * GlobalClass.ColorSgFg is set, it draws one series from each level's ColdDim share and another
 * from the complementary warm share, joining levels with RampCurve, which samples each fade once
 * per minute. Otherwise it hands off to TimerTradCurve, which draws a single brightness line. X is
 * time in hours, built by adding each level's hold hours, hold minutes and fade minutes onto the
 * end of the previous fade. Y is brightness as a fraction, so a percentage is divided by 100 and a
 * product of two percentages by 10000. The preset methods fill GlobalClass fields, the drawing
 * methods read them, and the single-line path rewrites the Dim values before plotting.
 */
using System;
using System.Windows.Forms;
using CommonTimerFun;
using System.Windows.Forms.DataVisualization.Charting;

namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// Stateless helper class: every value it uses comes from parameters or from GlobalClass, so
    /// the order of calls matters only through the global fields they change.
    /// </summary>
    public static class ClassTradionalTime
    {
        /// <summary>
        /// Redraws the whole chart from the current GlobalClass levels. The chart must already hold
        /// at least five series and one legend. StepNo is used only by the single-line branch; the
        /// two-colour branch always draws all six levels.
        /// </summary>
        public static void ChartStepDim(Chart chartTim, int StepNo) 
        {
            // All five series are emptied first so that a redraw never appends to an earlier
            // curve.
            chartTim.Series[0].Points.Clear();
            chartTim.Series[1].Points.Clear();
            chartTim.Series[2].Points.Clear();
            chartTim.Series[3].Points.Clear();
            chartTim.Series[4].Points.Clear();
            // Two-colour mode: series 1 is built first from the cold shares, then series 0 from
            // the warm shares, reusing the hold and fade times computed for series 1.
            if(GlobalClass.ColorSgFg)
            {
                // A fresh GClassTime is created per redraw only so that its SetColdWramDim can
                // adjust each level value through a ref parameter.
                GClassTime classTim = new GClassTime();

                // Only the two curve series appear in the legend; series 2 to 4 stay hidden but
                // were still cleared above.
                chartTim.Legends[0].Enabled = true;
                chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");

                chartTim.Series[0].IsVisibleInLegend = true;
                chartTim.Series[1].IsVisibleInLegend = true;
                chartTim.Series[2].IsVisibleInLegend = false;
                chartTim.Series[3].IsVisibleInLegend = false;
                chartTim.Series[4].IsVisibleInLegend = false;

                // Each starting value is the brightness percent times the colour share percent,
                // scaled to a fraction. For example, Dim1 100 and ColdDim1 50 give 100 * 50 /
                // 10000 = 0.5, before SetColdWramDim may change it.
                double dDim1 = GlobalClass.lightLevel1.ColdDim1 * GlobalClass.lightLevel1.Dim1 / 10000d;
                double dDim2 = GlobalClass.lightLevel2.ColdDim2 * GlobalClass.lightLevel2.Dim2 / 10000d;
                double dDim3 = GlobalClass.lightLevel3.ColdDim3 * GlobalClass.lightLevel3.Dim3 / 10000d;
                double dDim4 = GlobalClass.lightLevel4.ColdDim4 * GlobalClass.lightLevel4.Dim4 / 10000d;
                double dDim5 = GlobalClass.lightLevel5.ColdDim5 * GlobalClass.lightLevel5.Dim5 / 10000d;
                double dDim6 = GlobalClass.lightLevel6.ColdDim6 * GlobalClass.lightLevel6.Dim6 / 10000d;

                // The adjusted value is plotted twice: once as a point given only a Y value, then
                // at the end of the first hold, so the first segment is a flat line.
                classTim.SetColdWramDim(GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.ColdDim1, ref dDim1);
                chartTim.Series[1].Points.AddY(dDim1);
                // Hours are converted as a whole number with Convert.ToInt16 and minutes as a
                // fraction of an hour. With the default preset, "7" hours and "0" minutes give
                // 7.0.
                double dStepTime1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) + 
                                        Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeM1)/60d; 
                chartTim.Series[1].Points.AddXY(dStepTime1, dDim1);

                // The fade runs from the end of the hold to the end of the fade. For example, "45"
                // fade minutes after 7.0 gives 7.75.
                double dStopTime1 = dStepTime1 + Convert.ToDouble(GlobalClass.lightLevel1.FadtimeM1) / 60d;
                // RampCurve gets raw percentages rather than the adjusted fraction, because it
                // computes its own products and clamps them.
                RampCurve(chartTim, 1, GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.ColdDim1, 
                    GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2, dStepTime1, dStopTime1); 
     
                // The next hold starts where the previous fade stopped, so errors in earlier times
                // shift every later point.
                double dStepTime2 = dStopTime1 + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + 
                                            Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeM2) / 60d;
                classTim.SetColdWramDim(GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2, ref dDim2);
                chartTim.Series[1].Points.AddXY(dStepTime2, dDim2);
                double dStopTime2 = dStepTime2 + Convert.ToDouble(GlobalClass.lightLevel2.FadtimeM2) / 60d;
                RampCurve(chartTim, 1, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2,
                    GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, dStepTime2, dStopTime2); 
                
                double dStepTime3 = dStopTime2 + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + 
                                            Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeM3)/60d;
                classTim.SetColdWramDim(GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, ref dDim3);
                chartTim.Series[1].Points.AddXY(dStepTime3, dDim3);
                double dStopTime3 = dStepTime3 + Convert.ToDouble(GlobalClass.lightLevel3.FadtimeM3) / 60d;
                RampCurve(chartTim, 1, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, GlobalClass.lightLevel4.Dim4,
                    GlobalClass.lightLevel4.ColdDim4, dStepTime3, dStopTime3);
     
                
                double dStepTime4 = dStopTime3 + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) +
                                            Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeM4) / 60d;
                classTim.SetColdWramDim(GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.ColdDim4, ref dDim4);
                chartTim.Series[1].Points.AddXY(dStepTime4, dDim4);
                double dStopTime4 = dStepTime4 + Convert.ToDouble(GlobalClass.lightLevel4.FadtimeM4) / 60d;
                RampCurve(chartTim, 1, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.ColdDim4, GlobalClass.lightLevel5.Dim5, 
                    GlobalClass.lightLevel5.ColdDim5, dStepTime4, dStopTime4);
     
                
                double dStepTime5 = dStopTime4 + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + 
                                            Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeM5)/60d;
                classTim.SetColdWramDim(GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.ColdDim5, ref dDim5);
                chartTim.Series[1].Points.AddXY(dStepTime5, dDim5);
                double dStopTime5 = dStepTime5 + Convert.ToDouble(GlobalClass.lightLevel5.FadtimeM5) / 60d;
                RampCurve(chartTim, 1, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.ColdDim5, GlobalClass.lightLevel6.Dim6,
                    GlobalClass.lightLevel6.ColdDim6, dStepTime5, dStopTime5);
                
                classTim.SetColdWramDim(GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.ColdDim6, ref dDim6);
                // The sixth level has no hold or fade times of its own; it is plotted at a fixed X
                // of 19.
                chartTim.Series[1].Points.AddXY(19d, dDim6);

                // The warm share is written back into GlobalClass as the complement of the cold
                // share, so any WarmDim value set earlier is overwritten on every two-colour
                // redraw. For example, ColdDim2 10 gives WarmDim2 90.
                GlobalClass.lightLevel1.WarmDim1 = 100 - GlobalClass.lightLevel1.ColdDim1;
                GlobalClass.lightLevel2.WarmDim2 = 100 - GlobalClass.lightLevel2.ColdDim2;
                GlobalClass.lightLevel3.WarmDim3 = 100 - GlobalClass.lightLevel3.ColdDim3;
                GlobalClass.lightLevel4.WarmDim4 = 100 - GlobalClass.lightLevel4.ColdDim4;
                GlobalClass.lightLevel5.WarmDim5 = 100 - GlobalClass.lightLevel5.ColdDim5;
                GlobalClass.lightLevel6.WarmDim6 = 100 - GlobalClass.lightLevel6.ColdDim6;

                // The warm values are computed the same way as the cold ones, only with WarmDim in
                // place of ColdDim.
                dDim1 = GlobalClass.lightLevel1.WarmDim1 * GlobalClass.lightLevel1.Dim1 / 10000d;
                dDim2 = GlobalClass.lightLevel2.WarmDim2 * GlobalClass.lightLevel2.Dim2 / 10000d;
                dDim3 = GlobalClass.lightLevel3.WarmDim3 * GlobalClass.lightLevel3.Dim3 / 10000d;
                dDim4 = GlobalClass.lightLevel4.WarmDim4 * GlobalClass.lightLevel4.Dim4 / 10000d;
                dDim5 = GlobalClass.lightLevel5.WarmDim5 * GlobalClass.lightLevel5.Dim5 / 10000d;
                dDim6 = GlobalClass.lightLevel6.WarmDim6 * GlobalClass.lightLevel6.Dim6 / 10000d;

                // The warm series reuses dStepTime and dStopTime from the cold pass, so both
                // curves change level at exactly the same times.
                classTim.SetColdWramDim(GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.WarmDim1, ref dDim1);
                chartTim.Series[0].Points.AddY(dDim1);
                chartTim.Series[0].Points.AddXY(dStepTime1, dDim1); 

                RampCurve(chartTim, 0, GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.WarmDim1, GlobalClass.lightLevel2.Dim2,
                         GlobalClass.lightLevel2.WarmDim2, dStepTime1, dStopTime1); 

                classTim.SetColdWramDim(GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.WarmDim2, ref dDim2);
                chartTim.Series[0].Points.AddXY(dStepTime2, dDim2);

                RampCurve(chartTim, 0, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.WarmDim2, GlobalClass.lightLevel3.Dim3,
                         GlobalClass.lightLevel3.WarmDim3, dStepTime2, dStopTime2); 

                classTim.SetColdWramDim(GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.WarmDim3, ref dDim3);
                chartTim.Series[0].Points.AddXY(dStepTime3, dDim3);
                RampCurve(chartTim, 0, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.WarmDim3, GlobalClass.lightLevel4.Dim4,
                         GlobalClass.lightLevel4.WarmDim4, dStepTime3, dStopTime3); 

                classTim.SetColdWramDim(GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.WarmDim4, ref dDim4);
                chartTim.Series[0].Points.AddXY(dStepTime4, dDim4);
                RampCurve(chartTim, 0, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.WarmDim4, GlobalClass.lightLevel5.Dim5,
                         GlobalClass.lightLevel5.WarmDim5, dStepTime4, dStopTime4); 

                classTim.SetColdWramDim(GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.WarmDim5, ref dDim5);
                chartTim.Series[0].Points.AddXY(dStepTime5, dDim5);
                RampCurve(chartTim, 0, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.WarmDim5, GlobalClass.lightLevel6.Dim6,
                         GlobalClass.lightLevel6.WarmDim6, dStepTime5, dStopTime5); 

                classTim.SetColdWramDim(GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.WarmDim6, ref dDim6);
                chartTim.Series[0].Points.AddXY(19d, dDim6);
            }
            else
            {
                // Single-line mode hides the legend and delegates all drawing, including its own
                // clearing of series 0 to 2.
                chartTim.Legends[0].Enabled = false;
                TimerTradCurve(chartTim, StepNo);
            }
        }

        /// <summary>
        /// Appends one fade segment to series index, from level 1 to level 2 between StartTime1 and
        /// StopTime2, which are in hours. Dim and ColdDim values are percentages. The hold point
        /// before the segment is already plotted by the caller. This method adds only the fade and
        /// its end point, returning early for the special cases and otherwise sampling one point
        /// per minute.
        /// </summary>
        static private void RampCurve(Chart chartTim,int index,double Dim1, double ColdDim1, double Dim2, double ColdDim2, double StartTime1, double StopTime2)
        {
            // The times are converted to minutes for the per-minute sampling loop; the points
            // themselves are still plotted in hours.
            double StartTime = StartTime1 * 60d;
            double StopTime = StopTime2 * 60d;

            // dim1 and dim2 are the products of brightness and share, divided by 100, so they lie
            // on a 0 to 100 scale. They are divided by 100 again when plotted.
            double dim1 = Dim1 * ColdDim1 / 100;
            double dim2 = Dim2 * ColdDim2 / 100;
            double tmpDim1 = Dim1;
            double tmpDim2 = Dim2;
            double tmpColdDim1 = ColdDim1;
            double tmpColdDim2 = ColdDim2;
            byte tmpAssiNo = 0;

            // If nothing changes, or all four values are below 10, no ramp is drawn: only the end
            // value is plotted, forced to 0 if either value of level 2 is below 10.
            if ((Dim1 == Dim2 && ColdDim1 == ColdDim2) || (Dim1 < 10 && Dim2 < 10 && ColdDim1 < 10 && ColdDim2 < 10))
            {
                if ((Dim2 < 10 || ColdDim2 < 10))
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, dim2 / 100);
                }
                return;
            }

            // When a value sits exactly at 10 and drops below 10 in level 2, the curve holds until
            // the end of the fade and then falls vertically to 0.
            if (  (Dim1 == 10 && Dim2 < 10)   //EX: 3:00/10-10--3:00/10-10--
                ||(ColdDim1 == 10 && ColdDim2 < 10)
               ) 
            {
                chartTim.Series[index].Points.AddXY(StopTime2, dim1 / 100);
                chartTim.Series[index].Points.AddXY(StopTime2, 0);
                return;
            }

            // The reverse case: the curve stays at 0 until the end of the fade, then jumps up to
            // the level-2 value.
            if ((Dim2 == 10 && Dim1 < 10)    //EX: 3:00/10-10--3:00/10-10--
                || (ColdDim2 == 10 && ColdDim1 < 10)
              ) 
            {
                chartTim.Series[index].Points.AddXY(StopTime2, 0);
                if (ColdDim2 >= 10 || Dim2 >= 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, dim2 / 100);
                }
                return;
            }

            // With both shares between 90 and 100 and equal brightness, the share change is drawn
            // as a vertical step at the end of the fade instead of a ramp.
            if (ColdDim1 >= 90 && ColdDim1 <= 100 && ColdDim2 >= 90 && ColdDim2 <= 100 && Dim1 == Dim2) 
            { 
                chartTim.Series[index].Points.AddXY(StopTime2, dim1 / 100);
                chartTim.Series[index].Points.AddXY(StopTime2, dim2 / 100);
                return;
            }

            // A zero-length fade is drawn as a single end point. Returning here also keeps the
            // slope divisions below from dividing by zero.
            if (StartTime1 == StopTime2)
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, dim2/100);
                }
                return;
            }

            // This case starts from a product below 1 (near off) while level 2 has some colour
            // share; the curve starts at 0. tmpAssiNo 1 makes it fall through to the ramp and the
            // default end point.
            if (dim1<1 && ColdDim2 > 1)
            {
                chartTim.Series[index].Points.AddXY(StartTime1, 0);
                // A level-2 product of exactly 1 is drawn as a flat zero line with a small 0.01
                // step at the end.
                if (dim2 == 1)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                    return;
                }
                else if(StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1, dim2/100);
                    return;
                }
                else if (Dim1<10)
                {
                    // The curve jumps at the start to the value the ramp would give with
                    // brightness clamped to 10. For example, ColdDim1 50 gives 10 * 50 / 10000 =
                    // 0.05.
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1, (10 * ColdDim1 / 10000));
                }
                else if (ColdDim1 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1, (10 * Dim1 / 10000));
                }
                // Marks the rising-from-off case so that the common end-point code at the bottom
                // is used.
                tmpAssiNo = 1;
            }
            
            else
            {
                // When both products are below 1, the whole fade is drawn as a zero line.
                if (dim1 < 1 && dim2 < 1)
                {
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    return;
                }
                else if (ColdDim1 > 1 && dim2 < 1)
                {
                    // tmpAssiNo 2 marks a fade down toward off; the special end points added after
                    // the sampling loop depend on it.
                    tmpAssiNo = 2;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1, 0);
                        return;
                    }
                    else if(Dim1 == 10 && Dim2 == 0 || ColdDim1 == 10 && ColdDim1 == 0)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                        return;
                    }
                    else if (ColdDim1 == 100 && ColdDim2 != 100)
                    {
                        // A full 100 share on level 1 is drawn as an immediate step down to the 90
                        // share the ramp will start from. For example, Dim1 80 gives 80 * 90 /
                        // 10000 = 0.72.
                        chartTim.Series[index].Points.AddXY(StartTime1, Dim1 * 90 / 10000);
                    }
                }
                else if (ColdDim1 > 1 && dim2 >= 1)
                {
                    // tmpAssiNo 3 marks a fade that ends at a visible level.
                    tmpAssiNo = 3;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime1, dim2 / 100);
                        return;
                    }
                    else if (ColdDim1 == 100 && ColdDim2 < 90)
                    {
                        // Same step down to the 90 share as above, needed because the clamping
                        // below caps a 100 share at 90 whenever the two shares differ.
                        chartTim.Series[index].Points.AddXY(StartTime1, Dim1 * 90 / 10000);
                    }
                }
            }
            
            // Before the ramp is interpolated, brightness values are raised to at least 10.
            if (tmpDim1 < 10)
            {
                tmpDim1 = 10;
            }
            if (tmpDim2 < 10)
            {
                tmpDim2 = 10;
            }
            // Shares are raised to at least 10 and capped at 90 unless both shares are equal. The
            // second cap compares against the first value after it has been adjusted; for example,
            // shares 95 and 100 both end at 90.
            if (tmpColdDim1 < 10)
            {
                tmpColdDim1 = 10;
            }
            else if (tmpColdDim1 > 90 && tmpColdDim2 != tmpColdDim1)
            {
                tmpColdDim1 = 90;
            }
            if (tmpColdDim2 < 10)
            {
                tmpColdDim2 = 10;
            }
            else if (tmpColdDim2 > 90 && tmpColdDim2 != tmpColdDim1)
            {
                tmpColdDim2 = 90;
            }

            double dTmpDim, dTmpColdDim;
            // The clamped values are joined by straight lines in minutes, y = k * t + b, for
            // brightness and share separately. Their product is plotted, so the curve between them
            // is not a straight line.
            double dim1k = (tmpDim2 - tmpDim1) / (StopTime - StartTime);
            double dim1b = tmpDim1 - dim1k * StartTime;
            double coldDim1k = (tmpColdDim2 - tmpColdDim1) / (StopTime - StartTime);
            double coldDim1b = tmpColdDim1 - coldDim1k * StartTime;

            // One point per whole minute from the start; a fractional last minute is dropped, and
            // the exact end point is added after the loop. Worked example with the default preset:
            // levels (100, 50) to (50, 10) over minutes 420 to 465 run from 100 * 50 / 10000 = 0.5
            // down to 50 * 10 / 10000 = 0.05.
            for (int i = 0; i <= (int)(StopTime - StartTime); i++)
            {
                dTmpDim = dim1k * (StartTime + i) + dim1b;
                dTmpColdDim = coldDim1k * (StartTime + i) + coldDim1b;

                double ydim = dTmpDim * dTmpColdDim/10000;
                double xTime = (StartTime + i) / 60;

                // Samples below 0.01 are skipped, so a ramp near off leaves a gap rather than
                // drawing points close to zero.
                if (ydim >= 0.01)
                {
                    chartTim.Series[index].Points.AddXY(xTime, ydim);
                }
            }

            // For a fade down, the end is drawn at the level the clamped ramp reached, then
            // dropped to 0 if level 2 is truly below 10. For example, Dim2 5 with ColdDim2 15 ends
            // at 10 * 15 / 10000 = 0.015 and then drops to 0.
            if (tmpAssiNo == 2)
            {
                if (Dim2 <= 10 && ColdDim2 <= 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                    if (Dim2 < 10 || ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    }
                }
                else if(Dim2 <= 10 && ColdDim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 10 * ColdDim2 / 10000);
                    if(Dim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    }
                }
                else if(ColdDim2 <= 10 && Dim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 10 * Dim2 / 10000);
                    if (ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    }
                }
            }
            else if (tmpAssiNo == 3)
            {
                // For a fade to a visible level, the end is 0.01 when both values are exactly 10,
                // 0 when either is below 10, and otherwise the level-2 product.
                if (Dim2 == 10 && ColdDim2 == 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                }
                else if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                }
                else
                {
                    if (ColdDim2 == 100)
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, Dim2 / 100);
                    }
                    else
                    {
                        chartTim.Series[index].Points.AddXY(StopTime2, dim2 / 100);
                    }
                }
            }
            else
            {
                // Default end point. With a 100 share, Dim2 / 100 and dim2 / 100 give the same
                // value.
                if (ColdDim2 == 100)
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, Dim2 / 100);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(StopTime2, dim2 / 100);
                }
            }
        }

        /// <summary>
        /// Draws the single-line schedule on series 0 for the first StepNo levels. TimeValue and
        /// DimValue are paired so that each index i describes one segment from i to i + 1. Any
        /// exception is shown in a message box instead of being passed on to the caller.
        /// </summary>
        static private void TimerTradCurve(Chart chartTim, int StepNo)
        {
            try
            {
                // Runs first because it rewrites the GlobalClass Dim values through ref
                // parameters, and those values are read below.
                SetTradDimCurve();

                // The minimum level as a fraction, used as the value a fade jumps to from off or
                // falls to before cutting off.
                float fMinDim = GlobalClass.TimerMindim / 100f;

                chartTim.Series[0].Points.Clear();
                chartTim.Series[1].Points.Clear();
                chartTim.Series[2].Points.Clear();

                // Same time arithmetic as the two-colour path. Convert.ToInt16 throws on a
                // non-numeric hours string, and the catch below reports it.
                double dStartTime1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) + Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeM1) / 60;
                double dStopTime1 = dStartTime1 + Convert.ToDouble(GlobalClass.lightLevel1.FadtimeM1) / 60;
                
                double dStartTime2 = dStopTime1 + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeM2) / 60;
                double dStopTime2 = dStartTime2 + Convert.ToDouble(GlobalClass.lightLevel2.FadtimeM2) / 60;
               
                double dStartTime3 = dStopTime2 + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeM3) / 60;
                double dStopTime3 = dStartTime3 + Convert.ToDouble(GlobalClass.lightLevel3.FadtimeM3) / 60;
               
                double dStartTime4 = dStopTime3 + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) + Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeM4) / 60;
                double dStopTime4 = dStartTime4 + Convert.ToDouble(GlobalClass.lightLevel4.FadtimeM4) / 60;
               
                double dStartTime5 = dStopTime4 + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeM5) / 60;
                double dStopTime5 = dStartTime5 + Convert.ToDouble(GlobalClass.lightLevel5.FadtimeM5) / 60;
                
                // Eleven time points: for each of five levels, the end of its hold and the end of
                // its fade, then the fixed end at 19.
                double[] TimeValue = { dStartTime1, dStopTime1, dStartTime2, dStopTime2, dStartTime3, dStopTime3,
                     dStartTime4, dStopTime4, dStartTime5, dStopTime5, 19};
                // Each level value is repeated so that even i gives a fade (level k to level k +
                // 1) and odd i gives a hold at level k + 1. For example, index 1 is Dim2 at the
                // end of fade 1, and index 2 is Dim2 again at the end of hold 2.
                double[] DimValue = { GlobalClass.lightLevel1.Dim1/100f, GlobalClass.lightLevel2.Dim2/100f, GlobalClass.lightLevel2.Dim2/100f,
                    GlobalClass.lightLevel3.Dim3/100f,GlobalClass.lightLevel3.Dim3/100f, GlobalClass.lightLevel4.Dim4/100f,
                    GlobalClass.lightLevel4.Dim4/100f, GlobalClass.lightLevel5.Dim5/100f,GlobalClass.lightLevel5.Dim5/100f,
                    GlobalClass.lightLevel6.Dim6/100f,GlobalClass.lightLevel6.Dim6/100f };

                // Two segments per level change. For example, StepNo 6 gives iCnt 10, so i + 1
                // reaches index 10, the last entry. A StepNo of 1 or less draws only the starting
                // point.
                int iCnt = (StepNo - 1) * 2; 

                // A point given only a Y value starts the line at level 1 before the first hold
                // ends.
                chartTim.Series[0].Points.AddY(GlobalClass.lightLevel1.Dim1 /100f);
                for (int i = 0; i < iCnt; i++)
                {
                    // The first segment adds its start point explicitly; later segments start
                    // where the previous one ended.
                    if (i == 0)
                    {
                        chartTim.Series[0].Points.AddXY(TimeValue[i], DimValue[i]);
                    }

                    // Ordinary segments, where the values are equal or neither end is 0 or the
                    // 0.01 value, are drawn as a straight line; a 0.01 end suppresses this start
                    // point.
                    if (DimValue[i] == DimValue[i + 1] || DimValue[i] != DimValue[i + 1] && DimValue[i] != 0 && DimValue[i] != 0.01f &&
                        DimValue[i + 1] != 0 && DimValue[i + 1] != 0.01f)
                    {
                        if (DimValue[i] != 0.01f && DimValue[i + 1] != 0.01f)
                        {
                            chartTim.Series[0].Points.AddXY(TimeValue[i], DimValue[i]);
                        }
                    }
                    else if (DimValue[i] < DimValue[i + 1])
                    {
                        // For a rise from below the minimum to above it, the line jumps straight
                        // up to the minimum at the start and then fades. For example, 0 to 0.5
                        // with minimum 0.1 gives (T, 0), (T, 0.1), then the end point.
                        if (DimValue[i] < fMinDim)
                        {
                            if (DimValue[i + 1] > fMinDim)
                            {
                                chartTim.Series[0].Points.AddXY(TimeValue[i], DimValue[i]);
                                chartTim.Series[0].Points.AddXY(TimeValue[i], fMinDim);
                            }
                            else if(DimValue[i + 1] == 0.01f && DimValue[i] < fMinDim)
                            {
                                // When a rise ends at 0.01, the line is drawn back to the level-1
                                // value instead, with a step at the minimum or at the low value
                                // depending on how level 1 compares to it.
                                if (DimValue[0] > fMinDim)
                                {
                                    chartTim.Series[0].Points.AddXY(TimeValue[i], fMinDim);
                                }
                                else if(DimValue[0] == fMinDim)
                                {
                                    chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[i]);
                                }
                                chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[0]);
                             }
                            else
                            {
                                // A rise that stays under the minimum is held flat and stepped at
                                // the end of the segment.
                                chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[i]);
                            }
                        }
                    }
                    else
                    {
                        // For a fall below the minimum, the line fades down to the minimum and
                        // then drops to the end value. For example, 0.4 to 0 with minimum 0.1
                        // gives (T1, 0.4), (T2, 0.1), (T2, 0).
                        if (DimValue[i] > DimValue[i + 1])
                        {
                            if (DimValue[i + 1] < fMinDim)
                            {
                                if (DimValue[i] >= fMinDim)
                                {
                                    if (DimValue[i + 1] == 0.01f)
                                    {
                                        if (DimValue[0] == 0)
                                        {
                                            // Falling to 0.01 returns the line to the level-1
                                            // value. When that value is 0, the line first passes
                                            // through the minimum.
                                            chartTim.Series[0].Points.AddXY(TimeValue[i + 1], fMinDim);
                                        }
                                        chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[0]);
                                    }
                                    else
                                    {
                                        chartTim.Series[0].Points.AddXY(TimeValue[i], DimValue[i]);
                                        chartTim.Series[0].Points.AddXY(TimeValue[i + 1], fMinDim);

                                    }
                                }
                                else
                                {
                                    // A fall that starts under the minimum is held flat and
                                    // stepped at the end.
                                    chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[i]);
                                }
                            }
                        }
                    }

                    // Every segment ends here. A 0.01 end value is drawn as the level-1 value
                    // instead.
                    if (DimValue[i + 1] != 0.01f)
                    {
                        chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[i + 1]);
                    }
                    else
                    {
                        chartTim.Series[0].Points.AddXY(TimeValue[i + 1], DimValue[0]);
                    }                    
                }               
  
            }
            catch (Exception err)
            {
                // The full exception text is shown to the user, and the chart keeps whatever
                // points were added before the failure.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Values below 10 become 0 through the ref parameter; 10 and above are left as they are.
        /// </summary>
        static private void SetWarmDim(ref int WarnDim)
        {
            if (WarnDim < 10) 
            {
                WarnDim = 0;
            }
        }

        /// <summary>
        /// Draws one segment between X1 and X2 on series Index from integer percentages, using the
        /// same rules as TimerTradCurve. Values of 0 and 1 get special handling, and the minimum is
        /// GlobalClass.TimerMindim. The end point at X2 is always added last.
        /// </summary>
        public static void SetTradionDraw(double X1,double X2,int Dim1, int Dim2, Chart chartTim, int Index)
        {
            // A straight segment needs its start point here; the special cases below add their own
            // start points or none.
            if (Dim1 == Dim2 || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1))
            {
                chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
            }
            else if (Dim1 < Dim2 && Dim1 < GlobalClass.TimerMindim)
            {
                // For a rise from under the minimum, the line jumps up to the minimum at X1 only
                // if the target is above 10; otherwise it holds flat and steps at X2.
                if (Dim2 > 10)
                {
                    chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
                    chartTim.Series[Index].Points.AddXY(X1, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    chartTim.Series[Index].Points.AddXY(X2, Dim1 / 100f);
                }
            }
            else if (Dim1 > Dim2 && Dim2 < GlobalClass.TimerMindim)
            {
                // For a fall to under the minimum, the line fades from Dim1 to the minimum if Dim1
                // is above 10, then drops at X2; otherwise it holds flat and steps at X2.
                if (Dim1 > 10)
                {
                    chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
                    chartTim.Series[Index].Points.AddXY(X2, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    chartTim.Series[Index].Points.AddXY(X2, Dim1 / 100f);
                }
            }
            // Float division keeps fractions; for example, Dim2 50 plots at 0.5.
            chartTim.Series[Index].Points.AddXY(X2, Dim2 / 100f);
        }

        /// <summary>
        /// Prepares the GlobalClass Dim values for the single-line curve. Every level first goes
        /// through SetEnDim with a shared flag, the sixth marked with true. Then each pair of
        /// neighbouring levels whose fade time is positive goes through SetgradualDim. Both calls
        /// write back through ref.
        /// </summary>
        static private void SetTradDimCurve()
        {
            bool IsOpenFg = false;
            // The flag is set when ISClient is exactly "ALL" or TimerEnZero is set.
            if(GlobalClass.ISClient == "ALL" || GlobalClass.TimerEnZero)
            {
                IsOpenFg = true;
            }
            else
            {
                IsOpenFg = false;
            }
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel1.Dim1, false);
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel2.Dim2, false);
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel3.Dim3, false);
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel4.Dim4, false);
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel5.Dim5, false);
            ClassFuncation.SetEnDim(IsOpenFg, ref GlobalClass.lightLevel6.Dim6, true);

            // Pairs are processed in order from level 1 to level 5, so a change made to a shared
            // level by one pair is seen by the next. A zero fade time leaves the pair untouched.
            if (Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel1.Dim1, ref GlobalClass.lightLevel2.Dim2);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel2.Dim2, ref GlobalClass.lightLevel3.Dim3);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel3.Dim3, ref GlobalClass.lightLevel4.Dim4);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel4.Dim4, ref GlobalClass.lightLevel5.Dim5);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel5.Dim5, ref GlobalClass.lightLevel6.Dim6);
            }
        }

        /// <summary>
        /// When IsOpen is false, any level at 0 is raised to GlobalClass.TimerMindim. When it is
        /// true, zeros are kept.
        /// </summary>
        static public void SetTradDim(bool IsOpen)
        {
            // Each level is checked separately; nonzero values are never changed.
            if (GlobalClass.lightLevel1.Dim1 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel1.Dim1 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevel2.Dim2 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel2.Dim2 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevel3.Dim3 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel3.Dim3 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevel4.Dim4 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel4.Dim4 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevel5.Dim5 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel5.Dim5 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevel6.Dim6 == 0 && IsOpen != true)
            {
                GlobalClass.lightLevel6.Dim6 = GlobalClass.TimerMindim;
            }
        }

        /// <summary>
        /// Loads the static preset. Level 1 holds 7 hours and fades 45 minutes, and level 2 holds 3
        /// hours 15 minutes and fades 40 minutes. Levels 3 to 5 have zero hold and fade times, so
        /// their points all fall at the end of fade 2. That end is at 7 + 0.75 + 3.25 + 40 / 60 ≈
        /// 11.67 hours.
        /// </summary>
        public static void SettingTradionalDefaultValue()
        {
            //static_mode
            GlobalClass.lightLevel1.Dim1 = 100;
            GlobalClass.lightLevel1.HoldtimeH1 = "7";
            GlobalClass.lightLevel1.HoldtimeM1 = "0";
            GlobalClass.lightLevel1.FadtimeM1 = "45";
            GlobalClass.lightLevel2.Dim2 = 50;
            GlobalClass.lightLevel2.HoldtimeH2 = "3";
            GlobalClass.lightLevel2.HoldtimeM2 = "15";
            GlobalClass.lightLevel2.FadtimeM2 = "40";
            GlobalClass.lightLevel3.Dim3 = 90;
            GlobalClass.lightLevel3.HoldtimeH3 = "0";
            GlobalClass.lightLevel3.HoldtimeM3 = "0";
            GlobalClass.lightLevel3.FadtimeM3 = "0";
            GlobalClass.lightLevel4.Dim4 = 90;
            GlobalClass.lightLevel4.HoldtimeH4 = "0";
            GlobalClass.lightLevel4.HoldtimeM4 = "0";
            GlobalClass.lightLevel4.FadtimeM4 = "0";
            GlobalClass.lightLevel5.Dim5 = 90;
            GlobalClass.lightLevel5.HoldtimeH5 = "0";
            GlobalClass.lightLevel5.HoldtimeM5 = "0";
            GlobalClass.lightLevel5.FadtimeM5 = "0";
            GlobalClass.lightLevel6.Dim6 = 90;
            // Colour shares are set only in two-colour mode. Each warm value is the complement of
            // its cold value, matching what ChartStepDim recomputes; WarmDim6 is left as it was
            // and is recomputed there.
            if (GlobalClass.ColorSgFg)
            {
                GlobalClass.lightLevel1.ColdDim1 = 50;
                GlobalClass.lightLevel1.WarmDim1 = 50;
                GlobalClass.lightLevel2.ColdDim2 = 10;
                GlobalClass.lightLevel2.WarmDim2 = 90;
                GlobalClass.lightLevel3.ColdDim3 = 60;
                GlobalClass.lightLevel3.WarmDim3 = 40;
                GlobalClass.lightLevel4.ColdDim4 = 60;
                GlobalClass.lightLevel4.WarmDim4 = 40;
                GlobalClass.lightLevel5.ColdDim5 = 60;
                GlobalClass.lightLevel5.WarmDim5 = 40;
                GlobalClass.lightLevel6.ColdDim6 = 60;
            }           
        }

        /// <summary>
        /// Loads the timer preset: every step holds 2 hours and fades 60 minutes. The holds end at
        /// 2, 5, 8, 11 and 14 hours and the fades at 3, 6, 9, 12 and 15, with levels 100, 80, 60,
        /// 40 and 20, then 50 at the fixed end.
        /// </summary>
        public static void SettingTradionalTimeValue()
        {
            //Timer_Mode
            GlobalClass.lightLevel1.Dim1 = 100;
            GlobalClass.lightLevel1.HoldtimeH1 = "2";
            GlobalClass.lightLevel1.HoldtimeM1 = "0";
            GlobalClass.lightLevel1.FadtimeM1 = "60";
            GlobalClass.lightLevel2.Dim2 = 80;
            GlobalClass.lightLevel2.HoldtimeH2 = "2";
            GlobalClass.lightLevel2.HoldtimeM2 = "0";
            GlobalClass.lightLevel2.FadtimeM2 = "60";
            GlobalClass.lightLevel3.Dim3 = 60;
            GlobalClass.lightLevel3.HoldtimeH3 = "2";
            GlobalClass.lightLevel3.HoldtimeM3 = "0";
            GlobalClass.lightLevel3.FadtimeM3 = "60";
            GlobalClass.lightLevel4.Dim4 = 40;
            GlobalClass.lightLevel4.HoldtimeH4 = "2";
            GlobalClass.lightLevel4.HoldtimeM4 = "0";
            GlobalClass.lightLevel4.FadtimeM4 = "60";
            GlobalClass.lightLevel5.Dim5 = 20;
            GlobalClass.lightLevel5.HoldtimeH5 = "2";
            GlobalClass.lightLevel5.HoldtimeM5 = "0";
            GlobalClass.lightLevel5.FadtimeM5 = "60";
            GlobalClass.lightLevel6.Dim6 = 50;
        }

        /// <summary>
        /// Loads the step preset: 3-hour holds with no fade. Each level change is therefore a
        /// vertical step at 3, 6, 9, 12 and 15 hours, running down from 100 to 20 and ending at 50.
        /// </summary>
        public static void SettingStepTimeValue()
        {
            //Step
            GlobalClass.lightLevel1.Dim1 = 100;
            GlobalClass.lightLevel1.HoldtimeH1 = "3";
            GlobalClass.lightLevel1.HoldtimeM1 = "0";
            GlobalClass.lightLevel1.FadtimeM1 = "0";
            GlobalClass.lightLevel2.Dim2 = 80;
            GlobalClass.lightLevel2.HoldtimeH2 = "3";
            GlobalClass.lightLevel2.HoldtimeM2 = "0";
            GlobalClass.lightLevel2.FadtimeM2 = "0";
            GlobalClass.lightLevel3.Dim3 = 60;
            GlobalClass.lightLevel3.HoldtimeH3 = "3";
            GlobalClass.lightLevel3.HoldtimeM3 = "0";
            GlobalClass.lightLevel3.FadtimeM3 = "0";
            GlobalClass.lightLevel4.Dim4 = 40;
            GlobalClass.lightLevel4.HoldtimeH4 = "3";
            GlobalClass.lightLevel4.HoldtimeM4 = "0";
            GlobalClass.lightLevel4.FadtimeM4 = "0";
            GlobalClass.lightLevel5.Dim5 = 20;
            GlobalClass.lightLevel5.HoldtimeH5 = "3";
            GlobalClass.lightLevel5.HoldtimeM5 = "0";
            GlobalClass.lightLevel5.FadtimeM5 = "0";
            GlobalClass.lightLevel6.Dim6 = 50;
        }
    }
}
