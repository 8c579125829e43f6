/*
 * Draws a night lighting schedule onto a WinForms Chart whose time axis runs from 15:00 to 10:00
 * the next day. The schedule has six brightness steps, each with a hold-end time and a fade-end
 * time. DarwMidNightTime is the entry point: it adjusts the step levels and stores the step times
 * in the static T fields. It then draws either cold and warm curves through RampCurve and
 * DrawColdGreenCurve, or one brightness line through DrawZero, DrawTotalTimer and
 * DrawGreenMidNight. Several helpers move GlobalClass step hours below 15 onto a 24-and-up scale
 * and restore them later.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// Keeps no instance state; besides the GlobalClass step records it holds only the ten step
    /// times that InitTime fills.
    /// </summary>
    static public class ClassCommonUnit
    {
        /// <summary>
        /// 时间转换绘图时间
        /// </summary>
        /// <param name="Hours">小时</param>
        /// <param name="Minutes">分钟</param>
        /// <returns></returns>
        public static DateTime SwitchDrawChart(int Hours, int Minutes)
        {
            DateTime RtnTime;
            // Hours 0 to 23 are read as clock time on the current date, while hours of 24 and up
            // come from the shifted scale and land on the next day; both branches build a DateTime
            // dated today from a time-only string.
            if (Hours <= 23)
            {
                // Padding turns (7, 5) into "07:05"; a minute value above 59 gives a string that
                // Convert.ToDateTime rejects with a FormatException.
                RtnTime = Convert.ToDateTime(Hours.ToString().PadLeft(2, '0') + ":" + Minutes.ToString().PadLeft(2, '0'));
            }
            else
            {
                DateTime tt = Convert.ToDateTime("23:00");
                // Example: (26, 30) gives 23:00 plus 3 hours plus 30 minutes, which is 02:30 on
                // the next day, so early-morning steps sit to the right of evening ones on the
                // chart.
                RtnTime = tt.AddHours(Hours - 23).AddMinutes(Minutes);
            }
            return RtnTime;
        }


        /// <summary>
        /// 计算总共画了几段，并报错关键点的亮度
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="Y1"></param>
        /// <returns></returns>
        public static int DrawTotalTimer(double StartTime, ref double Y1)
        {
            // Finds the part of the schedule a fractional hour falls in and the level there, in
            // Y1. It returns 0, 2, 4, 6 or 8 for the hold of steps 1 to 5, 1, 3, 5, 7 or 9 for the
            // fade after that hold, and 10 past the last fade. StartTime is fractional hours (18.5
            // is 18:30) compared with bounds on the shifted scale, so every bound is at least 15
            // and a value such as 2.0 returns 0.
            int flag = 0;
            // Shifts GlobalClass step hours below 15 up by 24 and leaves them shifted;
            // DrawGreenMidNight restores them at its end, and a second shift changes nothing.
            InitConverHour();

            double Hold1, Hold2, Hold3, Hold4, Hold5;
            double fade1, fade2, fade3, fade4, fade5;
            // Each bound is fractional hours: a hold end at 1:30 becomes 25 after the shift, plus
            // 30/60, giving 25.5.
            Hold1 = GlobalClass.lightLevelMidNight1.StopHoldtimeH1 + GlobalClass.lightLevelMidNight1.StopHoldtimeM1 / 60f;
            Hold2 = GlobalClass.lightLevelMidNight2.StopHoldtimeH2 + GlobalClass.lightLevelMidNight2.StopHoldtimeM2 / 60f;
            Hold3 = GlobalClass.lightLevelMidNight3.StopHoldtimeH3 + GlobalClass.lightLevelMidNight3.StopHoldtimeM3 / 60f;
            Hold4 = GlobalClass.lightLevelMidNight4.StopHoldtimeH4 + GlobalClass.lightLevelMidNight4.StopHoldtimeM4 / 60f;
            Hold5 = GlobalClass.lightLevelMidNight5.StopHoldtimeH5 + GlobalClass.lightLevelMidNight5.StopHoldtimeM5 / 60f;

            fade1 = GlobalClass.lightLevelMidNight1.StopFadtimeH1 + GlobalClass.lightLevelMidNight1.StopFadtimeM1 / 60f;
            fade2 = GlobalClass.lightLevelMidNight2.StopFadtimeH2 + GlobalClass.lightLevelMidNight2.StopFadtimeM2 / 60f;
            fade3 = GlobalClass.lightLevelMidNight3.StopFadtimeH3 + GlobalClass.lightLevelMidNight3.StopFadtimeM3 / 60f;
            fade4 = GlobalClass.lightLevelMidNight4.StopFadtimeH4 + GlobalClass.lightLevelMidNight4.StopFadtimeM4 / 60f;
            fade5 = GlobalClass.lightLevelMidNight5.StopFadtimeH5 + GlobalClass.lightLevelMidNight5.StopFadtimeM5 / 60f;

            // The tests run in schedule order, so each branch also knows StartTime is past every
            // earlier bound; hold ends are inclusive and fade ends exclusive.
            if (StartTime <= Hold1)
            {
                Y1 = GlobalClass.lightLevelMidNight1.Dim1;
                flag = 0;
                return flag;
            }
            else if (StartTime < fade1)
            {
                // Linear ramp from step 1's level at Hold1 to step 2's level at fade1; this branch
                // needs Hold1 < StartTime < fade1, so the two x values differ and the slope never
                // divides by zero.
                Y1 = MathLine(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight1.Dim1, fade1, Hold1, StartTime);
                // A ramp value of 10 or less is reported as the hold level with the even flag, so
                // callers treat the time as still inside the hold.
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight1.Dim1;
                    flag = 0;
                    return flag;
                }
                else
                {
                    flag = 1;
                    return flag;
                }
            }
            else if (StartTime <= Hold2)
            {
                Y1 = GlobalClass.lightLevelMidNight2.Dim2;
                flag = 2;
                return flag;
            }
            else if (StartTime < fade2)
            {
                // Same ramp rule for the fade from step 2 to step 3; the later fades repeat it one
                // step further each time.
                Y1 = MathLine(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight2.Dim2, fade2, Hold2, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight2.Dim2;
                    flag = 2;
                    return flag;
                }
                else
                {
                    flag = 3;
                    return flag;
                }
            }
            else if (StartTime <= Hold3)
            {
                Y1 = GlobalClass.lightLevelMidNight3.Dim3;
                flag = 4;
                return flag;
            }
            else if (StartTime < fade3)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight3.Dim3, fade3, Hold3, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight3.Dim3;
                    flag = 4;
                    return flag;
                }
                else
                {
                    flag = 5;
                    return flag;
                }
            }
            else if (StartTime <= Hold4)
            {
                Y1 = GlobalClass.lightLevelMidNight4.Dim4;
                flag = 6;
                return flag;
            }
            else if (StartTime < fade4)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight4.Dim4, fade4, Hold4, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight4.Dim4;
                    flag = 6;
                    return flag;
                }
                else
                {
                    flag = 7;
                    return flag;
                }
            }
            else if (StartTime <= Hold5)
            {
                Y1 = GlobalClass.lightLevelMidNight5.Dim5;
                flag = 8;
                return flag;
            }
            else if (StartTime < fade5)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight5.Dim5, fade5, Hold5, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight5.Dim5;
                    flag = 8;
                    return flag;
                }
                else
                {
                    flag = 9;
                    return flag;
                }
            }
            else
            {
                // Past fade5, step 6's level holds to the right edge of the chart.
                flag = 10;
                Y1 = GlobalClass.lightLevelMidNight6.Dim6;
                return flag;
            }
        }


        /// <summary>
        /// 15点以后数据转换
        /// </summary>
        /// <param name="Hours"></param>
        public static void ConverHours(ref int Hours)
        {
            // Maps clock hours 0 to 14 onto 24 to 38 so morning steps sort after evening ones: 3
            // becomes 27, 17 stays 17, and a second call leaves 27 as it is.
            if (Hours < 15)
            {
                Hours = Hours + 24;
            }
        }


        /// <summary>
        /// 计算一条直线的数学公式
        /// </summary>
        /// <param name="y2">第一个点的Y</param>
        /// <param name="y1">第二个点的Y</param>
        /// <param name="x2">第一个点的X</param>
        /// <param name="x1">第二个点的X</param>
        /// <param name="x3">需要计算的X</param>
        /// <returns></returns>
        private static double MathLine(int y2, int y1, double x2, double x1, double x3)
        {
            // Evaluates at x3 the line through (x1, y1) and (x2, y2), after raising both y values
            // to at least 10. Example: y1 = 100 at x1 = 17, y2 = 50 at x2 = 18, x3 = 17.5 gives k
            // = -50, m = 950 and a result of 75. Equal x values make k infinite or NaN, so callers
            // pass distinct x.
            double k = 0;
            double m = 0;
            double y3 = 0;
            // Because of this clamp a ramp from 100 down to 0 over one hour is computed as 100
            // down to 10, so it gives 55 at the half hour.
            if (y1 < 10)
            {
                y1 = 10;
            }
            if (y2 < 10)
            {
                y2 = 10;
            }
            k = (double)(y2 - y1) / (double)(x2 - x1);
            m = y2 - k * x2;
            y3 = k * x3 + m;

            return y3;
        }

        /// <summary>
        /// 画绿线-午夜灯(原来画法)
        /// </summary>
        /// <param name="chart2">绘图控件</param>
        /// <param name="RtnStart">起点位置</param>
        /// <param name="RtnEnd">终点位置</param>
        /// <param name="StartTime">预览开始时间</param>
        /// <param name="StartY1">亮度</param>
        /// <param name="EndTime">预览结束时间</param>
        /// <param name="EndY">亮度</param>
        public static void DrawGreenMidNight(Chart chart2, int RtnStart, int RtnEnd, string StartTime, double StartY1, string EndTime, double EndY)
        {
            //时间数组
            DateTime[] TimeArr = InitGreen();
            //亮度数据
            int[] Dim = {GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.Dim2,
                        GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight4.Dim4,
                        GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.Dim5,
                        GlobalClass.lightLevelMidNight6.Dim6};
            // Draws the preview of the single-brightness schedule into Series[2] from the start
            // time to the end time; RtnStart and RtnEnd are DrawTotalTimer flags for those times.
            // Dim holds the level reached at each TimeArr key time: index 0 is step 1 at its hold
            // end, and odd indexes are fade ends carrying the next step's level. The times arrive
            // as "0.00" strings of fractional hours, so "18.50" gives minute (int)(50 * 0.6) = 30.
            int sprtmin = (int)(Convert.ToInt16(StartTime.Substring(StartTime.IndexOf(".") + 1)) * 0.6);
            int spstrhour = Convert.ToInt16(StartTime.Substring(0, StartTime.IndexOf(".")));
            int endprtmin = (int)(Convert.ToInt16(EndTime.Substring(EndTime.IndexOf(".") + 1)) * 0.6);
            int endpstrhour = Convert.ToInt16(EndTime.Substring(0, EndTime.IndexOf(".")));

            // TimeArr is built from the hour scale GlobalClass holds at this moment;
            // DarwMidNightTime runs DrawTotalTimer first, so morning steps are shifted and fall on
            // the next day.
            chart2.Series[2].Points.Clear();
            // The preview starts at the start time with the level DrawTotalTimer found there,
            // divided by 100 because the chart plots fractions.
            chart2.Series[2].Points.AddXY(ClassCommonUnit.SwitchDrawChart(spstrhour, sprtmin), StartY1 / 100d);

            // When start and end lie in the same segment only the start and end points are drawn,
            // a straight line between them.
            if (RtnStart != RtnEnd)
            {
                // A start above the minimum that enters a segment whose key level is below it adds
                // a point at the minimum at that key time.
                if (StartY1 > GlobalClass.TimerMindim && Dim[RtnStart] < GlobalClass.TimerMindim)
                {
                    chart2.Series[2].Points.AddXY(TimeArr[RtnStart], GlobalClass.TimerMindim / 100f);
                }

                // Adjacent segments need only the one key point at TimeArr[RtnStart] between start
                // and end.
                if (RtnEnd - RtnStart <= 1)
                {
                    chart2.Series[2].Points.AddXY(TimeArr[RtnStart], Dim[RtnStart] / 100f);
                }
                else
                {
                    // Each pass draws the segment from key time r to r + 1 with the same rules as
                    // DrawZero. Example with TimerMindim 10, Dim[r] = 0 and Dim[r + 1] = 50:
                    // points (TimeArr[r], 0), (TimeArr[r], 0.10), then (TimeArr[r + 1], 0.50), a
                    // vertical jump to the minimum followed by a ramp. The loop stops one short of
                    // RtnEnd, so its last point is at TimeArr[RtnEnd - 1].
                    for (int r = RtnStart; r < RtnEnd - 1; r++)
                    {
                        if (Dim[r] == Dim[r + 1] || (Dim[r] != Dim[r + 1] && Dim[r] != 0 && Dim[r] != 1 && Dim[r + 1] != 0 && Dim[r + 1] != 1))
                        {
                            // Equal levels, or levels that are neither 0 nor 1, give a plain
                            // straight line to the next key point.
                            chart2.Series[2].Points.AddXY(TimeArr[r], Dim[r] / 100f);
                        }
                        else if (Dim[r] < Dim[r + 1] && Dim[r] < GlobalClass.TimerMindim)
                        {
                            if (Dim[r + 1] > GlobalClass.TimerMindim)
                            {
                                chart2.Series[2].Points.AddXY(TimeArr[r], Dim[r] / 100f);
                                chart2.Series[2].Points.AddXY(TimeArr[r], GlobalClass.TimerMindim / 100f);
                            }
                            else
                            {
                                // Rising but not past the minimum: the old level holds until
                                // TimeArr[r + 1], where the closing point of this pass jumps to
                                // the new level.
                                chart2.Series[2].Points.AddXY(TimeArr[r + 1], Dim[r] / 100f);
                            }
                        }
                        else if (Dim[r] > Dim[r + 1] && Dim[r + 1] < GlobalClass.TimerMindim)
                        {
                            if (Dim[r] > GlobalClass.TimerMindim)
                            {
                                chart2.Series[2].Points.AddXY(TimeArr[r], Dim[r] / 100f);
                                // Falling below the minimum from above it: a ramp down to the
                                // minimum by TimeArr[r + 1], then the closing point drops to the
                                // new level at that same time.
                                chart2.Series[2].Points.AddXY(TimeArr[r + 1], GlobalClass.TimerMindim / 100f);
                            }
                            else
                            {
                                chart2.Series[2].Points.AddXY(TimeArr[r + 1], Dim[r] / 100f);
                            }
                        }
                        chart2.Series[2].Points.AddXY(TimeArr[r + 1], Dim[r + 1] / 100f);
                    }
                }
                // An end with a visible level after a last key time below the minimum adds a
                // vertical rise from that key level up to the minimum.
                if (EndY >= 10 && Dim[RtnEnd - 1] < GlobalClass.TimerMindim)
                {
                    chart2.Series[2].Points.AddXY(TimeArr[RtnEnd - 1], Dim[RtnEnd - 1] / 100f);
                    chart2.Series[2].Points.AddXY(TimeArr[RtnEnd - 1], GlobalClass.TimerMindim / 100f);
                }
            }
            // The end point uses the level DrawTotalTimer found at the end time.
            chart2.Series[2].Points.AddXY(SwitchDrawChart(endpstrhour, endprtmin), EndY / 100d);
            // Undoes the 24-hour shift made by DrawTotalTimer, so GlobalClass again holds clock
            // hours 0 to 23.
            ReConverHours(ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ReConverHours(ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ReConverHours(ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ReConverHours(ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ReConverHours(ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ReConverHours(ref GlobalClass.lightLevelMidNight1.StopFadtimeH1);
            ReConverHours(ref GlobalClass.lightLevelMidNight2.StopFadtimeH2);
            ReConverHours(ref GlobalClass.lightLevelMidNight3.StopFadtimeH3);
            ReConverHours(ref GlobalClass.lightLevelMidNight4.StopFadtimeH4);
            ReConverHours(ref GlobalClass.lightLevelMidNight5.StopFadtimeH5);
        }

        /// <summary>
        /// 15.30返回15:30
        /// </summary>
        /// <param name="Hours"></param>
        public static void ReConverHours(ref int Hours)
        {
            // Reverse of ConverHours: 27 becomes 3, while hours of 23 and below stay as they are.
            if (Hours > 23)
            {
                Hours = Hours - 24;
            }
        }


        /// <summary>
        /// 计算色温数据（负数转16进制）
        /// </summary>
        /// <param name="iNumber"></param>
        /// <returns></returns>
        public static string NegativeToHexString(int iNumber)
        {
            // Returns uppercase hex without padding, with negative values as their 8-bit two's
            // complement.
            string value = string.Empty;
            if (iNumber < 0)//小于零  
            {
                iNumber = -iNumber;
                string tempbin = string.Empty;
                // The magnitude, padded to 8 binary digits, has its bits inverted and then 1
                // added. Example: -1 gives "00000001", inverted "11111110" = 254, plus 1 = 255,
                // "FF"; -128 gives "80".
                char[] bin = (Convert.ToString(iNumber, 2)).PadLeft(8, '0').ToArray();

                foreach (char x in bin)
                {
                    // Character code 48 is '0', so each 0 bit becomes "1" and each 1 bit becomes
                    // "0".
                    if (Convert.ToInt32(x) == 48)
                        tempbin += "1";
                    else
                        tempbin += "0";
                }

                int result = Convert.ToInt32(tempbin, 2) + 1;
                value = Convert.ToString(result, 16);
                value = value.ToUpper();
            }
            else
            {
                // Zero and positive values convert directly: 10 gives "A" and 255 gives "FF".
                value = Convert.ToString(iNumber, 16);
                value = value.ToUpper();
            }
            return value;
        }

        /// <summary>
        /// 16进制转负数：NegativeToHexString 的反向，80..FF 读作 -128..-1
        /// </summary>
        public static int HexStringToNegative(string strNumber)
        {
            // Round trip with NegativeToHexString: -5 becomes "FB", read here as 251, and 251 -
            // 256 gives back -5. Convert.ToInt32 throws a FormatException on text that is not hex.
            int iNumber = Convert.ToInt32(strNumber, 16);
            return iNumber > 127 ? iNumber - 256 : iNumber;
        }

        /// <summary>
        /// 时间转换绘制当前时间
        /// </summary>
        /// <param name="Hours">小时</param>
        /// <param name="Minutes">分钟</param>
        /// <returns></returns>
        public static DateTime SwitchCorrentDrawChart(int Hours, int Minutes)
        {
            DateTime RtnTime;
            // Takes clock hours 0 to 23: hours 15 to 23 stay on today and hours 0 to 14 go to the
            // next day, so (2, 30) gives 23:00 + 3 h + 30 min, next-day 02:30. That is the same
            // DateTime SwitchDrawChart(26, 30) gives after the shift, so T1Hold matches
            // InitGreen's first entry. Hours above 23 build strings like "25:00" that the parser
            // rejects.
            if (Hours >= 15)
            {
                RtnTime = Convert.ToDateTime(Hours.ToString().PadLeft(2, '0') + ":" + Minutes.ToString().PadLeft(2, '0'));
            }
            else
            {
                DateTime tt = Convert.ToDateTime("23:00");
                RtnTime = tt.AddHours(Hours + 1).AddMinutes(Minutes);
            }
            return RtnTime;
        }


        /// <summary>
        /// Hold-end and fade-end chart times of steps 1 to 5, refreshed by InitTime on each
        /// DarwMidNightTime call; TimeFlag reads T1Hold and the colour branch passes them to
        /// RampCurve.
        /// </summary>
        private static DateTime T1Hold;
        private static DateTime T1Fade;
        private static DateTime T2Hold;
        private static DateTime T2Fade;
        private static DateTime T3Hold;
        private static DateTime T3Fade;
        private static DateTime T4Hold;
        private static DateTime T4Fade;
        private static DateTime T5Hold;
        private static DateTime T5Fade;
        /// <summary>
        /// 计算时间(审阅)(自定义值)
        /// </summary>
        private static void InitTime()
        {

            // Reads clock hours, so it has to run while GlobalClass is unshifted; DarwMidNightTime
            // calls it before any helper shifts the hours.
            T1Hold = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight1.StopHoldtimeH1, GlobalClass.lightLevelMidNight1.StopHoldtimeM1);
            T1Fade = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight1.StopFadtimeH1, GlobalClass.lightLevelMidNight1.StopFadtimeM1);
            T2Hold = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight2.StopHoldtimeH2, GlobalClass.lightLevelMidNight2.StopHoldtimeM2);
            T2Fade = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight2.StopFadtimeH2, GlobalClass.lightLevelMidNight2.StopFadtimeM2);
            T3Hold = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight3.StopHoldtimeH3, GlobalClass.lightLevelMidNight3.StopHoldtimeM3);
            T3Fade = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight3.StopFadtimeH3, GlobalClass.lightLevelMidNight3.StopFadtimeM3);
            T4Hold = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight4.StopHoldtimeH4, GlobalClass.lightLevelMidNight4.StopHoldtimeM4);
            T4Fade = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight4.StopFadtimeH4, GlobalClass.lightLevelMidNight4.StopFadtimeM4);
            T5Hold = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight5.StopHoldtimeH5, GlobalClass.lightLevelMidNight5.StopHoldtimeM5);
            T5Fade = ClassCommonUnit.SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);

        }

        private static void EndConvertTime()
        {
            // Same restore as at the end of DrawGreenMidNight; on hours that are already unshifted
            // it changes nothing.
            ReConverHours(ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ReConverHours(ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ReConverHours(ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ReConverHours(ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ReConverHours(ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ReConverHours(ref GlobalClass.lightLevelMidNight1.StopFadtimeH1);
            ReConverHours(ref GlobalClass.lightLevelMidNight2.StopFadtimeH2);
            ReConverHours(ref GlobalClass.lightLevelMidNight3.StopFadtimeH3);
            ReConverHours(ref GlobalClass.lightLevelMidNight4.StopFadtimeH4);
            ReConverHours(ref GlobalClass.lightLevelMidNight5.StopFadtimeH5);
        }

        #region 午夜灯
        /// <summary>
        /// This redraws the night schedule. With ColorSgFg set, cold and warm curves are drawn with
        /// preview series 4 and 2. Otherwise one brightness line is drawn with its preview. Any
        /// exception is swallowed, so a bad value just leaves a partly drawn chart, with the step
        /// hours turned back to clock hours.
        /// </summary>
        public static void DarwMidNightTime(Chart chartTim, double MidNightStartTime, double MidNightEndTime)
        {
            try
            {
                //春亮度赋默认值
                SetMidNightDim();

                // Series 1 is left alone here; DarwMidTime draws its marker there.
                chartTim.Series[0].Points.Clear();
                chartTim.Series[2].Points.Clear();
                chartTim.Series[3].Points.Clear();
                chartTim.Series[4].Points.Clear();

                // Fills the T fields from clock hours before any drawing helper shifts them.
                InitTime();
                if (GlobalClass.ColorSgFg == true)
                {
                    GClassTime clsTime = new GClassTime();

                    //冷暖属性
                    chartTim.Legends[0].Enabled = true;

                    chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                    chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");

                    chartTim.Series[0].IsVisibleInLegend = true;
                    chartTim.Series[1].IsVisibleInLegend = true;
                    chartTim.Series[2].IsVisibleInLegend = false;
                    chartTim.Series[3].IsVisibleInLegend = false;
                    chartTim.Series[4].IsVisibleInLegend = false;


                    //冷暖总共
                    double Cold = GlobalClass.lightLevelMidNight1.ColdDim1 * GlobalClass.lightLevelMidNight1.Dim1 / 10000d;
                    // Each product is the step's share of that colour at its level, as a chart
                    // fraction: ColdDim 50 at Dim 80 gives 50 * 80 / 10000 = 0.4.
                    double Cold2 = GlobalClass.lightLevelMidNight2.ColdDim2 * GlobalClass.lightLevelMidNight2.Dim2 / 10000d;
                    double Cold3 = GlobalClass.lightLevelMidNight3.ColdDim3 * GlobalClass.lightLevelMidNight3.Dim3 / 10000d;
                    double Cold4 = GlobalClass.lightLevelMidNight4.ColdDim4 * GlobalClass.lightLevelMidNight4.Dim4 / 10000d;
                    double Cold5 = GlobalClass.lightLevelMidNight5.ColdDim5 * GlobalClass.lightLevelMidNight5.Dim5 / 10000d;
                    double Cold6 = GlobalClass.lightLevelMidNight6.ColdDim6 * GlobalClass.lightLevelMidNight6.Dim6 / 10000d;

                    // Each product is passed to SetColdWramDim by reference before plotting, so
                    // the plotted value is whatever that call leaves.
                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.ColdDim1, ref Cold);
                    // Series 3 gets an opening point with only a Y value, then step 1's hold end.
                    // Each RampCurve then appends the fade up to the next step, and the next hold
                    // end follows, giving hold, fade, hold and so on through step 6.
                    chartTim.Series[3].Points.AddY(Cold);
                    chartTim.Series[3].Points.AddXY(T1Hold, Cold);

                    // CurFadeTime equals the fade end and IsEndTime is true, so the whole fade is
                    // drawn.
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.ColdDim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, T1Hold, T1Fade, T1Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, ref Cold2);
                    chartTim.Series[3].Points.AddXY(T2Hold, Cold2);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, T2Hold, T2Fade, T2Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, ref Cold3);
                    chartTim.Series[3].Points.AddXY(T3Hold, Cold3);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, T3Hold, T3Fade, T3Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, ref Cold4);
                    chartTim.Series[3].Points.AddXY(T4Hold, Cold4);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.ColdDim5, T4Hold, T4Fade, T4Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.ColdDim5, ref Cold5);
                    chartTim.Series[3].Points.AddXY(T5Hold, Cold5);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.ColdDim5, GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.ColdDim6, T5Hold, T5Fade, T5Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.ColdDim6, ref Cold6);
                    // Step 6 holds until 23:00 + 11 h, the next day's 10:00, the right edge of the
                    // chart.
                    chartTim.Series[3].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), Cold6);
                    // Cold part of the preview, clipped to the given times, goes into Series[4];
                    // it reads only ColdDim and Dim, so it can run before the warm shares exist.
                    DrawColdGreenCurve(chartTim, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 4, true);

                    //暖
                    GlobalClass.lightLevelMidNight1.WarmDim1 = 100 - GlobalClass.lightLevelMidNight1.ColdDim1;
                    GlobalClass.lightLevelMidNight2.WarmDim2 = 100 - GlobalClass.lightLevelMidNight2.ColdDim2;
                    GlobalClass.lightLevelMidNight3.WarmDim3 = 100 - GlobalClass.lightLevelMidNight3.ColdDim3;
                    GlobalClass.lightLevelMidNight4.WarmDim4 = 100 - GlobalClass.lightLevelMidNight4.ColdDim4;
                    GlobalClass.lightLevelMidNight5.WarmDim5 = 100 - GlobalClass.lightLevelMidNight5.ColdDim5;
                    GlobalClass.lightLevelMidNight6.WarmDim6 = 100 - GlobalClass.lightLevelMidNight6.ColdDim6;

                    double Warm = GlobalClass.lightLevelMidNight1.WarmDim1 * GlobalClass.lightLevelMidNight1.Dim1 / 10000d;
                    double Warm2 = GlobalClass.lightLevelMidNight2.WarmDim2 * GlobalClass.lightLevelMidNight2.Dim2 / 10000d;
                    double Warm3 = GlobalClass.lightLevelMidNight3.WarmDim3 * GlobalClass.lightLevelMidNight3.Dim3 / 10000d;
                    double Warm4 = GlobalClass.lightLevelMidNight4.WarmDim4 * GlobalClass.lightLevelMidNight4.Dim4 / 10000d;
                    double Warm5 = GlobalClass.lightLevelMidNight5.WarmDim5 * GlobalClass.lightLevelMidNight5.Dim5 / 10000d;
                    double Warm6 = GlobalClass.lightLevelMidNight6.WarmDim6 * GlobalClass.lightLevelMidNight6.Dim6 / 10000d;

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.WarmDim1, ref Warm);
                    // The warm curve goes into Series[0] in the same hold and fade order as the
                    // cold one.
                    chartTim.Series[0].Points.AddY(Warm);
                    chartTim.Series[0].Points.AddXY(T1Hold, Warm);

                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.WarmDim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, T1Hold, T1Fade, T1Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, ref Warm2);
                    chartTim.Series[0].Points.AddXY(T2Hold, Warm2);


                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, T2Hold, T2Fade, T2Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, ref Warm3);
                    chartTim.Series[0].Points.AddXY(T3Hold, Warm3);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, T3Hold, T3Fade, T3Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, ref Warm4);
                    chartTim.Series[0].Points.AddXY(T4Hold, Warm4);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.WarmDim5, T4Hold, T4Fade, T4Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.WarmDim5, ref Warm5);
                    chartTim.Series[0].Points.AddXY(T5Hold, Warm5);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.WarmDim5, GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.WarmDim6, T5Hold, T5Fade, T5Fade, true);

                    clsTime.SetColdWramDim(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.WarmDim6, ref Warm6);
                    chartTim.Series[0].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), Warm6);
                    // Warm part of the preview goes into Series[2] with IsCold false.
                    DrawColdGreenCurve(chartTim, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 2, false);

                }
                else//////////////////单属性
                {
                    // Single-brightness branch: Series[0] starts with a Y-only point at step 1's
                    // level. Five DrawZero calls then add each step's hold end and fade end in
                    // order, ending at step 6's level.
                    chartTim.Legends[0].Enabled = false;

                    //第一点由暖光引出亮度为0
                    chartTim.Series[0].Points.AddY(GlobalClass.lightLevelMidNight1.Dim1 / 100f);

                    //第一个曲线
                    DrawZero(T1Hold, T1Fade, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight2.Dim2, chartTim);
                    DrawZero(T2Hold, T2Fade, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight3.Dim3, chartTim);
                    DrawZero(T3Hold, T3Fade, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight4.Dim4, chartTim);
                    DrawZero(T4Hold, T4Fade, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight5.Dim5, chartTim);
                    DrawZero(T5Hold, T5Fade, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight6.Dim6, chartTim);

                    // Step 6 holds to next-day 10:00, the right edge.
                    chartTim.Series[0].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), GlobalClass.lightLevelMidNight6.Dim6 / 100f);


                    double MidNightStartTimes = 0f;
                    double MidNightEndTimes = 0f;


                    // DrawTotalTimer turns both fractional hours into segment flags and levels and
                    // leaves the step hours shifted; DrawGreenMidNight needs them that way for its
                    // key times and restores them when done.
                    int Start = ClassCommonUnit.DrawTotalTimer(MidNightStartTime, ref MidNightStartTimes);
                    int End = ClassCommonUnit.DrawTotalTimer(MidNightEndTime, ref MidNightEndTimes);
                    DrawGreenMidNight(chartTim, Start, End, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightStartTimes, MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightEndTimes);
                }
            }
            catch (Exception ex)
            {
                // Step hours left on the 24+ scale by an interrupted draw go back to clock hours.
                EndConvertTime();
            }
        }

        /// <summary>
        /// 初始化换算时间
        /// </summary>
        private static void InitConverHour()
        {
            // Shifts each hold and fade hour below 15 by 24 in GlobalClass and leaves minutes
            // untouched; step 6 has no times to shift.
            ConverHours(ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ConverHours(ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ConverHours(ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ConverHours(ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ConverHours(ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ConverHours(ref GlobalClass.lightLevelMidNight1.StopFadtimeH1);
            ConverHours(ref GlobalClass.lightLevelMidNight2.StopFadtimeH2);
            ConverHours(ref GlobalClass.lightLevelMidNight3.StopFadtimeH3);
            ConverHours(ref GlobalClass.lightLevelMidNight4.StopFadtimeH4);
            ConverHours(ref GlobalClass.lightLevelMidNight5.StopFadtimeH5);
        }



        /// <summary>
        /// 初始时间
        /// </summary>
        /// <returns></returns>
        private static DateTime[] InitGreen()
        {
            // Eleven key times, the hold end and then the fade end for steps 1 to 5; the last
            // entry repeats step 5's fade end, so code reading index r + 1 up to 10 stays in
            // bounds. Morning steps land on the next day only if the hours were shifted
            // beforehand.
            DateTime[] TimeArr = new DateTime[11];
            TimeArr[0] = SwitchDrawChart(GlobalClass.lightLevelMidNight1.StopHoldtimeH1, GlobalClass.lightLevelMidNight1.StopHoldtimeM1);
            TimeArr[1] = SwitchDrawChart(GlobalClass.lightLevelMidNight1.StopFadtimeH1, GlobalClass.lightLevelMidNight1.StopFadtimeM1);
            TimeArr[2] = SwitchDrawChart(GlobalClass.lightLevelMidNight2.StopHoldtimeH2, GlobalClass.lightLevelMidNight2.StopHoldtimeM2);
            TimeArr[3] = SwitchDrawChart(GlobalClass.lightLevelMidNight2.StopFadtimeH2, GlobalClass.lightLevelMidNight2.StopFadtimeM2);
            TimeArr[4] = SwitchDrawChart(GlobalClass.lightLevelMidNight3.StopHoldtimeH3, GlobalClass.lightLevelMidNight3.StopHoldtimeM3);
            TimeArr[5] = SwitchDrawChart(GlobalClass.lightLevelMidNight3.StopFadtimeH3, GlobalClass.lightLevelMidNight3.StopFadtimeM3);
            TimeArr[6] = SwitchDrawChart(GlobalClass.lightLevelMidNight4.StopHoldtimeH4, GlobalClass.lightLevelMidNight4.StopHoldtimeM4);
            TimeArr[7] = SwitchDrawChart(GlobalClass.lightLevelMidNight4.StopFadtimeH4, GlobalClass.lightLevelMidNight4.StopFadtimeM4);
            TimeArr[8] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopHoldtimeH5, GlobalClass.lightLevelMidNight5.StopHoldtimeM5);
            TimeArr[9] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);
            TimeArr[10] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);
            return TimeArr;
        }

        /// <summary>
        ///  画冷暖总共午夜灯
        /// </summary>
        /// <param name="ChartGreen">绘图控件</param>
        /// <param name="StartTime">起始时间</param>
        /// <param name="EndTime">开始时间</param>
        /// <param name="index">行号</param>
        /// <param name="IsCold">逻辑值</param> 
        public static void DrawColdGreenCurve(Chart ChartGreen, string StartTime, string EndTime, int index, bool IsCold)
        {
            //轉換數據，15點為第一點
            InitConverHour();
            // Draws the cold or warm share of the schedule into Series[index] from StartTime to
            // EndTime, clamped to the window from 15:00 to next-day 10:00; the step hours are
            // shifted at the top and restored on both ways out.
            ChartGreen.Series[index].Points.Clear();

            //冷，暖總的亮度
            double Dim1, Dim2, Dim3, Dim4, Dim5, Dim6;
            double[] OneDim;//總亮度總和
            DateTime[] TimeGreen;//10個關鍵點存儲
            double[] X, Y;//關鍵x,y曲線

            //轉換曲線，根據時間
            int sprtmin = (int)(Convert.ToInt16(StartTime.Substring(StartTime.IndexOf(".") + 1)) * 0.6);
            // Same "0.00" fractional-hour parsing as DrawGreenMidNight; a start of "2.00" becomes
            // today's 02:00, before 15:00, and is clamped below, while "26.00" gives next-day
            // 02:00.
            int spstrhour = Convert.ToInt16(StartTime.Substring(0, StartTime.IndexOf(".")));
            int endprtmin = (int)(Convert.ToInt16(EndTime.Substring(EndTime.IndexOf(".") + 1)) * 0.6);
            int endpstrhour = Convert.ToInt16(EndTime.Substring(0, EndTime.IndexOf(".")));


            //開始時間，結束時間
            DateTime StartDateTime = SwitchDrawChart(spstrhour, sprtmin);
            DateTime EndDateTime = SwitchDrawChart(endpstrhour, endprtmin);
            // Today's 15:00, the left edge of the chart.
            DateTime fDateTime = ClassCommonUnit.SwitchCorrentDrawChart(15, 0);
            if (DateTime.Compare(StartDateTime, fDateTime) < 0)
            {
                StartDateTime = fDateTime;
            }

            // Next-day 10:00, the right edge of the chart.
            DateTime Enddate = ClassCommonUnit.SwitchCorrentDrawChart(10, 0);
            if (DateTime.Compare(EndDateTime, Enddate) > 0)
            {
                EndDateTime = Enddate;
            }

            if (IsCold)
            {
                // Colour share for each key index of the chosen curve.
                OneDim = new double[] { GlobalClass.lightLevelMidNight1.ColdDim1, GlobalClass.lightLevelMidNight1.ColdDim1, GlobalClass.lightLevelMidNight2.ColdDim2,
                    GlobalClass.lightLevelMidNight2.ColdDim2, GlobalClass.lightLevelMidNight3.ColdDim3, GlobalClass.lightLevelMidNight3.ColdDim3,
                    GlobalClass.lightLevelMidNight4.ColdDim4, GlobalClass.lightLevelMidNight4.ColdDim4, GlobalClass.lightLevelMidNight5.ColdDim5,
                    GlobalClass.lightLevelMidNight5.ColdDim5, GlobalClass.lightLevelMidNight6.ColdDim6};
                Dim1 = GlobalClass.lightLevelMidNight1.ColdDim1 * GlobalClass.lightLevelMidNight1.Dim1 / 10000d;
                Dim2 = GlobalClass.lightLevelMidNight2.ColdDim2 * GlobalClass.lightLevelMidNight2.Dim2 / 10000d;
                Dim3 = GlobalClass.lightLevelMidNight3.ColdDim3 * GlobalClass.lightLevelMidNight3.Dim3 / 10000d;
                Dim4 = GlobalClass.lightLevelMidNight4.ColdDim4 * GlobalClass.lightLevelMidNight4.Dim4 / 10000d;
                Dim5 = GlobalClass.lightLevelMidNight5.ColdDim5 * GlobalClass.lightLevelMidNight5.Dim5 / 10000d;
                Dim6 = GlobalClass.lightLevelMidNight6.ColdDim6 * GlobalClass.lightLevelMidNight6.Dim6 / 10000d;
            }
            else
            {
                OneDim = new double[] { GlobalClass.lightLevelMidNight1.WarmDim1, GlobalClass.lightLevelMidNight1.WarmDim1, GlobalClass.lightLevelMidNight2.WarmDim2,
                     GlobalClass.lightLevelMidNight2.WarmDim2,GlobalClass.lightLevelMidNight3.WarmDim3, GlobalClass.lightLevelMidNight3.WarmDim3,
                     GlobalClass.lightLevelMidNight4.WarmDim4, GlobalClass.lightLevelMidNight4.WarmDim4, GlobalClass.lightLevelMidNight5.WarmDim5,
                     GlobalClass.lightLevelMidNight5.WarmDim5, GlobalClass.lightLevelMidNight6.WarmDim6};

                Dim1 = GlobalClass.lightLevelMidNight1.WarmDim1 * GlobalClass.lightLevelMidNight1.Dim1 / 10000d;
                Dim2 = GlobalClass.lightLevelMidNight2.WarmDim2 * GlobalClass.lightLevelMidNight2.Dim2 / 10000d;
                Dim3 = GlobalClass.lightLevelMidNight3.WarmDim3 * GlobalClass.lightLevelMidNight3.Dim3 / 10000d;
                Dim4 = GlobalClass.lightLevelMidNight4.WarmDim4 * GlobalClass.lightLevelMidNight4.Dim4 / 10000d;
                Dim5 = GlobalClass.lightLevelMidNight5.WarmDim5 * GlobalClass.lightLevelMidNight5.Dim5 / 10000d;
                Dim6 = GlobalClass.lightLevelMidNight6.WarmDim6 * GlobalClass.lightLevelMidNight6.Dim6 / 10000d;
            }
            // Built after the shift at the top, so morning key times fall on the next day.
            TimeGreen = InitGreen();

            //關鍵x,y曲線
            Y = new double[] { GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight2.Dim2,
                GlobalClass.lightLevelMidNight2.Dim2,GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.Dim3,
                GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight5.Dim5,
                GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight6.Dim6};

            // Key index layout: an even r is the hold of step r / 2 + 1 ending at TimeGreen[r],
            // and an odd r is the fade from TimeGreen[r - 1] to TimeGreen[r], moving from Y[r] to
            // Y[r + 1]. X is share times level as a chart fraction, so Dim 80 with share 50 gives
            // 0.4.
            X = new double[] { Dim1, Dim1, Dim2, Dim2, Dim3, Dim3, Dim4, Dim4, Dim5, Dim5, Dim6 };


            DateTime StartX = StartDateTime;
            DateTime EndX = EndDateTime;

            // Segment indexes for the start and the end, in the key layout above.
            int flag = TimeFlag(StartX, TimeGreen);
            int EndFlag = TimeFlag(EndX, TimeGreen);

            // Start inside a hold: a level or share below 10 plots as 0.
            if(flag % 2 == 0)
            {
                if (OneDim[flag] < 10 || Y[flag] < 10)
                {
                    X[flag] = 0;
                }
                if ((EndFlag - flag) == 0)
                {
                    // When the end lies in the same hold, a flat line from start to end is all
                    // that is drawn.
                    ChartGreen.Series[index].Points.AddXY(StartX, X[flag]);
                    ChartGreen.Series[index].Points.AddXY(EndX, X[flag]);
                    //转换回来
                    EndConvertTime();
                    // This early return also restores the hours first.
                    return;
                }
                else
                {
                    ChartGreen.Series[index].Points.AddXY(StartX, X[flag]);
                }
                
            }
            else
            {
                // Start inside a fade: RampCurve with IsEndTime false draws only the part from
                // StartX to the fade end, and drawing then continues with the following hold.
                RampCurve(ChartGreen, index, Y[flag], OneDim[flag], Y[flag + 1], OneDim[flag + 1], TimeGreen[flag - 1], TimeGreen[flag], StartX, false);
                flag = flag + 1;
            }
            

            // Walks the remaining segments up to the end segment; holds add their end point, cut
            // at EndX for the last segment.
            for (int r = flag; r <= EndFlag; r++)
            {
                //加色温
                if (r % 2 == 0)
                {
                    if (OneDim[r] < 10 || Y[r] < 10)
                    {
                        X[r] = 0;
                    }
                    if (r == EndFlag)
                    {
                        // The end segment finishes at the clamped end time instead of its key
                        // time.
                        ChartGreen.Series[index].Points.AddXY(EndX, X[r]);
                    }
                    else
                    {
                        ChartGreen.Series[index].Points.AddXY(TimeGreen[r], X[r]);
                    }
                }
                else
                {
                    DateTime CurFadeTime = TimeGreen[r];
                    if (r == EndFlag)
                    {
                        CurFadeTime = EndX;
                    }
                    // Fades are drawn from their start; for the end segment CurFadeTime is EndX,
                    // so the ramp stops there.
                    RampCurve(ChartGreen, index, Y[r], OneDim[r], Y[r + 1], OneDim[r + 1], TimeGreen[r - 1], TimeGreen[r], CurFadeTime, true);

                    // Stops once a fade end lies past the clamped end time.
                    if (DateTime.Compare(TimeGreen[r], EndX) > 0)
                    {
                        break;
                    }
                }
            }

            //转换回来
            EndConvertTime();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="TimeGreen"></param>
        /// <returns></returns>
        private static int TimeFlag(DateTime StartTime, DateTime[] TimeGreen)
        {
            // Maps a chart time to a key index: 0 if step 1's hold end is after it, 1 if step 1's
            // fade end is after it or it equals T1Hold, otherwise the first i from 2 to 9 whose
            // key time is at or after it, else 10. With the SettingMidValue times 17:00, 18:00,
            // 20:00 and so on, 19:30 gives 2, step 2's hold. The T1Hold test gives 1 at exactly
            // step 1's hold end even when its fade has zero length.
            int flag = 255;
            if (DateTime.Compare(TimeGreen[0],StartTime) > 0)
            {
                flag = 0;
            }
            else if ((DateTime.Compare(TimeGreen[1], StartTime) > 0) || DateTime.Compare(T1Hold,StartTime) == 0)
            {
                flag = 1;
            }
            else if ((DateTime.Compare(TimeGreen[2], StartTime) >= 0))
            {
                flag = 2;
            }
            else if ((DateTime.Compare(TimeGreen[3], StartTime) >= 0))
            {
                flag = 3;
            }
            else if ((DateTime.Compare(TimeGreen[4], StartTime) >= 0))
            {
                flag = 4;
            }
            else if ((DateTime.Compare(TimeGreen[5], StartTime) >= 0))
            {
                flag = 5;
            }
            else if ((DateTime.Compare(TimeGreen[6], StartTime) >= 0))
            {
                flag = 6;
            }
            else if ((DateTime.Compare(TimeGreen[7], StartTime) >= 0))
            {
                flag = 7;
            }
            else if ((DateTime.Compare(TimeGreen[8], StartTime) >= 0))
            {
                flag = 8;
            }
            else if ((DateTime.Compare(TimeGreen[9], StartTime) >= 0))
            {
                flag = 9;
            }
            else
            {
                flag = 10;
            }
            return flag;
        }


        /// <summary>
        /// 审阅春亮度（自定义）
        /// </summary>
        private static void SetMidNightDim()
        {
            // IsEnZero is true when ISClient is "ALL" or TimerEnZero is set. Each step level is
            // passed by reference to SetEnDim, so whatever it changes stays in GlobalClass after
            // the draw.
            bool IsEnZero = GlobalClass.ISClient == "ALL" || GlobalClass.TimerEnZero;

            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight1.Dim1, false);
            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight2.Dim2, false);
            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight3.Dim3, false);
            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight4.Dim4, false);
            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight5.Dim5, false);
            ClassFuncation.SetEnDim(IsEnZero, ref GlobalClass.lightLevelMidNight6.Dim6, false);

            // Only steps whose fade end differs from their hold end, fades of non-zero length,
            // pass their own level and the next step's level by reference to SetgradualDim.
            if (GlobalClass.lightLevelMidNight1.StopFadtimeH1 != GlobalClass.lightLevelMidNight1.StopHoldtimeH1 || GlobalClass.lightLevelMidNight1.StopHoldtimeM1 != GlobalClass.lightLevelMidNight1.StopFadtimeM1)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight1.Dim1, ref GlobalClass.lightLevelMidNight2.Dim2);
            }
            if (GlobalClass.lightLevelMidNight2.StopFadtimeH2 != GlobalClass.lightLevelMidNight2.StopHoldtimeH2 || GlobalClass.lightLevelMidNight2.StopHoldtimeM2 != GlobalClass.lightLevelMidNight2.StopFadtimeM2)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight2.Dim2, ref GlobalClass.lightLevelMidNight3.Dim3);
            }
            if (GlobalClass.lightLevelMidNight3.StopFadtimeH3 != GlobalClass.lightLevelMidNight3.StopHoldtimeH3 || GlobalClass.lightLevelMidNight3.StopHoldtimeM3 != GlobalClass.lightLevelMidNight3.StopFadtimeM3)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight3.Dim3, ref GlobalClass.lightLevelMidNight4.Dim4);
            }
            if (GlobalClass.lightLevelMidNight4.StopFadtimeH4 != GlobalClass.lightLevelMidNight4.StopHoldtimeH4 || GlobalClass.lightLevelMidNight4.StopHoldtimeM4 != GlobalClass.lightLevelMidNight4.StopFadtimeM4)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight4.Dim4, ref GlobalClass.lightLevelMidNight5.Dim5);
            }
            if (GlobalClass.lightLevelMidNight5.StopFadtimeH5 != GlobalClass.lightLevelMidNight5.StopHoldtimeH5 || GlobalClass.lightLevelMidNight5.StopHoldtimeM5 != GlobalClass.lightLevelMidNight5.StopFadtimeM5)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight5.Dim5, ref GlobalClass.lightLevelMidNight6.Dim6);
            }
        }
        /// <summary>
        /// 画曲线1(红绿蓝用到)
        /// </summary>
        /// <param name="chartTim">绘制控件</param>
        /// <param name="index">行号</param>
        /// <param name="Dim1">亮度1</param>
        /// <param name="ColdDim1">冷暖1</param>
        /// <param name="Dim2">亮度2</param>
        /// <param name="ColdDim2">冷暖2</param>
        /// <param name="StartTime1">时间1</param>
        /// <param name="StopTime2">时间2</param>
        private static void RampCurve(Chart chartTim, int index, double Dim1, double ColdDim1, double Dim2, double ColdDim2, DateTime StartTime1, DateTime StopTime2, DateTime CurFadeTime, bool IsEndTime)
        {
            //转换为数值
            int B1Hold = StopTime2.Hour;
            // Appends one fade of a colour curve to Series[index]: the level moves from Dim1 to
            // Dim2 and the share from ColdDim1 to ColdDim2 between StartTime1 and StopTime2,
            // plotted as their product once per minute. With IsEndTime true it draws from
            // StartTime1 up to CurFadeTime; with false it draws from CurFadeTime to StopTime2.
            // Times become minutes since midnight of their own date, so 17:30 is 1050.
            int B1Fade = CurFadeTime.Hour;
            double Start = StartTime1.Hour * 60 + StartTime1.Minute;

            // A fade end at 00:xx on a later date than its start counts as hour 24, so a fade from
            // 23:00 to next-day 00:30 spans minutes 1380 to 1470.
            if ((StopTime2.Month > StartTime1.Month) || StopTime2.Day > StartTime1.Day)
            {
                if (StopTime2.Hour == 0)
                {
                    B1Hold = 24;
                }
            }

            double End = B1Hold * 60 + StopTime2.Minute;

            //HOLD点GAP,放到end
            double fade = End;

            // The cut time gets the same hour-24 rule; both branches test the same condition.
            if (IsEndTime)
            {
                if ((CurFadeTime.Day > StartTime1.Day || CurFadeTime.Month > StartTime1.Month) && CurFadeTime.Hour == 0)
                {
                    B1Fade = 24;
                }
            }
            else
            {
                if (CurFadeTime.Day > StartTime1.Day || CurFadeTime.Month > StartTime1.Month)
                {
                    if (CurFadeTime.Hour == 0)
                    {
                        B1Fade = 24;
                    }
                }
            }

            // fade becomes the cut time in minutes, replacing the end value it was given just
            // above.
            fade = B1Fade * 60 + CurFadeTime.Minute;

            DateTime EndTime = StopTime2;
            DateTime StartTime = StartTime1;

            // EndTime and StartTime become the visible ends of the drawn part: the end is pulled
            // back to the cut for IsEndTime, and the start is pushed forward to it otherwise.
            if (IsEndTime)
            {
                if (DateTime.Compare(StopTime2, CurFadeTime) > 0)
                {
                    EndTime = CurFadeTime;
                }
            }
            else
            {
                if (DateTime.Compare(CurFadeTime, StartTime1) > 0)
                {
                    StartTime = CurFadeTime;
                }
            }

            double E1, E2, Dim;
            byte flag = 0;  //0正常，1，红，2，加之绿，3加之蓝


            // E1 and E2 are level times share in percent: level 80 with share 50 gives 40, plotted
            // as 0.4.
            E1 = ((double)Dim1 * ColdDim1) / 100;
            E2 = ((double)Dim2 * ColdDim2) / 100;
            Dim = Dim1;
            double Dim3 = Dim2;
            double ColdDim = ColdDim1;
            double ColdDim3 = ColdDim2;

            // The shortcut cases below add one or two points at EndTime and skip the per-minute
            // ramp. Here nothing changes, or all four values are below 10, so the line just
            // continues to the end value, or to 0 when an end value is below 10.
            if ((Dim1 == Dim2) && (ColdDim1 == ColdDim2) || (Dim1 < 10d && Dim2 < 10d && ColdDim1 < 10d && ColdDim2 < 10d))
            {
                if (Dim2 < 10d || ColdDim2 < 10d)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                }
                return;
            }
            else if ((Dim1 == 10d && Dim2 < 10d) || (ColdDim1 == 10d && ColdDim2 < 10d))
            {
                // From exactly the minimum of 10 to below it: a vertical drop at the end time from
                // E1 to 0.
                chartTim.Series[index].Points.AddXY(EndTime, E1 / 100d);
                chartTim.Series[index].Points.AddXY(EndTime, 0);
                return;
            }
            else if ((Dim2 == 10d && Dim1 < 10d) || (ColdDim2 == 10d && ColdDim1 < 10d))
            {
                // From below 10 up to exactly 10: a vertical rise at the end time from 0 to E2,
                // unless both end values are below 10.
                chartTim.Series[index].Points.AddXY(EndTime, 0);
                if (!(ColdDim2 < 10 && Dim2 < 10))
                {
                    chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                }
                return;
            }
            else if ((ColdDim1 >= 90 && ColdDim1 <= 100) && (ColdDim2 >= 90 && ColdDim2 <= 100) && (Dim1 == Dim2))
            {
                // Shares of 90 to 100 at both ends with equal levels: a vertical step from E1 to
                // E2 at the end time.
                chartTim.Series[index].Points.AddXY(EndTime, E1 / 100d);
                chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                return;
            }
            else if (StartTime1 == StopTime2)
            {
                // A fade whose two times are equal places only the end value.
                if (Dim2 < 10d || ColdDim2 < 10d)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                }
                return;
            }
            else
            {
                // The remaining cases set flag, which picks the closing point after the ramp: 1
                // for a ramp up from off, 2 for a ramp down to off, and 3 for a ramp between
                // visible values.
                if ((E1 < 1d) && (E2 >= 1d))//冷暖
                {
                    // A rise from off is started only when drawing from the fade start, either
                    // with IsEndTime or with the cut placed at the fade start.
                    if (IsEndTime || StartTime1 == CurFadeTime)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime, 0);
                        // E2 of exactly 1, such as level 10 with share 10, gives just a step up to
                        // 0.01 at the end.
                        if (E2 == 1d)
                        {
                            chartTim.Series[index].Points.AddXY(EndTime, 0);
                            chartTim.Series[index].Points.AddXY(EndTime, 0.01);
                            return;
                        }
                        else if (StartTime1 == StopTime2)
                        {
                            chartTim.Series[index].Points.AddXY(StartTime, E2 / 100d);
                            return;
                        }
                        else
                        {
                            // The line jumps at the start from 0 to the clamped minimum, where the
                            // ramp below begins: level 5 with share 60 jumps to 10 * 60 / 10000 =
                            // 0.06.
                            if (Dim1 < 10)
                            {
                                chartTim.Series[index].Points.AddXY(StartTime, 0);
                                chartTim.Series[index].Points.AddXY(StartTime, 10d * ColdDim1 / 10000d);
                            }
                            else
                            {
                                if (ColdDim1 < 10)
                                {
                                    chartTim.Series[index].Points.AddXY(StartTime, 0);
                                    chartTim.Series[index].Points.AddXY(StartTime, 10d * Dim1 / 10000d);
                                }
                            }
                            // flag 1 lets the closing point use the default rule after the ramp.
                            flag = 1;
                        }
                    }
                }
                else if (E1 < 1d && E2 < 1d)//暖+冷=0
                {
                    //暖0
                    chartTim.Series[index].Points.AddXY(StartTime, 0);
                    //冷0
                    chartTim.Series[index].Points.AddXY(EndTime, 0);
                    return;
                }
                else if (ColdDim1 > 1d && E2 < 1d)//暖为0
                {
                    // Ramp down to off; the closing point after the ramp handles the drop.
                    flag = 2;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime, 0);
                        return;
                    }
                    else
                    {
                        //100當亮度100；90當0 ； 100 90當90
                        if ((Dim1 == 10d && Dim2 == 0.0d) || (ColdDim1 == 10d && ColdDim1 == 0))
                        {
                            // A drop from level 10 to level 0 gives just a 0 point at the end.
                            chartTim.Series[index].Points.AddXY(EndTime, 0);
                            return;
                        }
                        else if (ColdDim1 == 100 && (DateTime.Compare(StartTime1, CurFadeTime) == 0) && ColdDim2 != 100)
                        {
                            // A full share of 100 fading to another share starts with a point at
                            // share 90, because the ramp below caps shares above 90 at 90 when the
                            // two ends differ.
                            chartTim.Series[index].Points.AddXY(StartTime, 90d * Dim1 / 10000d);
                        }
                    }
                }
                else if ((ColdDim1 > 1d && E2 >= 1d))
                {
                    // Ramp between visible values; a zero-length fade only places the end value.
                    flag = 3;
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(StartTime, E2 / 100d);
                        return;
                    }
                    else
                    {
                        if (ColdDim1 == 100 && ColdDim2 < 90 && DateTime.Compare(StartTime1, CurFadeTime) == 0)
                        {
                            // Same start point at share 90 when a full share fades to a share
                            // below 90.
                            chartTim.Series[index].Points.AddXY(StartTime, 90d * Dim1 / 10000d);
                        }
                    }
                }
            }

            // Clamps for the ramp: levels and shares below 10 count as 10, and shares above 90
            // count as 90 unless both ends are equal, so a share going from 100 to 50 ramps from
            // 90 to 50.
            if (Dim < 10d)
            {
                Dim = 10d;
            }
            if (Dim3 < 10d)
            {
                Dim3 = 10d;
            }

            if (ColdDim < 10d)
            {
                ColdDim = 10d;
            }
            else if (ColdDim > 90d)
            {
                if (ColdDim3 != ColdDim)
                {
                    ColdDim = 90d;
                }
            }

            if (ColdDim3 < 10d)
            {
                ColdDim3 = 10d;
            }
            else if (ColdDim3 > 90d)
            {
                if (ColdDim3 != ColdDim)
                {
                    ColdDim3 = 90d;
                }
            }

            // Per-minute lines: level is a * t + c and share is b * t + d, with t in minutes since
            // midnight; fades whose two times are equal have returned before this point.
            double a = (Dim3 - Dim) / (End - Start);
            double c = Dim - a * Start;

            double b = (ColdDim3 - ColdDim) / (End - Start);
            double d = ColdDim - b * Start;

            // dd is the number of minutes to draw. Example: a fade from 17:00 (1020) to 18:00
            // (1080) cut at 17:40 (1060) with IsEndTime gives dd = 40.
            int dd = (int)(End - Start);
            if (IsEndTime)
            {
                if (fade < End)
                {
                    // IsEndTime with the cut before the fade end stops the ramp at the cut.
                    dd = (int)(fade - Start);
                }
            }
            else
            {
                if ((fade > Start) && (fade <= End))
                {
                    // Otherwise a cut inside the fade starts the ramp there and runs to the end,
                    // so dd counts from the cut.
                    dd = (int)(End - fade);
                }
            }
            double Dimnum, Colddim, www;
            // Example: level 100 to 50 at share 50 over 17:00 to 18:00 has a = -50/60, so at
            // minute 30 the level is 75 and the point is 75 * 50 / 10000 = 0.375.
            for (int minu = 0; minu <= dd; minu++)
            {
                double yuan;
                yuan = (Start + minu);
                if (!IsEndTime)
                {
                    yuan = (fade + minu);
                }
                Dimnum = a * yuan + c;
                Colddim = b * yuan + d;
                www = Dimnum * Colddim / 10000d;


                DateTime BookTime;
                // Point times step one minute from the fade start, or from the cut when drawing
                // the later part.
                BookTime = StartTime1.AddMinutes(minu);
                if (!IsEndTime)
                {
                    BookTime = CurFadeTime.AddMinutes(minu);
                }
                if (www >= 0.01d)
                {
                    // Products below 0.01 are not plotted, so an off stretch leaves a gap in the
                    // points.
                    chartTim.Series[index].Points.AddXY(BookTime, www);
                }
            }

            // A ramp cut before its end in IsEndTime mode stops here without a closing point.
            if (DateTime.Compare(StopTime2, CurFadeTime) > 0)
            {
                if (IsEndTime)
                {
                    return;
                }
            }

            if (flag == 2)
            {
                // Closing a ramp down: the ramp ended at the clamped value of 10, so a point goes
                // there, followed by a drop to 0 when the real end value is below 10. Level 5 with
                // share 60 closes at 0.06 and then 0.
                if (Dim2 <= 10 && ColdDim2 <= 10)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, 0.01);
                    if (Dim2 < 10 || ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(EndTime, 0);
                    }
                }
                else if (Dim2 <= 10 && ColdDim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, ColdDim2 * 10 / 10000d);
                    if (Dim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(EndTime, 0);
                    }
                }
                else if (ColdDim2 <= 10 && Dim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, Dim2 * 10 / 10000d);
                    if (ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(EndTime, 0);
                    }
                }
            }
            else if (flag == 3)
            {
                // Closing a ramp between visible values: exactly 10 and 10 gives 0.01, and an end
                // value below 10 gives 0.
                if (Dim2 == 10 && ColdDim2 == 10)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, 0.01);
                }
                else if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(EndTime, 0);
                }
                else if (ColdDim2 == 100)//冷100
                {
                    // A share of 100 was capped at 90 during the ramp, so the end jumps to the
                    // full level, Dim2 / 100.
                    chartTim.Series[index].Points.AddXY(EndTime, Dim2 / 100d);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                }
            }
            else
            {
                // Same closing rule for the other ramps: a full share ends at the level itself,
                // any other share at E2 / 100.
                if (ColdDim2 == 100)//冷100
                {
                    chartTim.Series[index].Points.AddXY(EndTime, Dim2 / 100d);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(EndTime, E2 / 100d);
                }
            }
        }


        /// <summary>
        /// 画一個點為0
        /// </summary>
        /// <param name="T1"></param>
        /// <param name="T2"></param>
        /// <param name="Dim1"></param>
        /// <param name="Dim2"></param>
        /// <param name="chartTim"></param>
        private static void DrawZero(DateTime T1, DateTime T2, int Dim1, int Dim2, Chart chartTim)
        {
            //當前和下一點相同或當前和下一點不相同，且不等0和1||下一點不相同，且不等0和1
            if (Dim1 == Dim2 || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1))
            {
                // Appends one step to Series[0]: level Dim1 held until T1, then the move to Dim2
                // by T2. The final point at T2 is added in every case.
                chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);
            }
            else if (Dim1 < Dim2 && Dim1 < GlobalClass.TimerMindim)
            {
                // Example with TimerMindim 10, Dim1 0 and Dim2 50: (T1, 0), (T1, 0.10), then (T2,
                // 0.50), a vertical jump to the minimum at the hold end followed by a ramp.
                if (Dim2 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);

                    chartTim.Series[0].Points.AddXY(T1, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    // Rising but not past the minimum: the level stays at Dim1 until T2, where the
                    // final point jumps up.
                    chartTim.Series[0].Points.AddXY(T2, Dim1 / 100f);
                }
            }
            else if (Dim1 > Dim2 && Dim2 < GlobalClass.TimerMindim)
            {
                // Falling below the minimum from above it: a ramp down to the minimum by T2, then
                // a drop to Dim2 at the same time.
                if (Dim1 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);

                    chartTim.Series[0].Points.AddXY(T2, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    // Both levels at or under the minimum: Dim1 holds until T2, where the final
                    // point steps to Dim2.
                    chartTim.Series[0].Points.AddXY(T2, Dim1 / 100f);
                }
            }
            chartTim.Series[0].Points.AddXY(T2, Dim2 / 100f);
        }


        /// <summary>
        /// 绘制单属性预览第一根复制到绿线
        /// </summary>
        /// <param name="chart2"></param>
        /// <param name="MidNight"></param>
        public static void DarwMidTime(Chart chart2, string MidNight)
        {
            // Draws a full-height vertical marker in Series[1] from 1 down to 0 at an "HH:MM"
            // time.
            chart2.Series[1].Points.Clear();
            string dspstr = MidNight.Replace(":", "");
            int slongtime = Convert.ToInt16(dspstr.Substring(0, 2));
            string slongmin = dspstr.Substring(2, 2);
            // Times whose first digit is 0 (00:00 to 09:59) move to the next day: "02:30" becomes
            // 23:30 plus 3 hours, next-day 02:30. A time such as "10:30" stays on today. The
            // string needs at least four digits once the colon is removed.
            if (dspstr.Substring(0, 1) != "0")
            {

                chart2.Series[1].Points.AddXY(Convert.ToDateTime(MidNight), 1);
                chart2.Series[1].Points.AddXY(Convert.ToDateTime(MidNight), 0);
            }
            else
            {
                chart2.Series[1].Points.AddXY(Convert.ToDateTime("23:" + slongmin).AddHours(slongtime + 1), 1);
                chart2.Series[1].Points.AddXY(Convert.ToDateTime("23:" + slongmin).AddHours(slongtime + 1), 0);
            }
        }
        #endregion

        /// <summary>
        /// 开启MidNight赋默认值
        /// </summary>
        /// <param name="IsOpen"></param>
        public static void SetMidDim(bool IsOpen)
        {
            // With IsOpen false, any step level of 0 is raised to TimerMindim; with IsOpen true
            // nothing changes.
            if (GlobalClass.lightLevelMidNight1.Dim1 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight1.Dim1 = GlobalClass.TimerMindim;
            }

            if (GlobalClass.lightLevelMidNight2.Dim2 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight2.Dim2 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelMidNight3.Dim3 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelMidNight4.Dim4 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight4.Dim4 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelMidNight5.Dim5 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight5.Dim5 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelMidNight6.Dim6 == 0 && !IsOpen)//关闭，赋值
            {
                GlobalClass.lightLevelMidNight6.Dim6 = GlobalClass.TimerMindim;
            }
        }

        /// <summary>
        /// 默认赋值
        /// </summary>
        public static void SettingMidDefaultValue()
        {
            // Preset for steps 1 to 6 in clock hours. Steps 4 and 5 both hold and fade at 10:00,
            // the chart's right edge, so their fades have zero length. Colour shares are set only
            // when ColorSgFg is on, and step 6's share is left as it was.
            GlobalClass.lightLevelMidNight1.Dim1 = 10;
            GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = 16;
            GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = 30;
            GlobalClass.lightLevelMidNight1.StopFadtimeH1 = 17;
            GlobalClass.lightLevelMidNight1.StopFadtimeM1 = 00;

            GlobalClass.lightLevelMidNight2.Dim2 = 100;
            GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = 00;
            GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = 00;
            GlobalClass.lightLevelMidNight2.StopFadtimeH2 = 00;
            GlobalClass.lightLevelMidNight2.StopFadtimeM2 = 50;

            GlobalClass.lightLevelMidNight3.Dim3 = 50;
            GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = 04;
            GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = 00;
            GlobalClass.lightLevelMidNight3.StopFadtimeH3 = 04;
            GlobalClass.lightLevelMidNight3.StopFadtimeM3 = 40;

            GlobalClass.lightLevelMidNight4.Dim4 = 90;
            GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = 10;
            GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = 00;
            GlobalClass.lightLevelMidNight4.StopFadtimeH4 = 10;
            GlobalClass.lightLevelMidNight4.StopFadtimeM4 = 00;

            GlobalClass.lightLevelMidNight5.Dim5 = 90;
            GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = 10;
            GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = 00;
            GlobalClass.lightLevelMidNight5.StopFadtimeH5 = 10;
            GlobalClass.lightLevelMidNight5.StopFadtimeM5 = 00;

            GlobalClass.lightLevelMidNight6.Dim6 = 90;

            if (GlobalClass.ColorSgFg)
            {
                GlobalClass.lightLevelMidNight1.ColdDim1 = 50;
                GlobalClass.lightLevelMidNight2.ColdDim2 = 50;
                GlobalClass.lightLevelMidNight3.ColdDim3 = 10;
                GlobalClass.lightLevelMidNight4.ColdDim4 = 60;
                GlobalClass.lightLevelMidNight5.ColdDim5 = 60;
            }
        }


        /// <summary>
        /// 恢复数据
        /// </summary>
        public static void SettingMidValue()
        {
            // Another preset running from 17:00 to 06:00, with levels falling from 100 to 20 and
            // step 6 at 50; colour shares are not touched. Step 3 fades into 00:00, which
            // ConverHours turns into hour 24.
            GlobalClass.lightLevelMidNight1.Dim1 = 100;
            GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = 17;
            GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = 00;
            GlobalClass.lightLevelMidNight1.StopFadtimeH1 = 18;
            GlobalClass.lightLevelMidNight1.StopFadtimeM1 = 00;

            GlobalClass.lightLevelMidNight2.Dim2 = 80;
            GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = 20;
            GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = 00;
            GlobalClass.lightLevelMidNight2.StopFadtimeH2 = 21;
            GlobalClass.lightLevelMidNight2.StopFadtimeM2 = 00;

            GlobalClass.lightLevelMidNight3.Dim3 = 60;
            GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = 23;
            GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = 00;
            GlobalClass.lightLevelMidNight3.StopFadtimeH3 = 00;
            GlobalClass.lightLevelMidNight3.StopFadtimeM3 = 00;

            GlobalClass.lightLevelMidNight4.Dim4 = 40;
            GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = 02;
            GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = 00;
            GlobalClass.lightLevelMidNight4.StopFadtimeH4 = 03;
            GlobalClass.lightLevelMidNight4.StopFadtimeM4 = 00;

            GlobalClass.lightLevelMidNight5.Dim5 = 20;
            GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = 005;
            GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = 00;
            GlobalClass.lightLevelMidNight5.StopFadtimeH5 = 006;
            GlobalClass.lightLevelMidNight5.StopFadtimeM5 = 00;

            GlobalClass.lightLevelMidNight6.Dim6 = 50;
        }
    }
}
