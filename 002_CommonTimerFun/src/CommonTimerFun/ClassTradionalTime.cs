/*
 * Converts a six-level dimming schedule held in GlobalClass.lightLevel1..6 to and from a hex
 * string, and plots it against hours on a Windows Forms chart. TradtionalTime packs each level's
 * brightness, hold time in quarter hours and fade minutes into two-digit hex fields.
 * SetTradtionalTime reads the same fields back from a string that carries two extra leading
 * characters. ChartStepDim draws the schedule: with GlobalClass.ColorSgFg set it builds separate
 * cold and warm curves, sampling every fade minute in RampCurve; otherwise TimerTradCurve draws
 * one brightness curve after SetTradDimCurve has adjusted the stored levels. The Setting* methods
 * load preset schedules into the same shared fields, so a string or chart made afterwards reflects
 * them.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using CommonLanguage;

namespace CommonTimerFun {
    /// <summary>
    /// The class keeps no fields of its own; every method reads or writes the shared level fields
    /// in GlobalClass directly, so calls made in between change each other's results.
    /// </summary>
    public static class ClassTradionalTime {

        #region ClassTradionalTime
        /// <summary>
        /// Builds the schedule string from the current GlobalClass levels; SetTradtionalTime reads
        /// the same field layout, starting two characters later.
        /// </summary>
        public static string TradtionalTime(int flag) {
            string itemValue = "";
            // Hold time is packed as quarter hours: H*4 + M/15 with integer division. For example,
            // 7 h 0 min gives 28, which is "1c", and 3 h 15 min gives 13, which is "0d". A minute
            // value such as 20 truncates to one quarter and decodes back as 15.
            string SetLevel_strll1 = Convert.ToString((Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) * 4 + Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeM1) / 15), 16).PadLeft(2, '0');
            string SetLevel_strll2 = Convert.ToString((Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) * 4 + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeM2) / 15), 16).PadLeft(2, '0');
            string SetLevel_strll3 = Convert.ToString((Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) * 4 + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeM3) / 15), 16).PadLeft(2, '0');
            string SetLevel_strll4 = Convert.ToString((Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) * 4 + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeM4) / 15), 16).PadLeft(2, '0');
            string SetLevel_strll5 = Convert.ToString((Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) * 4 + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeM5) / 15), 16).PadLeft(2, '0');
            // Each of levels 1 to 5 contributes Dim, hold and fade as three lowercase hex pairs,
            // then level 6 adds only its Dim and a fixed "0000", giving 36 characters. A field
            // stays two digits only while its value is within 0..255, because PadLeft pads but
            // never trims.
            itemValue = Convert.ToString(GlobalClass.lightLevel1.Dim1, 16).PadLeft(2, '0') + SetLevel_strll1 + Convert.ToString(Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1), 16).PadLeft(2, '0')
                      + Convert.ToString(GlobalClass.lightLevel2.Dim2, 16).PadLeft(2, '0') + SetLevel_strll2 + Convert.ToString(Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2), 16).PadLeft(2, '0')
                      + Convert.ToString(GlobalClass.lightLevel3.Dim3, 16).PadLeft(2, '0') + SetLevel_strll3 + Convert.ToString(Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3), 16).PadLeft(2, '0')
                      + Convert.ToString(GlobalClass.lightLevel4.Dim4, 16).PadLeft(2, '0') + SetLevel_strll4 + Convert.ToString(Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4), 16).PadLeft(2, '0')
                      + Convert.ToString(GlobalClass.lightLevel5.Dim5, 16).PadLeft(2, '0') + SetLevel_strll5 + Convert.ToString(Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5), 16).PadLeft(2, '0')
                      + Convert.ToString(GlobalClass.lightLevel6.Dim6, 16).PadLeft(2, '0') + "0000";

            return itemValue;
        }
        /// <summary>
        /// Loads the six levels from a hex string and, through the ref parameter, leaves the
        /// caller's string starting at the part after level 6's Dim. The input needs at least 34
        /// characters. A short string makes Substring throw, and a non-hex pair makes
        /// Convert.ToInt16 throw; in both cases the levels assigned before the failing field keep
        /// their new values.
        /// </summary>
        public static void SetTradtionalTime(ref string itemValue, string Coldstr) {
            // The first two characters are skipped, so level 1's Dim starts at offset 2, one pair
            // later than in TradtionalTime's output.
            GlobalClass.lightLevel1.Dim1 = Convert.ToInt16(itemValue.Substring(2, 2), 16);
            // The hold byte is split back into hours and minutes: 28 ("1c") gives 28/4 = 7 h and
            // 28%4*15 = 0 min, while 13 ("0d") gives 3 h and 15 min.
            GlobalClass.lightLevel1.HoldtimeH1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(4, 2), 16) / 4);
            GlobalClass.lightLevel1.HoldtimeM1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(4, 2), 16) % 4 * 15);
            GlobalClass.lightLevel1.FadtimeM1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16));


            GlobalClass.lightLevel2.Dim2 = Convert.ToInt16(itemValue.Substring(8, 2), 16);
            GlobalClass.lightLevel2.HoldtimeH2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(10, 2), 16) / 4);
            GlobalClass.lightLevel2.HoldtimeM2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(10, 2), 16) % 4 * 15);
            GlobalClass.lightLevel2.FadtimeM2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16));


            GlobalClass.lightLevel3.Dim3 = Convert.ToInt16(itemValue.Substring(14, 2), 16);
            // Dropping the first 16 characters moves the read position, so level 3's hold, at
            // original offset 16, is now at 0. Later offsets are relative to this shortened
            // string.
            itemValue = itemValue.Substring(16);
            GlobalClass.lightLevel3.HoldtimeH3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(0, 2), 16) / 4);
            GlobalClass.lightLevel3.HoldtimeM3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(0, 2), 16) % 4 * 15);
            GlobalClass.lightLevel3.FadtimeM3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(2, 2), 16));


            GlobalClass.lightLevel4.Dim4 = Convert.ToInt16(itemValue.Substring(4, 2), 16);
            GlobalClass.lightLevel4.HoldtimeH4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16) / 4);
            GlobalClass.lightLevel4.HoldtimeM4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16) % 4 * 15);
            GlobalClass.lightLevel4.FadtimeM4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(8, 2), 16));


            GlobalClass.lightLevel5.Dim5 = Convert.ToInt16(itemValue.Substring(10, 2), 16);
            GlobalClass.lightLevel5.HoldtimeH5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16) / 4);
            GlobalClass.lightLevel5.HoldtimeM5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16) % 4 * 15);
            GlobalClass.lightLevel5.FadtimeM5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(14, 2), 16));


            // A second cut of 16 puts level 6's Dim, original offset 32, at position 0. The
            // shortened string is what the caller receives back.
            itemValue = itemValue.Substring(16);
            GlobalClass.lightLevel6.Dim6 = Convert.ToInt16(itemValue.Substring(0, 2), 16);

        }

        /// <summary>
        /// Redraws the schedule chart. Series 0 and 1 carry the warm and cold curves in colour
        /// mode; otherwise TimerTradCurve draws into series 0 using StepNo. Series 2 to 4 are only
        /// cleared and hidden from the legend here.
        /// </summary>
        public static void ChartStepDim(Chart chartTim, int StepNo) {
            chartTim.Series[0].Points.Clear();
            chartTim.Series[1].Points.Clear();
            chartTim.Series[2].Points.Clear();
            chartTim.Series[3].Points.Clear();
            chartTim.Series[4].Points.Clear();
            // Colour mode draws cold first and then warm. Both use the same hour boundaries
            // StartTime1..StopTime6, which are computed during the cold pass.
            if (GlobalClass.ColorSgFg) {
                GClassTime gTime = new GClassTime();
                chartTim.Legends[0].Enabled = true;
                chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");
                chartTim.Series[0].IsVisibleInLegend = true;
                chartTim.Series[1].IsVisibleInLegend = true;
                chartTim.Series[2].IsVisibleInLegend = false;
                chartTim.Series[3].IsVisibleInLegend = false;
                chartTim.Series[4].IsVisibleInLegend = false;
                double Coldtimer1;
                double Coldtimer2;
                double Coldtimer3;
                double Coldtimer4;
                double Coldtimer5;
                double Coldtimer6;
                // Each level's start value is its colour share times its brightness as a fraction
                // of one. For example, ColdDim 50 and Dim 100 give 50*100/10000 = 0.5.
                Coldtimer1 = (GlobalClass.lightLevel1.ColdDim1 * GlobalClass.lightLevel1.Dim1 / 10000d);
                Coldtimer2 = (GlobalClass.lightLevel2.ColdDim2 * GlobalClass.lightLevel2.Dim2 / 10000d);
                Coldtimer3 = (GlobalClass.lightLevel3.ColdDim3 * GlobalClass.lightLevel3.Dim3 / 10000d);
                Coldtimer4 = (GlobalClass.lightLevel4.ColdDim4 * GlobalClass.lightLevel4.Dim4 / 10000d);
                Coldtimer5 = (GlobalClass.lightLevel5.ColdDim5 * GlobalClass.lightLevel5.Dim5 / 10000d);
                Coldtimer6 = (GlobalClass.lightLevel6.ColdDim6 * GlobalClass.lightLevel6.Dim6 / 10000d);

                // The value is passed by ref, so GClassTime.SetColdWramDim can replace it before
                // it is plotted.
                gTime.SetColdWramDim(GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.ColdDim1, ref Coldtimer1);//设置初始值
                // The opening point is given only a Y value. The next point at StartTime1 repeats
                // that value, so level 1 is drawn flat until its fade begins.
                chartTim.Series[1].Points.AddY(Coldtimer1);

                // X values are hours. The hold minutes are divided by 60, so 7 h 0 min gives 7.0,
                // and a 45-minute fade ends at 7.75.
                double StartTime1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) + Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeM1) / 60; //起始Time值
                chartTim.Series[1].Points.AddXY(StartTime1, Coldtimer1);
                double StopTime2 = StartTime1 + Convert.ToDouble(GlobalClass.lightLevel1.FadtimeM1) / 60; //结束Time值
                //第一个渐变
                RampCurve(chartTim, 1, GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.ColdDim1, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2, StartTime1, StopTime2);

                // Each boundary adds the next hold to the previous fade's end, so the times are
                // cumulative. With the defaults, 7.75 + 3 + 15/60 gives 11.0.
                double StartTime2 = StopTime2 + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeM2) / 60;
                gTime.SetColdWramDim(GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2, ref Coldtimer2);//设置初始值
                chartTim.Series[1].Points.AddXY(StartTime2, Coldtimer2);
                double StopTime3 = StartTime2 + Convert.ToDouble(GlobalClass.lightLevel2.FadtimeM2) / 60;
                //第二个渐变
                RampCurve(chartTim, 1, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.ColdDim2, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, StartTime2, StopTime3);

                double StartTime3 = StopTime3 + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeM3) / 60;
                gTime.SetColdWramDim(GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, ref Coldtimer3);//设置初始值
                chartTim.Series[1].Points.AddXY(StartTime3, Coldtimer3);
                double StopTime4 = StartTime3 + Convert.ToDouble(GlobalClass.lightLevel3.FadtimeM3) / 60;
                //第三个渐变
                RampCurve(chartTim, 1, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.ColdDim3, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.ColdDim4, StartTime3, StopTime4);

                double StartTime4 = StopTime4 + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) + Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeM4) / 60;
                gTime.SetColdWramDim(GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.ColdDim4, ref Coldtimer4);//设置初始值
                chartTim.Series[1].Points.AddXY(StartTime4, Coldtimer4);
                double StopTime5 = StartTime4 + Convert.ToDouble(GlobalClass.lightLevel4.FadtimeM4) / 60;
                //第四个渐变
                RampCurve(chartTim, 1, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.ColdDim4, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.ColdDim5, StartTime4, StopTime5);

                double StartTime5 = StopTime5 + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeM5) / 60;
                gTime.SetColdWramDim(GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.ColdDim5, ref Coldtimer5);//设置初始值
                chartTim.Series[1].Points.AddXY(StartTime5, Coldtimer5);
                double StopTime6 = StartTime5 + Convert.ToDouble(GlobalClass.lightLevel5.FadtimeM5) / 60;
                //第五个渐变
                RampCurve(chartTim, 1, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.ColdDim5, GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.ColdDim6, StartTime5, StopTime6);

                // Level 6 has no hold or fade of its own; its value is carried flat to the fixed
                // right edge at hour 19.
                gTime.SetColdWramDim(GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.ColdDim6, ref Coldtimer6);//设置初始值
                chartTim.Series[1].Points.AddXY(19, Coldtimer6);

                // The warm share is recomputed as 100 minus the cold share and written back into
                // GlobalClass, replacing whatever warm values were stored. For example, ColdDim 60
                // becomes WarmDim 40.
                GlobalClass.lightLevel1.WarmDim1 = 100 - GlobalClass.lightLevel1.ColdDim1;
                GlobalClass.lightLevel2.WarmDim2 = 100 - GlobalClass.lightLevel2.ColdDim2;
                GlobalClass.lightLevel3.WarmDim3 = 100 - GlobalClass.lightLevel3.ColdDim3;
                GlobalClass.lightLevel4.WarmDim4 = 100 - GlobalClass.lightLevel4.ColdDim4;
                GlobalClass.lightLevel5.WarmDim5 = 100 - GlobalClass.lightLevel5.ColdDim5;
                GlobalClass.lightLevel6.WarmDim6 = 100 - GlobalClass.lightLevel6.ColdDim6;

                double WarmTimer1;
                double WarmTimer2;
                double WarmTimer3;
                double WarmTimer4;
                double WarmTimer5;
                double WarmTimer6;
                WarmTimer1 = (GlobalClass.lightLevel1.WarmDim1 * GlobalClass.lightLevel1.Dim1 / 10000d);
                WarmTimer2 = (GlobalClass.lightLevel2.WarmDim2 * GlobalClass.lightLevel2.Dim2 / 10000d);
                WarmTimer3 = (GlobalClass.lightLevel3.WarmDim3 * GlobalClass.lightLevel3.Dim3 / 10000d);
                WarmTimer4 = (GlobalClass.lightLevel4.WarmDim4 * GlobalClass.lightLevel4.Dim4 / 10000d);
                WarmTimer5 = (GlobalClass.lightLevel5.WarmDim5 * GlobalClass.lightLevel5.Dim5 / 10000d);
                WarmTimer6 = (GlobalClass.lightLevel6.WarmDim6 * GlobalClass.lightLevel6.Dim6 / 10000d);

                gTime.SetColdWramDim(GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.WarmDim1, ref WarmTimer1);//设置初始值
                // The warm curve reuses the hour boundaries computed for the cold curve, so the
                // two series change at the same X values.
                chartTim.Series[0].Points.AddY(WarmTimer1);
                chartTim.Series[0].Points.AddXY(StartTime1, WarmTimer1);

                //第一个渐变
                RampCurve(chartTim, 0, GlobalClass.lightLevel1.Dim1, GlobalClass.lightLevel1.WarmDim1, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.WarmDim2, StartTime1, StopTime2);

                gTime.SetColdWramDim(GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.WarmDim2, ref WarmTimer2);//设置初始值
                chartTim.Series[0].Points.AddXY(StartTime2, WarmTimer2);
                //第二个渐变
                RampCurve(chartTim, 0, GlobalClass.lightLevel2.Dim2, GlobalClass.lightLevel2.WarmDim2, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.WarmDim3, StartTime2, StopTime3);

                gTime.SetColdWramDim(GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.WarmDim3, ref WarmTimer3);//设置初始值
                chartTim.Series[0].Points.AddXY(StartTime3, WarmTimer3);
                //第三个渐变
                RampCurve(chartTim, 0, GlobalClass.lightLevel3.Dim3, GlobalClass.lightLevel3.WarmDim3, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.WarmDim4, StartTime3, StopTime4);

                gTime.SetColdWramDim(GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.WarmDim4, ref WarmTimer4);//设置初始值
                chartTim.Series[0].Points.AddXY(StartTime4, WarmTimer4);
                //第四个渐变
                RampCurve(chartTim, 0, GlobalClass.lightLevel4.Dim4, GlobalClass.lightLevel4.WarmDim4, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.WarmDim5, StartTime4, StopTime5);

                gTime.SetColdWramDim(GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.WarmDim5, ref WarmTimer5);//设置初始值
                chartTim.Series[0].Points.AddXY(StartTime5, WarmTimer5);
                //第五个渐变
                RampCurve(chartTim, 0, GlobalClass.lightLevel5.Dim5, GlobalClass.lightLevel5.WarmDim5, GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.WarmDim6, StartTime5, StopTime6);

                gTime.SetColdWramDim(GlobalClass.lightLevel6.Dim6, GlobalClass.lightLevel6.WarmDim6, ref WarmTimer6);//设置初始值
                chartTim.Series[0].Points.AddXY(19, WarmTimer6);
                return;
            }

            // Without colour mode a single brightness curve is drawn, with no legend.
            chartTim.Legends[0].Enabled = false;
            TimerTradCurve(chartTim, StepNo);
        }
        /// <summary>
        /// Appends one fade to a series, from brightness Dim1 with colour share ColdDim1 at
        /// StartTime1 to Dim2 with ColdDim2 at StopTime2. Values are percents and times are hours.
        /// The caller has already added the point at StartTime1, so this method adds the ramp and
        /// the end point(s). Special cases either place points only at the edges, or set
        /// HotOrColdValue so that the closing points are chosen after the sampled ramp.
        /// </summary>
        private static void RampCurve(Chart chartTim, int index, double Dim1, double ColdDim1, double Dim2, double ColdDim2, double StartTime1, double StopTime2) {
            double t1; //时间赋值
            double t2;
            double Dim1_calc; //百分比值
            double Dim1_count; //冷色值
            double Dim2_calc;

            double Overrange1 = Dim1;
            double Overrange2 = Dim2;
            double Overrange3 = ColdDim1;
            double Overrange4 = ColdDim2;
            byte HotOrColdValue = 0;
            // The times are converted to minutes so the ramp below can be sampled once per minute.
            t1 = StartTime1 * 60;
            t2 = StopTime2 * 60;
            // Products of brightness and colour share, in percent. For example, Dim 50 with
            // ColdDim 10 gives 5, which is plotted as 5/100 = 0.05.
            Dim1_count = (Dim1 * ColdDim1 / 100);
            Dim2_calc = (Dim2 * ColdDim2 / 100);
            //若初始值和终点值相等
            if ((Dim1 == Dim2 && ColdDim1 == ColdDim2) || (Dim1 < 10 && Dim2 < 10 && ColdDim1 < 10 && ColdDim2 < 10)) {
                if ((Dim2 < 10 || ColdDim2 < 10)) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    return;
                }
                chartTim.Series[index].Points.AddXY(StopTime2, (Dim2_calc / 100));
                return;
            } else if ((Dim1 == 10 && Dim2 < 10) || (ColdDim1 == 10 && ColdDim2 < 10)) {
                chartTim.Series[index].Points.AddXY(StopTime2, (Dim1_count / 100));
                chartTim.Series[index].Points.AddXY(StopTime2, 0);
                return;
            } else if ((Dim2 == 10 && Dim1 < 10) || (ColdDim2 == 10 && ColdDim1 < 10)) {
                chartTim.Series[index].Points.AddXY(StopTime2, 0);
                if ((ColdDim2 >= 10 || Dim2 >= 10)) {
                    chartTim.Series[index].Points.AddXY(StopTime2, (Dim2_calc / 100));
                }
                return;
            } else if (ColdDim1 >= 90 && ColdDim1 <= 100 && ColdDim2 >= 90 && ColdDim2 <= 100 && Dim1 == Dim2) {
                chartTim.Series[index].Points.AddXY(StopTime2, (Dim1_count / 100));
                chartTim.Series[index].Points.AddXY(StopTime2, (Dim2_calc / 100));
                return;
            } else if (StartTime1 == StopTime2) {
                if ((Dim2 < 10 || ColdDim2 < 10)) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    return;
                }
                chartTim.Series[index].Points.AddXY(StopTime2, (Dim2_calc / 100));
                return;
            } else if ((Dim1_count < 1) && (ColdDim2 > 1)) {
                chartTim.Series[index].Points.AddXY(StartTime1, 0);
                // An end product of exactly 1 is drawn as a hold at 0 with a final step to 0.01,
                // and no ramp.
                if (Dim2_calc == 1) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                    return;
                } else if (StartTime1 == StopTime2) {
                    chartTim.Series[index].Points.AddXY(StartTime1, (Dim2_calc / 100));
                    return;
                } else if (Dim1 < 10) {
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1, 10f * ColdDim1 / 10000);
                } else if (ColdDim1 < 10) {
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    chartTim.Series[index].Points.AddXY(StartTime1, 10f * Dim1 / 10000);
                }
                HotOrColdValue = 1;
            } else if ((ColdDim1 < 1) && (Dim2_calc < 1)) {
                chartTim.Series[index].Points.AddXY(StartTime1, 0);
                chartTim.Series[index].Points.AddXY(StopTime2, 0);
                return;
            } else if ((ColdDim1 > 1) && (Dim2_calc < 1)) {
                HotOrColdValue = 2;
                if (StartTime1 == StopTime2) {
                    chartTim.Series[index].Points.AddXY(StartTime1, 0);
                    return;
                }
                if (Dim1 == 10 && Dim2 == 0 || ColdDim1 == 10 && ColdDim1 == 0) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    return;
                }
                if (ColdDim1 == 100 && ColdDim2 != 100) {
                    chartTim.Series[index].Points.AddXY(StartTime1, 90f * Dim1 / 10000);
                }
            } else if ((ColdDim1 > 1) && Dim2_calc >= 1) {
                HotOrColdValue = 3;
                if (StartTime1 == StopTime2) {
                    chartTim.Series[index].Points.AddXY(StartTime1, (Dim2_calc / 100));
                    return;
                }
                if (ColdDim1 == 100 && ColdDim2 < 90) {
                    chartTim.Series[index].Points.AddXY(StartTime1, 90f * Dim1 / 10000);
                }
            }
            // The ramp runs between clamped values: brightness and colour share never go below 10,
            // and a share above 90 is capped at 90 unless both shares are equal.
            if (Overrange1 < 10) {
                Overrange1 = 10;
            }
            if (Overrange2 < 10) {
                Overrange2 = 10;
            }
            // The start share is clamped first, and the end share is then compared with the
            // clamped value. For example, shares 95 and 100 become 90 and 90, while 95 and 95 stay
            // 95.
            if (Overrange3 < 10) {
                Overrange3 = 10;
            } else {
                if (Overrange3 > 90) {
                    if (Overrange4 != Overrange3) {
                        Overrange3 = 90;
                    }
                }
            }
            if (Overrange4 < 10) {
                Overrange4 = 10;
            } else {
                if (Overrange4 > 90) {
                    if (Overrange4 != Overrange3) {
                        Overrange4 = 90;
                    }
                }
            }
            double I;
            double R;
            //求一元一次方程
            double kt = ((Overrange2 - Overrange1) / (t2 - t1));
            double Bt = Overrange1 - kt * t1;
            double kt1 = ((Overrange4 - Overrange3) / (t2 - t1));
            double Bt2 = Overrange3 - kt1 * t1;
            // One sample per whole minute from t1 to t1 + (int)(t2 - t1), inclusive. For example,
            // Dim 100→50 and ColdDim 50→10 over t1 = 420 and t2 = 465 gives 0.5 at j = 0 and
            // 50*10/10000 = 0.05 at j = 45.
            for (int i = (int)(t2 - t1), j = 0; j <= i; j++) {
                I = kt * (t1 + j) + Bt;
                R = kt1 * (t1 + j) + Bt2;
                Dim1_calc = (I * R / 10000);
                double time1;
                time1 = (t1 + j) / 60;
                // Samples below 0.01 are skipped, so a near-zero part of the ramp leaves a gap
                // that the closing points fill.
                if (Dim1_calc >= 0.01) {
                    chartTim.Series[index].Points.AddXY(time1, Dim1_calc);
                }
            }
            // Mode 2 closes on the 10 % floor that the ramp was clamped to, for example
            // 10*ColdDim2/10000 = 0.06 for a share of 60. It then drops to 0 when the real end
            // value is under 10.
            if (HotOrColdValue == 2) {
                if (Dim2 <= 10 && ColdDim2 <= 10) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                    if (Dim2 < 10 || ColdDim2 < 10) {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                        return;
                    }
                } else if (Dim2 <= 10 && ColdDim2 > 10) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 10f * ColdDim2 / 10000);
                    if (Dim2 < 10) {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                        return;
                    }
                } else if (ColdDim2 <= 10 && Dim2 > 10) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 10f * Dim2 / 10000);
                    if (ColdDim2 < 10) {
                        chartTim.Series[index].Points.AddXY(StopTime2, 0);
                        return;
                    }
                }
            } else if (HotOrColdValue == 3) {
                if (Dim2 == 10 && ColdDim2 == 10) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0.01);
                } else if (Dim2 < 10 || ColdDim2 < 10) {
                    chartTim.Series[index].Points.AddXY(StopTime2, 0);
                    return;
                } else if (ColdDim2 == 100) {
                    chartTim.Series[index].Points.AddXY(StopTime2, Dim2 / 100);
                    return;
                } else {
                    chartTim.Series[index].Points.AddXY(StopTime2, Dim2_calc / 100);
                    return;
                }
            } else {
                if (ColdDim2 == 100) {
                    chartTim.Series[index].Points.AddXY(StopTime2, Dim2 / 100);
                    return;
                } else {
                    chartTim.Series[index].Points.AddXY(StopTime2, Dim2_calc / 100);
                    return;
                }
            }
        }
        /// <summary>
        /// Draws the single-colour curve from the adjusted global levels. It builds eleven (hour,
        /// fraction) points and walks the first (StepNo - 1) * 2 segments between them. Any
        /// exception raised while converting or plotting is shown in a message box rather than
        /// passed to the caller.
        /// </summary>
        private static void TimerTradCurve(Chart chartTim, int StepNo) {
            try {
                // This runs first because it rewrites the stored Dim values, and the Y values
                // below are read after it.
                SetTradDimCurve();
                // The minimum level as a fraction, used where a segment starts or ends at zero.
                // For example, TimerMindim 10 gives 0.1.
                double buf = GlobalClass.TimerMindim / 100d;
                chartTim.Series[0].Points.Clear();
                chartTim.Series[1].Points.Clear();
                chartTim.Series[2].Points.Clear();

                // Odd-numbered X values are where a fade begins and even-numbered ones are where
                // it ends, in cumulative hours, as in ChartStepDim.
                double X1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) + Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeM1) / 60; //T1
                double X2 = X1 + Convert.ToDouble(GlobalClass.lightLevel1.FadtimeM1) / 60;

                double X3 = X2 + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeM2) / 60; // T2
                double X4 = X3 + Convert.ToDouble(GlobalClass.lightLevel2.FadtimeM2) / 60;

                double X5 = X4 + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeM3) / 60;  // T3
                double X6 = X5 + Convert.ToDouble(GlobalClass.lightLevel3.FadtimeM3) / 60;

                double X7 = X6 + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) + Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeM4) / 60;  // T4
                double X8 = X7 + Convert.ToDouble(GlobalClass.lightLevel4.FadtimeM4) / 60;

                double X9 = X8 + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeM5) / 60;  // T5
                double X10 = X9 + Convert.ToDouble(GlobalClass.lightLevel5.FadtimeM5) / 60;

                // The last X is the fixed right edge at hour 19, where level 6 is still held.
                double[] Xbuf = new double[11] { X1, X2, X3, X4, X5, X6, X7, X8, X9, X10, 19 };
                // Y pairs match the X pairs: the value at each fade's start is the level being
                // left, and the value at its end is the next level. A hold between an even and an
                // odd X is therefore drawn flat.
                double[] Ybuf = new double[11] { (GlobalClass.lightLevel1.Dim1 / 100f), (GlobalClass.lightLevel2.Dim2 / 100f),  (GlobalClass.lightLevel2.Dim2 / 100f),  (GlobalClass.lightLevel3.Dim3 / 100f),
                    (GlobalClass.lightLevel3.Dim3 / 100f),  (GlobalClass.lightLevel4.Dim4 / 100f),  (GlobalClass.lightLevel4.Dim4 / 100f),  (GlobalClass.lightLevel5.Dim5 / 100f),
                    (GlobalClass.lightLevel5.Dim5 / 100f),  (GlobalClass.lightLevel6.Dim6 / 100f),  (GlobalClass.lightLevel6.Dim6 / 100f)};
                // StepNo must be 1 to 6. A value of 6 walks 10 segments and uses all eleven
                // points, and 1 draws only the opening point. A value above 6 reads past the
                // arrays, and the exception ends up in the catch below.
                int LightLevelStep = (StepNo - 1) * 2;

                #region warm
                // As in ChartStepDim, the first point has only a Y value, so level 1 is drawn from
                // the start of the chart.
                chartTim.Series[0].Points.AddY((GlobalClass.lightLevel1.Dim1 / 100f));
                for (int I = 0; I < LightLevelStep; I++) {
                    if (I == 0) {
                        chartTim.Series[0].Points.AddXY(Xbuf[I], Ybuf[I]);
                    }
                    // Equal values, or two different non-zero values, are drawn as a plain line.
                    // The branches below are reached only when the values differ and one of them
                    // is zero.
                    if (Ybuf[I] == Ybuf[I + 1] || (Ybuf[I] != Ybuf[I + 1] && Ybuf[I] != 0 && Ybuf[I + 1] != 0)) {
                        if (Ybuf[I] != 0 && Ybuf[I + 1] != 0) {
                            chartTim.Series[0].Points.AddXY(Xbuf[I], Ybuf[I]);
                        }
                    } else if (Ybuf[I] < Ybuf[I + 1] && Ybuf[I] < buf) {
                        // Instead of a slow rise from zero, the curve jumps vertically to the
                        // minimum level at the segment's start and ramps from there.
                        if (Ybuf[I + 1] > buf) {
                            //修正起始点
                            chartTim.Series[0].Points.AddXY(Xbuf[I], Ybuf[I]);
                            chartTim.Series[0].Points.AddXY(Xbuf[I], buf);
                        } else if (Ybuf[I + 1] == 0.01f && Ybuf[I] < buf) {
                            if (Ybuf[0] > buf) {
                                chartTim.Series[0].Points.AddXY(Xbuf[I], buf);
                            } else if (Ybuf[0] == buf) {
                                chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[I]);
                            }
                            chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[0]);
                        } else {
                            // Otherwise the low value is held to the segment's end, and the
                            // closing point then makes a vertical step.
                            chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[I]);
                        }
                    } else if (Ybuf[I] > Ybuf[I + 1]) {
                        if (Ybuf[I + 1] <= buf) {
                            if (Ybuf[I] >= buf) {
                                if (Ybuf[I + 1] == 0.01f) {
                                    if (Ybuf[0] == 0) {
                                        chartTim.Series[0].Points.AddXY(Xbuf[I + 1], buf);
                                    }
                                    chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[0]);
                                } else {
                                    chartTim.Series[0].Points.AddXY(Xbuf[I], Ybuf[I]);
                                    chartTim.Series[0].Points.AddXY(Xbuf[I + 1], buf);
                                }
                            } else {
                                // Starting below the minimum level, the value is held flat until
                                // the segment's end.
                                chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[I]);
                            }
                        }
                    }
                    // Every segment closes on its end point, which also serves as the start of the
                    // next segment.
                    chartTim.Series[0].Points.AddXY(Xbuf[I + 1], Ybuf[I + 1]);
                }
                #endregion warm
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Treats any level under 10 as off by setting it to 0.
        /// </summary>
        private static void SetWarmDim(ref int WarnDim) {
            if ((WarnDim < 10)) {
                WarnDim = 0;
            }
        }
        /// <summary>
        /// Adds one segment between hours X1 and X2 for integer percents Dim1 and Dim2, using
        /// GlobalClass.TimerMindim as the minimum visible level. For example, with Dim1 0, Dim2 50
        /// and a minimum of 10, the points are (X1, 0), (X1, 0.1) and (X2, 0.5).
        /// </summary>
        public static void SetTradionDraw(double X1, double X2, int Dim1, int Dim2, Chart chartTim, int Index) {
            // Equal values, or different values where neither is 0 or 1, get an ordinary start
            // point. A pair that differs, includes 0 or 1 and matches no branch below gets only
            // the end point.
            if ((Dim1 == Dim2) || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1)) {
                chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
            } else if ((Dim1 < Dim2 && Dim1 < GlobalClass.TimerMindim)) {
                if (Dim2 > 10) {
                    chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
                    chartTim.Series[Index].Points.AddXY(X1, GlobalClass.TimerMindim / 100f);
                } else {
                    chartTim.Series[Index].Points.AddXY(X2, Dim1 / 100f);
                }
            } else if ((Dim1 > Dim2 && Dim2 < GlobalClass.TimerMindim)) {
                if (Dim1 > 10) {
                    chartTim.Series[Index].Points.AddXY(X1, Dim1 / 100f);
                    chartTim.Series[Index].Points.AddXY(X2, GlobalClass.TimerMindim / 100f);
                } else {
                    chartTim.Series[Index].Points.AddXY(X2, Dim1 / 100f);
                }
            }
            chartTim.Series[Index].Points.AddXY(X2, Dim2 / 100f);
        }
        /// <summary>
        /// Rewrites the six stored Dim values in place before TimerTradCurve reads them.
        /// </summary>
        private static void SetTradDimCurve() {
            bool IsDim = false;
            // The adjustment mode is on when GlobalClass.ISClient is "ALL" or
            // GlobalClass.TimerEnZero is set.
            if (GlobalClass.ISClient == "ALL" || GlobalClass.TimerEnZero) {
                IsDim = true;
            } else {
                IsDim = false;
            }
            // Level 6 alone is passed true as the last argument.
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel1.Dim1, false);
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel2.Dim2, false);
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel3.Dim3, false);
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel4.Dim4, false);
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel5.Dim5, false);
            ClassFuncation.SetEnDim(IsDim, ref GlobalClass.lightLevel6.Dim6, true);
            // Only levels joined by a fade of more than zero minutes are passed in pairs to
            // SetgradualDim. A fade text that is not a number makes Convert.ToInt16 throw, and the
            // caller's catch shows the error.
            if (Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1) > 0)
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel1.Dim1, ref GlobalClass.lightLevel2.Dim2);
            if (Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2) > 0)
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel2.Dim2, ref GlobalClass.lightLevel3.Dim3);
            if (Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3) > 0)
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel3.Dim3, ref GlobalClass.lightLevel4.Dim4);
            if (Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4) > 0)
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel4.Dim4, ref GlobalClass.lightLevel5.Dim5);
            if (Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5) > 0)
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel5.Dim5, ref GlobalClass.lightLevel6.Dim6);
        }
        /// <summary>
        /// When IsOpen is false, each level stored as 0 is raised to GlobalClass.TimerMindim. When
        /// IsOpen is true, nothing changes.
        /// </summary>
        public static void SetTradDim(bool IsOpen) {
            if ((GlobalClass.lightLevel1.Dim1 == 0 && !IsOpen)) { GlobalClass.lightLevel1.Dim1 = GlobalClass.TimerMindim; }
            if ((GlobalClass.lightLevel2.Dim2 == 0 && !IsOpen)) { GlobalClass.lightLevel2.Dim2 = GlobalClass.TimerMindim; }
            if ((GlobalClass.lightLevel3.Dim3 == 0 && !IsOpen)) { GlobalClass.lightLevel3.Dim3 = GlobalClass.TimerMindim; }
            if ((GlobalClass.lightLevel4.Dim4 == 0 && !IsOpen)) { GlobalClass.lightLevel4.Dim4 = GlobalClass.TimerMindim; }
            if ((GlobalClass.lightLevel5.Dim5 == 0 && !IsOpen)) { GlobalClass.lightLevel5.Dim5 = GlobalClass.TimerMindim; }
            if ((GlobalClass.lightLevel6.Dim6 == 0 && !IsOpen)) { GlobalClass.lightLevel6.Dim6 = GlobalClass.TimerMindim; }
        }
        /// <summary>
        /// With this preset, level 1 holds 100 until 7 h and fades over 45 min to 50 at 7.75 h.
        /// That level holds until 11 h and fades over 40 min to 90. Levels 3 to 5 have no hold or
        /// fade, so 90 is kept until hour 19.
        /// </summary>
        public static void SettingTradionalDefaultValue() {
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

            // Each cold/warm pair set here sums to 100. ChartStepDim recomputes every warm share
            // as 100 minus the cold share, including level 6, which is not set here.
            if (GlobalClass.ColorSgFg) {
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
        /// This preset has five 2 h holds, each followed by a 60 min fade, stepping 100, 80, 60,
        /// 40, 20 and ending at 50. The fade boundaries fall at hours 2, 3, 5, 6, 8, 9, 11, 12, 14
        /// and 15, and the colour shares are left unchanged.
        /// </summary>
        public static void SettingTradionalTimeValue() {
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
        /// This preset has 3 h holds with zero fades, so the levels change in vertical steps at
        /// hours 3, 6, 9, 12 and 15. Each hold is encoded as 3*4 = 12, which is "0c".
        /// </summary>
        public static void SettingStepTimeValue() {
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
        #endregion
    }//类结束
}
