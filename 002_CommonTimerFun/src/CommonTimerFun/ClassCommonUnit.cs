/*
 * Encodes and decodes a six-step dimming schedule as hex text offset from a reference hour, and
 * plots it on a Windows Forms Chart that spans 15:00 today to 10:00 tomorrow. The schedule lives
 * in the shared GlobalClass.lightLevelMidNight1..6 fields. During computation, step hours below 15
 * are shifted to 24 and above, then shifted back later; because the shift writes the global
 * fields, every path that shifts must also restore. DarwMidNightTime drives drawing: it adjusts
 * levels and fills the static step DateTimes. It then draws either cold and warm curves via
 * RampCurve and DrawColdGreenCurve, or one level curve via DrawZero, DrawTotalTimer and
 * DrawGreenMidNight.
 */
using System;
using System.Linq;
using CommonLanguage;
using CommonClassGrp;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace CommonTimerFun
{
    public static class ClassCommonUnit
    {
        #region time attribute
        /// <summary>
        /// Chart DateTimes for each step's hold end and fade end, set by InitTime from unshifted
        /// clock hours so that an after-midnight time lands on tomorrow's date. DarwMidNightTime
        /// passes them to RampCurve and DrawZero, and TimeFlag compares against T1Hold;
        /// DrawTotalTimer declares local doubles with the same names that hide these fields.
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
        #endregion

        #region midnighttimer globalvalue convert to string
        /// <summary>
        /// midnighttimer globalvalue convert to string
        /// </summary>
        /// <param name="uMidTime"></param>
        /// <returns>string</returns>
        public static string MidNightTime(double uMidTime)
        {
            // Builds the frame step by step: for steps 1 to 5, two hex digits of level followed by
            // the four characters from RtnMidData, then step 6's level and a fixed E400 trailer.
            // That gives 36 characters when every field fits two digits. Levels come out in
            // lowercase hex and offsets in uppercase; Convert.ToInt32 with base 16 reads either
            // case back.
            string midTimerStr = "";
            // Each time is hours plus minutes as a fraction of an hour, e.g. 16 h 30 min gives
            // 16.5. The minutes are divided as float, so values such as 20/60 carry float rounding
            // into the double.
            double holdTime1 = (GlobalClass.lightLevelMidNight1.StopHoldtimeH1 + (float)GlobalClass.lightLevelMidNight1.StopHoldtimeM1 / 60);
            double fadTime1 = (GlobalClass.lightLevelMidNight1.StopFadtimeH1 + (float)GlobalClass.lightLevelMidNight1.StopFadtimeM1 / 60);
            double holdTime2 = (GlobalClass.lightLevelMidNight2.StopHoldtimeH2 + (float)GlobalClass.lightLevelMidNight2.StopHoldtimeM2 / 60);
            double fadTime2 = (GlobalClass.lightLevelMidNight2.StopFadtimeH2 + (float)GlobalClass.lightLevelMidNight2.StopFadtimeM2 / 60);
            double holdTime3 = (GlobalClass.lightLevelMidNight3.StopHoldtimeH3 + (float)GlobalClass.lightLevelMidNight3.StopHoldtimeM3 / 60);
            double fadTime3 = (GlobalClass.lightLevelMidNight3.StopFadtimeH3 + (float)GlobalClass.lightLevelMidNight3.StopFadtimeM3 / 60);
            double holdTime4 = GlobalClass.lightLevelMidNight4.StopHoldtimeH4 + (float)GlobalClass.lightLevelMidNight4.StopHoldtimeM4 / 60;
            double fadTime4 = GlobalClass.lightLevelMidNight4.StopFadtimeH4 + (float)GlobalClass.lightLevelMidNight4.StopFadtimeM4 / 60;
            double holdTime5 = GlobalClass.lightLevelMidNight5.StopHoldtimeH5 + (float)GlobalClass.lightLevelMidNight5.StopHoldtimeM5 / 60;
            double fadTime5 = GlobalClass.lightLevelMidNight5.StopFadtimeH5 + (float)GlobalClass.lightLevelMidNight5.StopFadtimeM5 / 60;

            // Example: Dim1 = 100 gives 64; with hold 17:00, fade 18:00 and uMidTime 24,
            // RtnMidData yields E4 then 3C, so this step reads 64E43C.
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight1.Dim1, 16).PadLeft(2, '0') + RtnMidData(holdTime1, fadTime1, uMidTime);
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight2.Dim2, 16).PadLeft(2, '0') + RtnMidData(holdTime2, fadTime2, uMidTime);
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight3.Dim3, 16).PadLeft(2, '0') + RtnMidData(holdTime3, fadTime3, uMidTime);
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight4.Dim4, 16).PadLeft(2, '0') + RtnMidData(holdTime4, fadTime4, uMidTime);
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight5.Dim5, 16).PadLeft(2, '0') + RtnMidData(holdTime5, fadTime5, uMidTime);
            // Step 6 contributes only its level; it has no hold or fade fields in this frame.
            midTimerStr += Convert.ToString(GlobalClass.lightLevelMidNight6.Dim6, 16).PadLeft(2, '0');
            midTimerStr += "E400";

            return midTimerStr;
        }
        #endregion

        #region time convert string to globalvalue
        /// <summary>
        /// time convert to string
        /// </summary>
        /// <param name="MidHoldTime"></param>
        /// <param name="MidFadTime"></param>
        /// <param name="MidTime"></param>
        /// <returns>string</returns>
        private static string RtnMidData(double MidHoldTime, double MidFadTime, double MidTime)
        {
            string str = "";
            int iTime = 0;
            // Times before 15:00 are moved past 24 so that a schedule running across midnight
            // keeps increasing, e.g. 02:00 becomes 26. MidTime is subtracted as given, with no
            // shift.
            if (MidHoldTime < 15)
            {
                MidHoldTime = MidHoldTime + 24;
            }
            if (MidFadTime < 15)
            {
                MidFadTime = MidFadTime + 24;
            }
            // Offset from MidTime in quarter hours, truncated toward zero: hold 17.0 with MidTime
            // 24 gives -28, and hold 17.1 gives (int)(-27.6) = -27. A negative offset goes out as
            // an 8-bit two's complement byte, so offsets must fit -128..127, about ±32 hours.
            iTime = (int)((MidHoldTime - MidTime) * 4);
            str += NegativeToHexString(iTime).PadLeft(2, '0');
            // A fade of exactly one hour is written as 3C, which is 60 in hex and the same value
            // the general branch yields. The equality test is exact, so hour fractions that do not
            // convert cleanly go to the else branch.
            if ((MidFadTime - MidHoldTime) == 1)
            {
                str += "3C";
            }
            else
            {
                // Fade length in minutes, rounded to nearest: 24.0 to 24.8333 gives (int)(49.99 +
                // 0.5) = 50, hex 32. It fits two digits only for 0 to 255 minutes, so the fade end
                // must not come before the hold end on the shifted scale.
                str += Convert.ToString((int)((MidFadTime - MidHoldTime) * 60 + 0.5), 16).PadLeft(2, '0');
            }
            return str;
        }
        #endregion

        #region set the start value and end value
        /// <summary>
        /// set the start value and end value
        /// </summary>
        /// <param name="Holdtime"></param>
        /// <param name="FadTime"></param>
        /// <param name="MidTime"></param>
        /// <param name="HoldHours"></param>
        /// <param name="HoldMinutes"></param>
        /// <param name="FadHours"></param>
        /// <param name="FadMintes"></param>
        private static void SetMidNightHoldTime(string Holdtime, string FadTime, double MidTime,
            ref int HoldHours, ref int HoldMinutes, ref int FadHours, ref int FadMintes)
        {
            // This is the inverse of RtnMidData. The hold byte is a signed quarter-hour offset
            // from MidTime, and the fade byte is unsigned minutes after the hold end.
            int KeepTime = HexStringToNegative(Holdtime);
            int FateTime = Convert.ToInt32(FadTime, 16);

            //HoldTime
            double StarHoldTimer = (double)KeepTime / 4 + MidTime;
            // Example: hold E4 (-28) and fade 3C (60) with MidTime 24 give StarHoldTimer -7 + 24 =
            // 17.0, i.e. 17:00, and EndTimer 1 + 17 = 18.0, i.e. 18:00. Because the hold byte
            // counts quarter hours, decoded hold minutes come out as 0, 15, 30 or 45 for a
            // whole-hour MidTime.
            HoldHours = (int)StarHoldTimer;
            HoldMinutes = (int)(StarHoldTimer * 60) % 60;

            //Fad Time
            double EndTimer = FateTime / 60f + StarHoldTimer;
            FadHours = (int)EndTimer;
            // Fade minutes are rounded rather than truncated, which absorbs float error from
            // FateTime / 60f. Example: 50 minutes after 24.0 makes EndTimer * 60 close to 1490,
            // and Math.Round gives 1490 % 60 = 50 with FadHours 24.
            FadMintes = ((int)Math.Round(EndTimer * 60)) % 60;

            // Hours above 23 wrap back to clock hours, so 24 h 50 min becomes 00:50. The outputs
            // stay on the 0 to 23 scale that InitTime and SwitchCorrentDrawChart expect.
            if (HoldHours > 23)
            {
                HoldHours = HoldHours - 24;
            }

            if (FadHours > 23)
            {
                FadHours = FadHours - 24;
            }
        }
        #endregion

        #region string of negative convert to decimal type
        /// <summary>
        /// string of negative convert to decimal type
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        private static int HexStringToNegative(string strNumber)
        {
            int iPos = 0;
            // Reads one byte of 8-bit two's complement. Values 0 to 127 are returned as is; 128 to
            // 255 become negative by subtracting 1 and inverting the eight bits. Example: E4 =
            // 228; 227 is 11100011, inverted 00011100 = 28, so the result is -28. FF gives -1 and
            // 80 gives -128.
            int iNumber = Convert.ToInt32(strNumber, 16);
            if (iNumber > 127)
            {
                int iOldNumber = (iNumber - 1);
                string strOldNumber = string.Empty;
                foreach (char c in Convert.ToString(iOldNumber, 2).PadLeft(8, '0').ToArray())
                {
                    // Character code 48 is '0', so each 0 bit becomes 1 and each 1 bit becomes 0.
                    strOldNumber += Convert.ToInt32(c) == 48 ? "1" : "0";
                }
                iPos = -Convert.ToInt32(strOldNumber, 2);
            }
            else
            {
                iPos = iNumber;
            }
            return iPos;
        }
        #endregion

        #region the Colour temperature convert to global value
        /// <summary>
        /// the Colour temperature convert to global value
        /// </summary>
        /// <param name="itemValue"></param>
        /// <param name="MidTime"></param>
        /// <param name="Coldstr"></param>
        public static void SetMidNightTime(ref string itemValue, double MidTime, string Coldstr)
        {
            // Reads the same step layout MidNightTime writes, but expects two characters before
            // step 1's level. Step 1 sits at offsets 2 to 7, step 2 at 8 to 13, and step 3's level
            // at 14; each step is level, hold byte and fade byte in hex. Decoded times are written
            // straight into the global hour and minute fields through ref.
            GlobalClass.lightLevelMidNight1.Dim1 = Convert.ToInt16(itemValue.Substring(2, 2), 16);
            string ins1HoldTime = itemValue.Substring(4, 2);
            string ins1FadTime = itemValue.Substring(6, 2);
            SetMidNightHoldTime(ins1HoldTime, ins1FadTime, MidTime, ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1,
                ref GlobalClass.lightLevelMidNight1.StopHoldtimeM1, ref GlobalClass.lightLevelMidNight1.StopFadtimeH1, ref GlobalClass.lightLevelMidNight1.StopFadtimeM1);

            GlobalClass.lightLevelMidNight2.Dim2 = Convert.ToInt16(itemValue.Substring(8, 2), 16);
            string ins2HoldTime = itemValue.Substring(10, 2);
            string ins2FadTime = itemValue.Substring(12, 2);
            SetMidNightHoldTime(ins2HoldTime, ins2FadTime, MidTime, ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2,
                ref GlobalClass.lightLevelMidNight2.StopHoldtimeM2, ref GlobalClass.lightLevelMidNight2.StopFadtimeH2, ref GlobalClass.lightLevelMidNight2.StopFadtimeM2);

            GlobalClass.lightLevelMidNight3.Dim3 = Convert.ToInt16(itemValue.Substring(14, 2), 16);
            // The string is cut after 16 characters, so the remaining fields are read relative to
            // the new start: step 3 times at 0 to 3, step 4 at 4 to 9, step 5 at 10 to 15. Because
            // itemValue is passed by ref, the caller's string is shortened too.
            itemValue = itemValue.Substring(16);

            string ins3HoldTime = itemValue.Substring(0, 2);
            string ins3FadTime = itemValue.Substring(2, 2);
            SetMidNightHoldTime(ins3HoldTime, ins3FadTime, MidTime, ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3,
                ref GlobalClass.lightLevelMidNight3.StopHoldtimeM3, ref GlobalClass.lightLevelMidNight3.StopFadtimeH3, ref GlobalClass.lightLevelMidNight3.StopFadtimeM3);

            GlobalClass.lightLevelMidNight4.Dim4 = Convert.ToInt16(itemValue.Substring(4, 2), 16);
            string ins4HoldTime = itemValue.Substring(6, 2);
            string ins4FadTime = itemValue.Substring(8, 2);
            SetMidNightHoldTime(ins4HoldTime, ins4FadTime, MidTime, ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4,
                ref GlobalClass.lightLevelMidNight4.StopHoldtimeM4, ref GlobalClass.lightLevelMidNight4.StopFadtimeH4, ref GlobalClass.lightLevelMidNight4.StopFadtimeM4);

            GlobalClass.lightLevelMidNight5.Dim5 = Convert.ToInt16(itemValue.Substring(10, 2), 16);
            string ins5HoldTime = itemValue.Substring(12, 2);
            string ins5FadTime = itemValue.Substring(14, 2);
            SetMidNightHoldTime(ins5HoldTime, ins5FadTime, MidTime, ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5,
                ref GlobalClass.lightLevelMidNight5.StopHoldtimeM5, ref GlobalClass.lightLevelMidNight5.StopFadtimeH5, ref GlobalClass.lightLevelMidNight5.StopFadtimeM5);

            // A second cut leaves step 6's level at offset 0, so the caller's itemValue ends up
            // starting there, 32 characters shorter. The input needs at least 34 characters or
            // Substring throws.
            itemValue = itemValue.Substring(16);
            GlobalClass.lightLevelMidNight6.Dim6 = Convert.ToInt16(itemValue.Substring(0, 2), 16);

        }
        #endregion

        #region switch the chart time
        /// <summary>
        /// switch the chart time
        /// </summary>
        /// <param name="Hours"></param>
        /// <param name="Minutes"></param>
        /// <returns></returns>
        public static DateTime SwitchDrawChart(int Hours, int Minutes)
        {
            DateTime dateBegincheng;

            if (Hours <= 23)
            {
                // Hours 0 to 23 are parsed as a time of day, which Convert.ToDateTime places on
                // today's date. Minutes must be 0 to 59 here or the parse fails.
                dateBegincheng = Convert.ToDateTime(Hours.ToString().PadLeft(2, '0') + ":" + Minutes.ToString().PadLeft(2, '0'));
            }
            else
            {
                // Hours of 24 and above, from the shifted scale, are counted on from 23:00 today,
                // so they fall on tomorrow: Hours 25, Minutes 30 gives 23:00 + 2 h + 30 min =
                // 01:30 tomorrow. This keeps after-midnight steps later than evening steps on the
                // chart.
                DateTime dateStart = Convert.ToDateTime("23:00");
                dateBegincheng = dateStart.AddHours(Hours - 23).AddMinutes((double)Minutes);
            }
            return dateBegincheng;
        }
        #endregion

        #region draw the time
        /// <summary>
        /// draw the time
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="Y1"></param>
        /// <returns></returns>
        public static int DrawTotalTimer(double StartTime, ref double Y1)
        {
            int TimeFlag = 0;
            // Shifts the global step hours below 15 to 24 and above and leaves them shifted; the
            // caller must undo this afterwards, as DrawGreenMidNight does with ReConverHours. A
            // second call changes nothing because shifted hours are no longer below 15, so
            // DarwMidNightTime can call this method twice in a row.
            InitConverHour();

            // Times as fractional hours on the shifted scale, e.g. 01:30 read as 25.5, so
            // comparisons with StartTime hold only if it uses the same scale.
            double T1Hold = (GlobalClass.lightLevelMidNight1.StopHoldtimeH1 + (float)GlobalClass.lightLevelMidNight1.StopHoldtimeM1 / 60);
            double T2Hold = (GlobalClass.lightLevelMidNight2.StopHoldtimeH2 + (float)GlobalClass.lightLevelMidNight2.StopHoldtimeM2 / 60);
            double T3Hold = (GlobalClass.lightLevelMidNight3.StopHoldtimeH3 + (float)GlobalClass.lightLevelMidNight3.StopHoldtimeM3 / 60);
            double T4Hold = (GlobalClass.lightLevelMidNight4.StopHoldtimeH4 + (float)GlobalClass.lightLevelMidNight4.StopHoldtimeM4 / 60);
            double T5Hold = (GlobalClass.lightLevelMidNight5.StopHoldtimeH5 + (float)GlobalClass.lightLevelMidNight5.StopHoldtimeM5 / 60);

            double T1Fade = (GlobalClass.lightLevelMidNight1.StopFadtimeH1 + (float)GlobalClass.lightLevelMidNight1.StopFadtimeM1 / 60);
            double T2Fade = (GlobalClass.lightLevelMidNight2.StopFadtimeH2 + (float)GlobalClass.lightLevelMidNight2.StopFadtimeM2 / 60);
            double T3Fade = (GlobalClass.lightLevelMidNight3.StopFadtimeH3 + (float)GlobalClass.lightLevelMidNight3.StopFadtimeM3 / 60);
            double T4Fade = (GlobalClass.lightLevelMidNight4.StopFadtimeH4 + (float)GlobalClass.lightLevelMidNight4.StopFadtimeM4 / 60);
            double T5Fade = (GlobalClass.lightLevelMidNight5.StopFadtimeH5 + (float)GlobalClass.lightLevelMidNight5.StopFadtimeM5 / 60);

            // Walks the timeline in order and returns the segment StartTime falls in. Even flags
            // 0, 2, 4, 6 and 8 are the holds of steps 1 to 5, odd flags 1 to 9 are the fades
            // toward the next step, and 10 is after step 5's fade, at step 6's level. Y1 receives
            // the level at StartTime.
            if (StartTime <= T1Hold)
            {
                Y1 = GlobalClass.lightLevelMidNight1.Dim1;
                TimeFlag = 0;
            }
            else if (StartTime < T1Fade)
            {
                // Linear interpolation between (T1Hold, Dim1) and (T1Fade, Dim2): with 17.0 to
                // 18.0 and 100 to 80, StartTime 17.5 gives 90. This branch is reached only when
                // T1Hold < StartTime < T1Fade, so the divisor in MathLine cannot be zero.
                Y1 = MathLine(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight1.Dim1, T1Fade, T1Hold, StartTime);
                // A result at or below 10 counts as still in the hold: Y1 falls back to the step's
                // own level and the flag to the hold flag. Since MathLine raises both ends to at
                // least 10, this happens exactly when both levels are at most 10.
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight1.Dim1;
                    TimeFlag = 0;
                }

                else
                {
                    TimeFlag = 1;
                }
            }
            else if (StartTime <= T2Hold)
            {
                Y1 = GlobalClass.lightLevelMidNight2.Dim2;
                TimeFlag = 2;
            }
            else if (StartTime < T2Fade)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight2.Dim2, T2Fade, T2Hold, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight2.Dim2;
                    TimeFlag = 2;
                }
                else
                {
                    TimeFlag = 3;
                }
            }
            else if (StartTime <= T3Hold)
            {
                Y1 = GlobalClass.lightLevelMidNight3.Dim3;
                TimeFlag = 4;
            }
            else if (StartTime < T3Fade)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight3.Dim3, T3Fade, T3Hold, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight3.Dim3;
                    TimeFlag = 4;
                }
                else
                {
                    TimeFlag = 5;
                }
            }
            else if (StartTime <= T4Hold)
            {
                Y1 = GlobalClass.lightLevelMidNight4.Dim4;
                TimeFlag = 6;
            }
            else if (StartTime < T4Fade)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight4.Dim4, T4Fade, T4Hold, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight4.Dim4;
                    TimeFlag = 6;
                }
                else
                {
                    TimeFlag = 7;
                }
            }

            else if (StartTime <= T5Hold)
            {
                Y1 = GlobalClass.lightLevelMidNight5.Dim5;
                TimeFlag = 8;
            }
            else if (StartTime < T5Fade)
            {
                Y1 = MathLine(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight5.Dim5, T5Fade, T5Hold, StartTime);
                if (Y1 <= 10)
                {
                    Y1 = GlobalClass.lightLevelMidNight5.Dim5;
                    TimeFlag = 8;
                }
                else
                {
                    TimeFlag = 9;
                }
            }
            else
            {
                // Past step 5's fade end, the level is step 6's.
                TimeFlag = 10;
                Y1 = GlobalClass.lightLevelMidNight6.Dim6;
            }

            return TimeFlag;
        }
        #endregion

        #region converthours
        /// <summary>
        /// mathline converthours
        /// </summary>
        /// <param name="Hours"></param>
        public static void ConverHours(ref int Hours)
        {
            // Moves hours 0 to 14 onto 24 to 38 so after-midnight times sort after evening times;
            // ReConverHours undoes it for values above 23. Hours 15 to 23 are unchanged, so a
            // second call has no effect.
            if (Hours < 15)
            {
                Hours = Hours + 24;
            }
        }
        #endregion

        #region mathline
        /// <summary>
        /// get the math line
        /// </summary>
        /// <param name="y1"></param>
        /// <param name="y2"></param>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        /// <param name="x3"></param>
        /// <returns></returns>
        private static double MathLine(int y2, int y1, double x2, double x1, double x3)
        {
            double y3 = 0;
            double k = 0;
            double b = 0;
            // Both levels are raised to at least 10 before the line is built, so values
            // interpolated between the two points never drop below 10.
            if (y1 < 10)
            {
                y1 = 10;
            }

            if (y2 < 10)
            {
                y2 = 10;
            }
            // Slope and intercept of the line through (x1, y1) and (x2, y2), evaluated at x3. The
            // parameter order puts y2 first, and DrawTotalTimer passes the next step's level as y2
            // and the fade end as x2. Example: y1 100 at 17 and y2 80 at 18 give k -20 and b 440,
            // and x3 17.5 gives 90.
            k = (double)(y2 - y1) / (x2 - x1);
            b = y2 - k * x2;
            y3 = k * x3 + b;
            return y3;
        }
        #endregion

        #region drawgreenmidnight
        /// <summary>
        /// draw the green curse
        /// </summary>
        /// <param name="chart2"></param>
        /// <param name="RtnStart"></param>
        /// <param name="RtnEnd"></param>
        /// <param name="StartTime"></param>
        /// <param name="StartY1"></param>
        /// <param name="EndTime"></param>
        /// <param name="EndY"></param>
        public static void DrawGreenMidNight(Chart chart2, int RtnStart, int RtnEnd, string StartTime, double StartY1, string EndTime, double EndY)
        {
            // Breakpoint times come from SwitchDrawChart, which needs the global hours still
            // shifted. DrawTotalTimer leaves them that way, so this method must run after it and
            // before the restore at the end.
            DateTime[] TimeGreen = InitGreen();
            // Dim[i] is the level reached at TimeGreen[i]. Index 0 is the end of step 1's hold at
            // Dim1, 1 the end of its fade at Dim2, and 2 the end of step 2's hold at Dim2,
            // continuing up to 9 at Dim6. The flags from DrawTotalTimer index this array, whose
            // ten entries cover flags 0 to 9.
            int[] Dim = { GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.Dim3, 
            GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight6.Dim6 };

            //start time 
            int sub = (int)((Convert.ToInt16(StartTime.Substring(StartTime.IndexOf(".") + 1))) * 0.6);
            // StartTime is hours with two decimals, as written by ToString("0.00") under the
            // invariant culture. The decimals are hundredths of an hour, scaled by 0.6 to minutes
            // and truncated: 17.50 gives 17:30, 17.33 gives 17:19, and 25.25 gives hour 25, minute
            // 15, drawn at 01:15 tomorrow. Without a "." the Substring call throws.
            int Hours = Convert.ToInt16(StartTime.Substring(0, StartTime.IndexOf(".")));

            //End time
            int subEnd = (int)((Convert.ToInt16(EndTime.Substring(EndTime.IndexOf(".") + 1))) * 0.6);
            int HoursEnd = Convert.ToInt16(EndTime.Substring(0, EndTime.IndexOf(".")));

            // The highlight series is rebuilt from scratch, starting at the start point. Levels
            // are plotted as fractions, so 90 becomes 0.9.
            chart2.Series[2].Points.Clear();
            chart2.Series[2].Points.AddXY(SwitchDrawChart(Hours, sub), StartY1 / 100);

            //Draw the first twolineYdata
            if (RtnStart != RtnEnd)
            {
                // When start and end fall in different segments, the breakpoints between them are
                // added. If the start level is above TimerMindim but the first breakpoint's level
                // is below it, an extra point at TimerMindim is placed at that breakpoint first.
                if (((StartY1 > GlobalClass.TimerMindim) & (Dim[RtnStart] < GlobalClass.TimerMindim)))
                {
                    chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], GlobalClass.TimerMindim / 100f);
                }
                // Adjacent segments need only the first breakpoint. This branch is also taken when
                // RtnEnd is smaller than RtnStart.
                if (RtnEnd - RtnStart <= 1)
                {
                    chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], Dim[RtnStart] / 100f);
                }
                else
                {
                    for (; RtnStart < RtnEnd - 1; )
                    {
                        // For each pair of consecutive breakpoints, a plain point is added when
                        // the levels match or when neither level is 0 or 1. Otherwise one side is
                        // at 0 or 1, and the inner branches draw vertical steps at TimerMindim.
                        // DrawZero applies the same rules to the level curve.
                        if ((Dim[RtnStart] == Dim[RtnStart + 1]) || (Dim[RtnStart] != Dim[RtnStart + 1] && Dim[RtnStart] != 0 && Dim[RtnStart] != 1 && Dim[RtnStart + 1] != 0 && Dim[RtnStart + 1] != 1))
                        {
                            chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], Dim[RtnStart] / 100f);
                        }
                        else if (Dim[RtnStart] < Dim[RtnStart + 1] && Dim[RtnStart] <= GlobalClass.TimerMindim)
                        {
                            // Rising from at or below TimerMindim: if the next level reaches
                            // TimerMindim, the curve jumps vertically at this breakpoint from the
                            // current level to TimerMindim. Otherwise the current level is held
                            // flat to the next breakpoint.
                            if (Dim[RtnStart + 1] >= GlobalClass.TimerMindim)
                            {
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], Dim[RtnStart] / 100f);
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], GlobalClass.TimerMindim / 100f);
                            }
                            else
                            {
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart + 1], Dim[RtnStart] / 100f);
                            }
                        }
                        else if (Dim[RtnStart] > Dim[RtnStart + 1] && Dim[RtnStart + 1] <= GlobalClass.TimerMindim)
                        {
                            // Falling to at or below TimerMindim: if the current level is at least
                            // TimerMindim, the line slopes down to TimerMindim at the next
                            // breakpoint, and the point added after this block drops vertically to
                            // the lower level. Otherwise the current level is held flat to the
                            // next breakpoint.
                            if (Dim[RtnStart] >= GlobalClass.TimerMindim)
                            {
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart], Dim[RtnStart] / 100f);
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart + 1], GlobalClass.TimerMindim / 100f);
                            }
                            else
                            {
                                chart2.Series[2].Points.AddXY(TimeGreen[RtnStart + 1], Dim[RtnStart] / 100f);
                            }
                        }
                        // Every pair ends on the next breakpoint at its own level, which is where
                        // the next iteration picks up.
                        chart2.Series[2].Points.AddXY(TimeGreen[RtnStart + 1], Dim[RtnStart + 1] / 100f);
                        RtnStart++;
                    }
                }
                // If the end level is at least 10 while the last breakpoint sits at or below
                // TimerMindim, a vertical step from that level up to TimerMindim is added before
                // the end point.
                if ((EndY >= 10) && (Dim[RtnEnd - 1] <= GlobalClass.TimerMindim))
                {
                    chart2.Series[2].Points.AddXY(TimeGreen[RtnEnd - 1], Dim[RtnEnd - 1] / 100f);
                    chart2.Series[2].Points.AddXY(TimeGreen[RtnEnd - 1], GlobalClass.TimerMindim / 100f);
                }
            }
            // The end point closes the highlight. Every shifted hold and fade hour is then
            // restored to clock hours, undoing the InitConverHour call made inside DrawTotalTimer.
            chart2.Series[2].Points.AddXY(SwitchDrawChart(HoursEnd, subEnd), EndY / 100);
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
        #endregion

        #region ReConverHours
        /// <summary>
        /// ReConverHours
        /// </summary>
        /// <param name="Hours"></param>
        public static void ReConverHours(ref int Hours)
        {
            // Undoes ConverHours: 24 to 38 go back to 0 to 14. Values 0 to 23 are left alone, so
            // calling this on unshifted hours has no effect.
            if (Hours > 23)
            {
                Hours = Hours - 24;
            }

        }
        #endregion

        #region neagative to hexstring
        /// <summary>
        /// neagative to hexstring
        /// </summary>
        /// <param name="iNumber"></param>
        /// <returns></returns>
        public static string NegativeToHexString(int iNumber)
        {
            string strHex = string.Empty;
            // Writes a negative value as 8-bit two's complement by inverting the magnitude bit by
            // bit and adding 1. Example: for -28, 28 is 00011100, inverted 11100011 = 227, plus 1
            // gives 228 = E4. -1 gives FF and -128 gives 80. RtnMidData pads the result to two
            // digits.
            if (iNumber < 0)
            {
                iNumber = -iNumber;
                string strNumber = string.Empty;

                foreach (char c in Convert.ToString(iNumber, 2).PadLeft(8, '0').ToArray())
                {
                    strNumber += Convert.ToInt32(c) == 48 ? "1" : "0";
                }
                int iOldNumber = Convert.ToInt32(strNumber, 2) + 1;
                strHex = Convert.ToString(iOldNumber, 16).ToUpper();
            }
            else
            {
                // Non-negative values are plain uppercase hex, e.g. 0 gives 0 and 60 gives 3C.
                // Anything above 127 would be read back as negative by HexStringToNegative.
                strHex = Convert.ToString(iNumber, 16).ToUpper();
            }
            return strHex;
        }
        #endregion

        #region SwitchCorrentDrawChart
        /// <summary>
        /// SwitchCorrentDrawChart
        /// </summary>
        /// <param name="Hours"></param>
        /// <param name="Minutes"></param>
        /// <returns></returns>
        public static DateTime SwitchCorrentDrawChart(int Hours, int Minutes)
        {
            DateTime dateBegincheng;

            // Unlike SwitchDrawChart, this takes clock hours 0 to 23. Hours 15 to 23 land today,
            // and 0 to 14 are placed on tomorrow by counting from 23:00, e.g. 2 h 30 min gives
            // 23:00 + 3 h + 30 min = 02:30 tomorrow. Shifted hours of 24 and more would fail the
            // time parse here.
            if (Hours >= 15)
            {
                dateBegincheng = Convert.ToDateTime(Hours.ToString().PadLeft(2, '0') + ":" + Minutes.ToString().PadLeft(2, '0'));
            }
            else
            {
                DateTime dateStart = Convert.ToDateTime("23:00");
                dateBegincheng = dateStart.AddHours(Hours + 1).AddMinutes((double)Minutes);
            }
            return dateBegincheng;
        }
        #endregion

        #region InitTime
        /// <summary>
        /// Init time
        /// </summary>
        private static void InitTime()
        {
            // Must run while the global hours are unshifted, since SwitchCorrentDrawChart expects
            // 0 to 23. DarwMidNightTime calls it before any InitConverHour.
            T1Hold = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight1.StopHoldtimeH1, GlobalClass.lightLevelMidNight1.StopHoldtimeM1);
            T1Fade = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight1.StopFadtimeH1, GlobalClass.lightLevelMidNight1.StopFadtimeM1);

            T2Hold = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight2.StopHoldtimeH2, GlobalClass.lightLevelMidNight2.StopHoldtimeM2);
            T2Fade = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight2.StopFadtimeH2, GlobalClass.lightLevelMidNight2.StopFadtimeM2);

            T3Hold = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight3.StopHoldtimeH3, GlobalClass.lightLevelMidNight3.StopHoldtimeM3);
            T3Fade = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight3.StopFadtimeH3, GlobalClass.lightLevelMidNight3.StopFadtimeM3);

            T4Hold = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight4.StopHoldtimeH4, GlobalClass.lightLevelMidNight4.StopHoldtimeM4);
            T4Fade = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight4.StopFadtimeH4, GlobalClass.lightLevelMidNight4.StopFadtimeM4);

            T5Hold = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight5.StopHoldtimeH5, GlobalClass.lightLevelMidNight5.StopHoldtimeM5);
            T5Fade = SwitchCorrentDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);
        }
        #endregion

        #region EndConvertTime
        /// <summary>
        /// EndConvertTime
        /// </summary>
        private static void EndConvertTime()
        {
            // Undoes InitConverHour for the ten hold and fade hour fields. Neither method touches
            // the minute fields.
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
        #endregion

        #region Draw MidNight Timer
        /// <summary>
        /// Draw MidNight Timer
        /// </summary>
        /// <param name="chartTim"></param>
        public static void DarwMidNightTime(Chart chartTim, double MidNightStartTime, double MidNightEndTime)
        {
            // An exception ends the draw without being rethrown, and the chart keeps whatever
            // points were added before the failure.
            try
            {
                // Levels are adjusted first through ClassFuncation, and the adjusted values are
                // written back to the globals before anything reads them for drawing.
                SetMidNightDim();
                #region DarwMidNightTime

                //clear datapoint
                chartTim.Series[0].Points.Clear();
                // Series 0, 2, 3 and 4 are rebuilt on every draw. Series 1 is not cleared here;
                // DarwMidTime clears and redraws it separately.
                chartTim.Series[2].Points.Clear();
                chartTim.Series[3].Points.Clear();
                chartTim.Series[4].Points.Clear();
                #region initTime

                InitTime();
                #endregion
                // ColorSgFg selects the two-channel view: cold goes in series 3 with its highlight
                // in 4, and warm in series 0 with its highlight in 2. Otherwise a single level
                // curve goes in series 0 and its highlight in 2.
                if (GlobalClass.ColorSgFg)
                {

                    GClassTime TimeClass = new GClassTime();
                    chartTim.Legends[0].Enabled = true;
                    chartTim.Series[1].Name = TransCtr.Translate("Cold Curve");
                    chartTim.Series[0].Name = TransCtr.Translate("Warm Curve");
                    chartTim.Series[0].IsVisibleInLegend = true;
                    chartTim.Series[1].IsVisibleInLegend = true;
                    chartTim.Series[2].IsVisibleInLegend = false;
                    chartTim.Series[3].IsVisibleInLegend = false;
                    chartTim.Series[4].IsVisibleInLegend = false;

                    #region Draw the cold and warm Curve
                    // Plotted cold output is level times cold share, both in percent, as a
                    // fraction: level 80 with 50% cold gives 80 * 50 / 10000 = 0.4. SetColdWramDim
                    // may then change the value through ref before it is plotted.
                    double Line1ColdDim1 = ((double)GlobalClass.lightLevelMidNight1.ColdDim1 * (double)GlobalClass.lightLevelMidNight1.Dim1 / 10000);
                    double Line2ColdDim2 = ((double)GlobalClass.lightLevelMidNight2.ColdDim2 * (double)GlobalClass.lightLevelMidNight2.Dim2 / 10000);
                    double Line3ColdDim3 = ((double)GlobalClass.lightLevelMidNight3.ColdDim3 * (double)GlobalClass.lightLevelMidNight3.Dim3 / 10000);
                    double Line4ColdDim4 = ((double)GlobalClass.lightLevelMidNight4.ColdDim4 * (double)GlobalClass.lightLevelMidNight4.Dim4 / 10000);
                    double Line5ColdDim5 = ((double)GlobalClass.lightLevelMidNight5.ColdDim5 * (double)GlobalClass.lightLevelMidNight5.Dim5 / 10000);
                    double Line6ColdDim6 = ((double)GlobalClass.lightLevelMidNight6.ColdDim6 * (double)GlobalClass.lightLevelMidNight6.Dim6 / 10000);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.ColdDim1, ref Line1ColdDim1);
                    // AddY adds a point with no X value ahead of the dated points. The AddXY call
                    // then places step 1's output at its hold end, and RampCurve draws the fade to
                    // step 2.
                    chartTim.Series[3].Points.AddY(Line1ColdDim1);
                    chartTim.Series[3].Points.AddXY(T1Hold, Line1ColdDim1);
                    // CurFadeTime is the fade end itself and IsEndTime is true, so the ramp is
                    // drawn in full without clipping.
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.ColdDim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, T1Hold, T1Fade, T1Fade, true);


                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, ref Line2ColdDim2);
                    chartTim.Series[3].Points.AddXY(T2Hold, Line2ColdDim2);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.ColdDim2, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, T2Hold, T2Fade, T2Fade, true);


                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, ref Line3ColdDim3);
                    chartTim.Series[3].Points.AddXY(T3Hold, Line3ColdDim3);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.ColdDim3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, T3Hold, T3Fade, T3Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, ref Line4ColdDim4);
                    chartTim.Series[3].Points.AddXY(T4Hold, Line4ColdDim4);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.ColdDim4, GlobalClass.lightLevelMidNight5.Dim5,
                        GlobalClass.lightLevelMidNight5.ColdDim5, T4Hold, T4Fade, T4Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.ColdDim5, ref Line5ColdDim5);
                    chartTim.Series[3].Points.AddXY(T5Hold, Line5ColdDim5);
                    RampCurve(chartTim, 3, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.ColdDim5, GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.ColdDim6, T5Hold, T5Fade, T5Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.ColdDim6, ref Line6ColdDim6);
                    // The last point is at 23:00 plus 11 hours, which is 10:00 tomorrow and the
                    // right edge of the chart window, held at step 6's cold output.
                    chartTim.Series[3].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), Line6ColdDim6);
                    // The invariant culture guarantees a "." decimal separator, which
                    // DrawColdGreenCurve searches for when splitting hours from hundredths. Series
                    // 4 receives the cold highlight.
                    DrawColdGreenCurve(chartTim, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 4, true);


                    #region Warm Curve
                    // The warm share is stored back into the globals as 100 minus the cold share,
                    // e.g. cold 60 gives warm 40. This must happen before the DrawColdGreenCurve
                    // call with IsCold false below, which reads WarmDim.
                    GlobalClass.lightLevelMidNight1.WarmDim1 = 100 - GlobalClass.lightLevelMidNight1.ColdDim1;
                    GlobalClass.lightLevelMidNight2.WarmDim2 = 100 - GlobalClass.lightLevelMidNight2.ColdDim2;
                    GlobalClass.lightLevelMidNight3.WarmDim3 = 100 - GlobalClass.lightLevelMidNight3.ColdDim3;
                    GlobalClass.lightLevelMidNight4.WarmDim4 = 100 - GlobalClass.lightLevelMidNight4.ColdDim4;
                    GlobalClass.lightLevelMidNight5.WarmDim5 = 100 - GlobalClass.lightLevelMidNight5.ColdDim5;
                    GlobalClass.lightLevelMidNight6.WarmDim6 = 100 - GlobalClass.lightLevelMidNight6.ColdDim6;

                    double Line1WarmDim1 = (double)GlobalClass.lightLevelMidNight1.WarmDim1 * (double)GlobalClass.lightLevelMidNight1.Dim1 / 10000;
                    double Line2WarmDim2 = (double)GlobalClass.lightLevelMidNight2.WarmDim2 * (double)GlobalClass.lightLevelMidNight2.Dim2 / 10000;
                    double Line3WarmDim3 = (double)GlobalClass.lightLevelMidNight3.WarmDim3 * (double)GlobalClass.lightLevelMidNight3.Dim3 / 10000;
                    double Line4WarmDim4 = (double)GlobalClass.lightLevelMidNight4.WarmDim4 * (double)GlobalClass.lightLevelMidNight4.Dim4 / 10000;
                    double Line5WarmDim5 = (double)GlobalClass.lightLevelMidNight5.WarmDim5 * (double)GlobalClass.lightLevelMidNight5.Dim5 / 10000;
                    double Line6WarmDim6 = (double)GlobalClass.lightLevelMidNight6.WarmDim6 * (double)GlobalClass.lightLevelMidNight6.Dim6 / 10000;

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.WarmDim1, ref Line1WarmDim1);
                    chartTim.Series[0].Points.AddY(Line1WarmDim1);
                    chartTim.Series[0].Points.AddXY(T1Hold, Line1WarmDim1);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight1.WarmDim1, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, T1Hold, T1Fade, T1Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, ref Line2WarmDim2);
                    chartTim.Series[0].Points.AddXY(T2Hold, Line2WarmDim2);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight2.WarmDim2, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, T2Hold, T2Fade, T2Fade, true);


                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, ref Line3WarmDim3);
                    chartTim.Series[0].Points.AddXY(T3Hold, Line3WarmDim3);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight3.WarmDim3, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, T3Hold, T3Fade, T3Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, ref Line4WarmDim4);
                    chartTim.Series[0].Points.AddXY(T4Hold, Line4WarmDim4);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight4.WarmDim4, GlobalClass.lightLevelMidNight5.Dim5,
                        GlobalClass.lightLevelMidNight5.WarmDim5, T4Hold, T4Fade, T4Fade, true);


                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.WarmDim5, ref Line5WarmDim5);
                    chartTim.Series[0].Points.AddXY(T5Hold, Line5WarmDim5);
                    RampCurve(chartTim, 0, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight5.WarmDim5, GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.WarmDim6, T5Hold, T5Fade, T5Fade, true);

                    TimeClass.SetColdWramDim(GlobalClass.lightLevelMidNight6.Dim6, GlobalClass.lightLevelMidNight6.WarmDim6, ref Line6WarmDim6);
                    chartTim.Series[0].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), Line6WarmDim6);

                    // The warm highlight goes to series 2. DrawColdGreenCurve shifts and restores
                    // the hours itself, so the cold and warm calls do not interfere.
                    DrawColdGreenCurve(chartTim, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 2, false);
                    #endregion
                    #endregion

                }
                else
                {
                    // Single-channel view: no legend, one level curve.
                    chartTim.Legends[0].Enabled = false;

                    #region Draw Line1 to Line6

                    // Levels are plotted as fractions of 100. DrawZero adds each hold end and fade
                    // end, turning changes to or from 0 or 1 into steps at TimerMindim.
                    chartTim.Series[0].Points.AddY(GlobalClass.lightLevelMidNight1.Dim1 / 100f);
                    DrawZero(T1Hold, T1Fade, GlobalClass.lightLevelMidNight1.Dim1, GlobalClass.lightLevelMidNight2.Dim2, chartTim);

                    DrawZero(T2Hold, T2Fade, GlobalClass.lightLevelMidNight2.Dim2, GlobalClass.lightLevelMidNight3.Dim3, chartTim);

                    DrawZero(T3Hold, T3Fade, GlobalClass.lightLevelMidNight3.Dim3, GlobalClass.lightLevelMidNight4.Dim4, chartTim);

                    DrawZero(T4Hold, T4Fade, GlobalClass.lightLevelMidNight4.Dim4, GlobalClass.lightLevelMidNight5.Dim5, chartTim);

                    DrawZero(T5Hold, T5Fade, GlobalClass.lightLevelMidNight5.Dim5, GlobalClass.lightLevelMidNight6.Dim6, chartTim);
                    // The final point sits at 10:00 tomorrow at step 6's level.
                    chartTim.Series[0].Points.AddXY(Convert.ToDateTime("23:00").AddHours(11), GlobalClass.lightLevelMidNight6.Dim6 / 100f);
                    #endregion

                    // conver the start time and the end time
                    double StartY1 = 0;
                    double EndY = 0;
                    // Each call returns the segment flag and writes the level at that time. The
                    // first call also shifts the global hours, which stay shifted until
                    // DrawGreenMidNight restores them, so nothing in between may rely on clock
                    // hours.
                    int RtnStart = DrawTotalTimer(MidNightStartTime, ref StartY1);
                    int RtnEnd = DrawTotalTimer(MidNightEndTime, ref EndY);


                    //Draw green mid night start time
                    DrawGreenMidNight(chartTim, RtnStart, RtnEnd, MidNightStartTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), StartY1, MidNightEndTime.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), EndY);
                }
            }
            catch (Exception)
            {
                // Step hours left on the 24+ scale by an interrupted draw go back to clock hours.
                EndConvertTime();
            }
            #endregion
        }
        #endregion

        #region initconverhour
        /// <summary>
        /// initconverhour
        /// </summary>
        private static void InitConverHour()
        {
            // Shifts every hold and fade hour below 15 into 24 to 38 in place; hours of 15 or more
            // are unchanged.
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
        #endregion

        #region InitGreen
        /// <summary>
        /// InitGreen
        /// </summary>
        /// <returns></returns>
        private static DateTime[] InitGreen()
        {
            // Eleven breakpoint times built with SwitchDrawChart, so the hours must already be
            // shifted when this runs. Even indices are hold ends and odd indices fade ends for
            // steps 1 to 5. With hold1 17:00, fade1 18:00 and hold2 shifted to 24, entries 0 to 2
            // are 17:00 today, 18:00 today and 00:00 tomorrow.
            DateTime[] StartTimeGreen = new DateTime[11];

            StartTimeGreen[0] = SwitchDrawChart(GlobalClass.lightLevelMidNight1.StopHoldtimeH1, GlobalClass.lightLevelMidNight1.StopHoldtimeM1);
            StartTimeGreen[1] = SwitchDrawChart(GlobalClass.lightLevelMidNight1.StopFadtimeH1, GlobalClass.lightLevelMidNight1.StopFadtimeM1);
            //for 2 
            StartTimeGreen[2] = SwitchDrawChart(GlobalClass.lightLevelMidNight2.StopHoldtimeH2, GlobalClass.lightLevelMidNight2.StopHoldtimeM2);
            StartTimeGreen[3] = SwitchDrawChart(GlobalClass.lightLevelMidNight2.StopFadtimeH2, GlobalClass.lightLevelMidNight2.StopFadtimeM2);

            //for 3
            StartTimeGreen[4] = SwitchDrawChart(GlobalClass.lightLevelMidNight3.StopHoldtimeH3, GlobalClass.lightLevelMidNight3.StopHoldtimeM3);
            StartTimeGreen[5] = SwitchDrawChart(GlobalClass.lightLevelMidNight3.StopFadtimeH3, GlobalClass.lightLevelMidNight3.StopFadtimeM3);

            //for 4
            StartTimeGreen[6] = SwitchDrawChart(GlobalClass.lightLevelMidNight4.StopHoldtimeH4, GlobalClass.lightLevelMidNight4.StopHoldtimeM4);
            StartTimeGreen[7] = SwitchDrawChart(GlobalClass.lightLevelMidNight4.StopFadtimeH4, GlobalClass.lightLevelMidNight4.StopFadtimeM4);

            //for 5
            StartTimeGreen[8] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopHoldtimeH5, GlobalClass.lightLevelMidNight5.StopHoldtimeM5);
            // Index 9 is step 5's fade end; index 10 below repeats the same time.
            StartTimeGreen[9] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);

            //for 6
            StartTimeGreen[10] = SwitchDrawChart(GlobalClass.lightLevelMidNight5.StopFadtimeH5, GlobalClass.lightLevelMidNight5.StopFadtimeM5);

            return StartTimeGreen;
        }
        #endregion

        #region Draw Cold or Green Curve
        /// <summary>
        /// Draw Cold or Green Curve
        /// </summary>
        /// <param name="ChartGreen"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        public static void DrawColdGreenCurve(Chart ChartGreen, String StartTime, String EndTime, int index, bool IsCold)
        {
            // Shifts the hours for InitGreen. Every exit from this method, including the early
            // return, calls EndConvertTime to restore them.
            InitConverHour();

            #region Draw ColdGreen Curve
            #region Dim

            ChartGreen.Series[index].Points.Clear();
            double Line1Green, Line2Green, Line3Green, Line4Green, Line5Green, Line6Green;
            // Share in percent for each segment index: entries 0 and 1 hold step 1's cold or warm
            // share, 2 and 3 step 2's, and so on, with 10 for step 6. Even index i is the hold of
            // step i/2 + 1, and odd index i is the fade that follows it, toward entry i + 1.
            double[] ColdGreenDim = 
            {
                IsCold?GlobalClass.lightLevelMidNight1.ColdDim1:GlobalClass.lightLevelMidNight1.WarmDim1,IsCold?GlobalClass.lightLevelMidNight1.ColdDim1:GlobalClass.lightLevelMidNight1.WarmDim1,
                IsCold?GlobalClass.lightLevelMidNight2.ColdDim2:GlobalClass.lightLevelMidNight2.WarmDim2,IsCold?GlobalClass.lightLevelMidNight2.ColdDim2:GlobalClass.lightLevelMidNight2.WarmDim2,
                IsCold?GlobalClass.lightLevelMidNight3.ColdDim3:GlobalClass.lightLevelMidNight3.WarmDim3,IsCold?GlobalClass.lightLevelMidNight3.ColdDim3:GlobalClass.lightLevelMidNight3.WarmDim3,
                IsCold?GlobalClass.lightLevelMidNight4.ColdDim4:GlobalClass.lightLevelMidNight4.WarmDim4,IsCold?GlobalClass.lightLevelMidNight4.ColdDim4:GlobalClass.lightLevelMidNight4.WarmDim4,
                IsCold?GlobalClass.lightLevelMidNight5.ColdDim5:GlobalClass.lightLevelMidNight5.WarmDim5,IsCold?GlobalClass.lightLevelMidNight5.ColdDim5:GlobalClass.lightLevelMidNight5.WarmDim5,
                IsCold?GlobalClass.lightLevelMidNight6.ColdDim6:GlobalClass.lightLevelMidNight6.WarmDim6
            };
            // Plotted output per step as a fraction, computed as in DarwMidNightTime but without
            // SetColdWramDim, e.g. 80 and 50 give 0.4.
            if (IsCold)
            {
                Line1Green = (double)GlobalClass.lightLevelMidNight1.ColdDim1 * (double)GlobalClass.lightLevelMidNight1.Dim1 / 10000;
                Line2Green = (double)GlobalClass.lightLevelMidNight2.ColdDim2 * (double)GlobalClass.lightLevelMidNight2.Dim2 / 10000;
                Line3Green = (double)GlobalClass.lightLevelMidNight3.ColdDim3 * (double)GlobalClass.lightLevelMidNight3.Dim3 / 10000;
                Line4Green = (double)GlobalClass.lightLevelMidNight4.ColdDim4 * (double)GlobalClass.lightLevelMidNight4.Dim4 / 10000;
                Line5Green = (double)GlobalClass.lightLevelMidNight5.ColdDim5 * (double)GlobalClass.lightLevelMidNight5.Dim5 / 10000;
                Line6Green = (double)GlobalClass.lightLevelMidNight6.ColdDim6 * (double)GlobalClass.lightLevelMidNight6.Dim6 / 10000;
            }
            else
            {
                Line1Green = (double)GlobalClass.lightLevelMidNight1.WarmDim1 * (double)GlobalClass.lightLevelMidNight1.Dim1 / 10000;
                Line2Green = (double)GlobalClass.lightLevelMidNight2.WarmDim2 * (double)GlobalClass.lightLevelMidNight2.Dim2 / 10000;
                Line3Green = (double)GlobalClass.lightLevelMidNight3.WarmDim3 * (double)GlobalClass.lightLevelMidNight3.Dim3 / 10000;
                Line4Green = (double)GlobalClass.lightLevelMidNight4.WarmDim4 * (double)GlobalClass.lightLevelMidNight4.Dim4 / 10000;
                Line5Green = (double)GlobalClass.lightLevelMidNight5.WarmDim5 * (double)GlobalClass.lightLevelMidNight5.Dim5 / 10000;
                Line6Green = (double)GlobalClass.lightLevelMidNight6.WarmDim6 * (double)GlobalClass.lightLevelMidNight6.Dim6 / 10000;
            }
            #endregion

            DateTime[] StartTimeGreen = InitGreen();
            // Levels use the same segment layout as ColdGreenDim. This differs from
            // DrawGreenMidNight's layout, where index i is the level reached at breakpoint i.
            double[] Dim = 
            {
                GlobalClass.lightLevelMidNight1.Dim1,GlobalClass.lightLevelMidNight1.Dim1,
                GlobalClass.lightLevelMidNight2.Dim2,GlobalClass.lightLevelMidNight2.Dim2,
                GlobalClass.lightLevelMidNight3.Dim3,GlobalClass.lightLevelMidNight3.Dim3,
                GlobalClass.lightLevelMidNight4.Dim4,GlobalClass.lightLevelMidNight4.Dim4,
                GlobalClass.lightLevelMidNight5.Dim5,GlobalClass.lightLevelMidNight5.Dim5,
                GlobalClass.lightLevelMidNight6.Dim6
            };

            double[] ColdDim =
            {
                Line1Green,Line1Green,
                Line2Green,Line2Green,
                Line3Green,Line3Green,
                Line4Green,Line4Green,
                Line5Green,Line5Green,
                 Line6Green
            };

            //start time 
            int StartMinutes = (int)((Convert.ToInt16(StartTime.Substring(StartTime.IndexOf(".") + 1))) * 0.6);
            // Same hours-with-hundredths parsing as DrawGreenMidNight: 17.50 gives 17 h 30 min.
            int StartHours = Convert.ToInt16(StartTime.Substring(0, StartTime.IndexOf(".")));
            //End time
            int EndMinutes = (int)((Convert.ToInt16(EndTime.Substring(EndTime.IndexOf(".") + 1))) * 0.6);
            int EndHours = Convert.ToInt16(EndTime.Substring(0, EndTime.IndexOf(".")));

            DateTime StartChartTime = SwitchDrawChart(StartHours, StartMinutes);
            DateTime EndChartTime = SwitchDrawChart(EndHours, EndMinutes);
            // Start and end are clamped to the chart window. A start before 15:00 today moves to
            // 15:00, and an end after 10:00 tomorrow, from SwitchCorrentDrawChart(10, 0), moves to
            // 10:00.
            DateTime SettingTimeMax = SwitchCorrentDrawChart(15, 0);
            DateTime SettingTimeMin = SwitchCorrentDrawChart(10, 0);
            if (DateTime.Compare(StartChartTime, SettingTimeMax) < 0)
            {
                StartChartTime = SettingTimeMax;
            }
            if (DateTime.Compare(EndChartTime, SettingTimeMin) > 0)
            {
                EndChartTime = SettingTimeMin;
            }
            // Segment indices into the arrays above; TimeFlag defines the boundaries.
            int pointStart = TimeFlag(StartChartTime, StartTimeGreen);
            int pointEnd = TimeFlag(EndChartTime, StartTimeGreen);



            #region Draw Curve

            // Start inside a hold: the highlight begins flat at that step's output, forced to 0
            // when the share or level is below 10.
            if (pointStart % 2 == 0)
            {
                if (ColdGreenDim[pointStart] < 10 || Dim[pointStart] < 10)
                {
                    ColdDim[pointStart] = 0;
                }
                // Start and end in the same hold: a flat line between them completes the
                // highlight, and the hours are restored before the early return.
                if ((pointEnd - pointStart) == 0)
                {
                    ChartGreen.Series[index].Points.AddXY(StartChartTime, ColdDim[pointStart]);
                    ChartGreen.Series[index].Points.AddXY(EndChartTime, ColdDim[pointStart]);
                    EndConvertTime();
                    return;
                }
                else
                {
                    ChartGreen.Series[index].Points.AddXY(StartChartTime, ColdDim[pointStart]);
                }

            }
            else
            {
                // Start inside a fade: RampCurve with IsEndTime false draws from StartChartTime to
                // the fade end, along the same slope as the full ramp from
                // StartTimeGreen[pointStart - 1]. The loop then continues from the next hold.
                RampCurve(ChartGreen, index, Dim[pointStart], ColdGreenDim[pointStart], Dim[pointStart + 1],
                     ColdGreenDim[pointStart + 1], StartTimeGreen[pointStart - 1],
                    StartTimeGreen[pointStart], StartChartTime, false);
                pointStart = pointStart + 1;
            }

            // Visits each remaining segment up to the end's segment. Holds add one point at their
            // end time, or at EndChartTime for the last segment; fades draw a ramp clipped at END.
            for (int i = pointStart; i <= pointEnd; i++)
            {
                if (i % 2 == 0)
                {
                    if (ColdGreenDim[i] < 10 || Dim[i] < 10)
                    {
                        ColdDim[i] = 0;
                    }
                    if (i == pointEnd)
                    {
                        ChartGreen.Series[index].Points.AddXY(EndChartTime, ColdDim[i]);
                    }
                    else
                    {
                        ChartGreen.Series[index].Points.AddXY(StartTimeGreen[i], ColdDim[i]);
                    }

                }
                else
                {
                    // A fade draws to its own end unless it is the end segment, where it stops at
                    // EndChartTime. RampCurve with IsEndTime true cuts its minute loop at that
                    // time and skips the closing point.
                    DateTime END = StartTimeGreen[i];
                    if (i == pointEnd)
                    {
                        END = EndChartTime;
                    }
                    RampCurve(ChartGreen, index, Dim[i], ColdGreenDim[i], Dim[i + 1],
                    ColdGreenDim[i + 1], StartTimeGreen[i - 1],
                   StartTimeGreen[i], END, true);

                    // Once a fade ends beyond EndChartTime, no later segment can lie inside the
                    // window, so the loop ends early.
                    if (DateTime.Compare(StartTimeGreen[i], EndChartTime) > 0)
                    {
                        break;
                    }
                }
            }

            #endregion

            EndConvertTime();
            #endregion
        }
        #endregion

        #region TimeFlag
        private static int TimeFlag(DateTime StartTime, DateTime[] TimeGreen)
        {
            // Returns the segment index 0 to 10 for a time, using the same layout as ColdGreenDim:
            // 0 before step 1's hold end, 1 before its fade end, and so on, with 10 after step 5's
            // fade end. Example with hold1 17:00, fade1 18:00 and hold2 20:00: 16:00 gives 0,
            // 17:30 gives 1, 19:00 gives 2. Every branch replaces the initial 255.
            int I = 255;
            if (DateTime.Compare(TimeGreen[0], StartTime) > 0)
            {
                I = 0;
            }
            else if (DateTime.Compare(TimeGreen[1], StartTime) > 0 || (DateTime.Compare(T1Hold, StartTime) == 0))
            {
                // Indices 0 and 1 use strict comparisons, so a time equal to those breakpoints
                // falls into the next segment. A time equal to T1Hold, the static field from
                // InitTime, still counts as segment 1, which matters when step 1's fade end is not
                // after its hold end.
                I = 1;
            }

            else if (DateTime.Compare(TimeGreen[2], StartTime) >= 0)
            {
                // From index 2 on, the comparisons include equality, so a time equal to a
                // breakpoint stays in the segment that breakpoint ends.
                I = 2;
            }
            else if (DateTime.Compare(TimeGreen[3], StartTime) >= 0)
            {
                I = 3;
            }
            else if (DateTime.Compare(TimeGreen[4], StartTime) >= 0)
            {
                I = 4;
            }

            else if (DateTime.Compare(TimeGreen[5], StartTime) >= 0)
            {
                I = 5;
            }
            else if (DateTime.Compare(TimeGreen[6], StartTime) >= 0)
            {
                I = 6;
            }
            else if (DateTime.Compare(TimeGreen[7], StartTime) >= 0)
            {
                I = 7;
            }
            else if (DateTime.Compare(TimeGreen[8], StartTime) >= 0)
            {
                I = 8;
            }
            else if (DateTime.Compare(TimeGreen[9], StartTime) >= 0)
            {
                I = 9;
            }
            else
            {
                I = 10;
            }
            return I;
        }
        #endregion

        #region Set MidNight Time
        /// <summary>
        /// Set MidNight Time
        /// </summary>
        private static void SetMidNightDim()
        {
            bool IsOpen = false;
            // IsOpen is true when ISClient is exactly "ALL", compared case-sensitively, or when
            // TimerEnZero is set. The same flag is passed to SetEnDim for all six levels.
            if (GlobalClass.ISClient == "ALL" || GlobalClass.TimerEnZero)
            {
                IsOpen = true;
            }
            else
            {
                IsOpen = false;
            }
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight1.Dim1, false);
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight2.Dim2, false);
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight3.Dim3, false);
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight4.Dim4, false);
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight5.Dim5, false);
            ClassFuncation.SetEnDim(IsOpen, ref GlobalClass.lightLevelMidNight6.Dim6, false);
            // SetgradualDim runs on a step and its successor only when that step has a fade, i.e.
            // its fade end differs from its hold end in hours or minutes. The pairs run in order
            // 1-2 through 5-6, so a level changed by one pair is what the next pair sees.
            if ((GlobalClass.lightLevelMidNight1.StopFadtimeH1 != GlobalClass.lightLevelMidNight1.StopHoldtimeH1) || (GlobalClass.lightLevelMidNight1.StopHoldtimeM1 != GlobalClass.lightLevelMidNight1.StopFadtimeM1))
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight1.Dim1, ref GlobalClass.lightLevelMidNight2.Dim2);

            }
            if ((GlobalClass.lightLevelMidNight2.StopFadtimeH2 != GlobalClass.lightLevelMidNight2.StopHoldtimeH2) || (GlobalClass.lightLevelMidNight2.StopHoldtimeM2 != GlobalClass.lightLevelMidNight2.StopFadtimeM2))
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight2.Dim2, ref GlobalClass.lightLevelMidNight3.Dim3);
            }
            if ((GlobalClass.lightLevelMidNight3.StopFadtimeH3 != GlobalClass.lightLevelMidNight3.StopHoldtimeH3) || (GlobalClass.lightLevelMidNight3.StopHoldtimeM3 != GlobalClass.lightLevelMidNight3.StopFadtimeM3))
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight3.Dim3, ref GlobalClass.lightLevelMidNight4.Dim4);
            }
            if ((GlobalClass.lightLevelMidNight4.StopFadtimeH4 != GlobalClass.lightLevelMidNight4.StopHoldtimeH4) || (GlobalClass.lightLevelMidNight4.StopHoldtimeM4 != GlobalClass.lightLevelMidNight4.StopFadtimeM4))
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight4.Dim4, ref GlobalClass.lightLevelMidNight5.Dim5);
            }
            if ((GlobalClass.lightLevelMidNight5.StopFadtimeH5 != GlobalClass.lightLevelMidNight5.StopHoldtimeH5) || (GlobalClass.lightLevelMidNight5.StopHoldtimeM5 != GlobalClass.lightLevelMidNight5.StopFadtimeM5))
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelMidNight5.Dim5, ref GlobalClass.lightLevelMidNight6.Dim6);
            }
        }

        #endregion

        #region  Ramp curve
        /// <summary>
        /// Ramp curve
        /// </summary>
        /// <param name="chartTim"></param>
        /// <param name="Dim1"></param>
        /// <param name="ColdDim1"></param>
        /// <param name="Dim2"></param>
        /// <param name="ColdDim2"></param>
        /// <param name="StartTime1"></param>
        /// <param name="StopTime2"></param>
        /// <param name="CurFadeTime"></param>
        /// <param name="IsEndTime"></param>
        private static void RampCurve(Chart chartTim, int index, double Dim1, double ColdDim1, double Dim2,
            double ColdDim2, DateTime StartTime1, DateTime StopTime2, DateTime CurFadeTime, Boolean IsEndTime)
        {
            // Draws one fade between StartTime1 and StopTime2 on series index, as a linearly
            // changing level multiplied by a linearly changing share, sampled each minute. With
            // IsEndTime true the ramp starts at StartTime1 and is cut at CurFadeTime if that is
            // earlier. With false it starts at CurFadeTime and runs to StopTime2. Inputs are
            // percent; plotted values are fractions.
            double Hour1 = StopTime2.Hour;
            double hour11 = CurFadeTime.Hour;

            // Times become minutes of the day: Y1 holds the ramp start, StartTime the ramp end,
            // and c1 the clip time.
            double Y1 = StartTime1.Hour * 60 + StartTime1.Minute;



            // An end at midnight on a later date than the start counts as 24:00, 1440 minutes, so
            // a ramp from 23:00 to 00:00 spans 60 minutes rather than -1380.
            if (StopTime2.Month > StartTime1.Month || StopTime2.Day > StartTime1.Day)
            {
                if (StopTime2.Hour == 0)
                {
                    Hour1 = 24;
                }
            }
            double StartTime = Hour1 * 60 + StopTime2.Minute;
            double c1 = StartTime;

            if (IsEndTime)
            {
                if ((CurFadeTime.Day > StartTime1.Day || CurFadeTime.Month > StartTime1.Month) && CurFadeTime.Hour == 0)
                {
                    hour11 = 24;
                }
            }
            else
            {
                if (CurFadeTime.Day > StartTime1.Day || CurFadeTime.Month > StartTime1.Month)
                {
                    if (CurFadeTime.Hour == 0)
                    {
                        hour11 = 24;
                    }
                }

            }
            // The clip time gets the same midnight rule, applied identically in both branches
            // above.
            c1 = hour11 * 60 + CurFadeTime.Minute;

            // Stop2 and Satrt1 are the clipped end and start used for the fixed points. With
            // IsEndTime true, the minute loop still counts from the unclipped StartTime1.
            DateTime Stop2 = StopTime2;
            DateTime Satrt1 = StartTime1;
            if (IsEndTime)
            {
                if (DateTime.Compare(StopTime2, CurFadeTime) > 0)
                {
                    Stop2 = CurFadeTime;
                }

            }
            else
            {
                if (DateTime.Compare(CurFadeTime, StartTime1) > 0)
                {
                    Satrt1 = CurFadeTime;
                }
            }
            // Start and end outputs in percent, level times share over 100: 80 and 50 give 40,
            // plotted as 0.4.
            double line1 = Dim1 * ColdDim1 / 100;
            double line2 = Dim2 * ColdDim2 / 100;
            double Dim11 = Dim1;
            double Dim22 = Dim2;
            double DimCold1 = ColdDim1;
            double DimCold2 = ColdDim2;
            byte Flag = 0;
            #region drawcrurve
            // No change, or all four values below 10: only the end point is added, at 0 if the end
            // level or share is below 10.
            if (((((Dim1 == Dim2) && (ColdDim1 == ColdDim2))) || ((Dim1 < 10 && Dim2 < 10 && ColdDim1 < 10 && ColdDim2 < 10))))
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0);

                }
                else
                {
                    chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);
                }

                return;
            }

            // Start exactly at 10 and end below 10: a vertical drop at the end time from the start
            // output to 0.
            if ((Dim1 == 10 && Dim2 < 10) || (ColdDim1 == 10 && ColdDim2 < 10))
            {
                chartTim.Series[index].Points.AddXY(Stop2, line1 / 100);
                chartTim.Series[index].Points.AddXY(Stop2, 0);


                return;
            }
            // End exactly at 10 and start below 10: a vertical rise at the end time from 0 to the
            // end output.
            if ((Dim2 == 10 && Dim1 < 10) || (ColdDim2 == 10 && ColdDim1 < 10))
            {
                chartTim.Series[index].Points.AddXY(Stop2, 0);

                if (ColdDim2 >= 10 || Dim2 >= 10)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);
                }
                return;

            }

            // Both shares between 90 and 100 with equal levels: the change is drawn as a step at
            // the end time rather than a ramp.
            if (ColdDim1 >= 90 && ColdDim1 <= 100 && ColdDim2 >= 90 && ColdDim2 <= 100 && (Dim1 == Dim2))
            {

                chartTim.Series[index].Points.AddXY(Stop2, line1 / 100);

                chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);

                return;
            }

            // Zero-length fade: a single point at the end output, or at 0 when below 10.
            if (StartTime1 == StopTime2)
            {
                if (Dim2 < 10 || ColdDim2 < 10)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);
                }
                return;
            }

            // Classifies the ramp in Flag, which picks the closing points after the minute loop.
            // Flag 1 is a rise from below 1% output, 2 a fall to below 1%, 3 a ramp that stays at
            // or above 1%, and 0 is left when none of these applies.
            if ((line1 < 1) && (line2 >= 1))
            {
                if (IsEndTime || (StartTime1 == CurFadeTime))
                {
                    chartTim.Series[index].Points.AddXY(Satrt1, 0);
                    // An end output of exactly 1 is drawn as a step at the end time from 0 to
                    // 0.01, with no ramp.
                    if (line2 == 1)
                    {
                        chartTim.Series[index].Points.AddXY(Stop2, 0);
                        chartTim.Series[index].Points.AddXY(Stop2, 0.01);
                        return;
                    }
                    if (StartTime1 == StopTime2)
                    {
                        chartTim.Series[index].Points.AddXY(Satrt1, line2 / 100);
                        return;
                    }
                    else
                    {

                        // The ramp starts from the clamped floor. With the level below 10 it rises
                        // from 0 to 10 times the share, e.g. share 50 gives 0.05, matching the
                        // loop below, which treats levels under 10 as 10.
                        if (Dim1 < 10)
                        {
                            chartTim.Series[index].Points.AddXY(Satrt1, 0);
                            chartTim.Series[index].Points.AddXY(Satrt1, (10 * ColdDim1 / 10000));
                        }
                        else if (ColdDim1 < 10)
                        {
                            chartTim.Series[index].Points.AddXY(Satrt1, 0);
                            chartTim.Series[index].Points.AddXY(Satrt1, (10 * Dim1 / 10000));
                        }
                    }

                    Flag = 1;
                }
            }
            else if ((ColdDim1 < 1) && (line2 < 1))
            {

                // Start share below 1 and end output below 1: flat at 0 across the ramp, with no
                // minute loop.
                chartTim.Series[index].Points.AddXY(Satrt1, 0);
                chartTim.Series[index].Points.AddXY(Stop2, 0);
                return;
            }
            else if ((ColdDim1 > 1) && (line2 < 1))
            {
                // Falling to below 1% output. A fade from exactly 10 down to 0 collapses to one
                // point at 0. When CurFadeTime equals StartTime1 and the start share is exactly
                // 100, a first point is placed at the 90% share the loop uses.
                Flag = 2;

                if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(Satrt1, 0);
                    return;
                }
                if (Dim1 == 10 && Dim2 == 0)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0);
                    return;
                }

                if ((ColdDim1 == 100 && DateTime.Compare(StartTime1, CurFadeTime) == 0) && (ColdDim2 != 100))
                {
                    chartTim.Series[index].Points.AddXY(Satrt1, (90 * Dim1 / 10000));
                }

            }
            else if ((ColdDim1 > 1) && (line2 >= 1))
            {
                // Staying at or above 1%: the same 100-to-90 share point as for Flag 2, here only
                // when the end share is under 90.
                Flag = 3;
                if (StartTime1 == StopTime2)
                {
                    chartTim.Series[index].Points.AddXY(Satrt1, line2 / 100);
                    return;
                }
                if (ColdDim1 == 100 && ColdDim2 < 90 && DateTime.Compare(StartTime1, CurFadeTime) == 0)
                {

                    chartTim.Series[index].Points.AddXY(Satrt1, (90 * Dim1 / 10000));
                }
            }

            #endregion
            #region line1
            // Clamps for the minute loop only; the fixed points use the original values. Levels
            // below 10 count as 10, shares below 10 count as 10, and a share above 90 is capped at
            // 90 unless the two shares are equal.
            if (Dim11 < 10)
            {
                Dim11 = 10;
            }

            if (Dim22 < 10)
            {
                Dim22 = 10;
            }

            if (DimCold1 < 10)
            {
                DimCold1 = 10;
            }
            else if (DimCold1 > 90 && DimCold2 != DimCold1)//>90% FIXED TO 90% 20131020
            {
                DimCold1 = 90;
            }

            if (DimCold2 < 10)
            {
                DimCold2 = 10;
            }
            else if (DimCold2 > 90 && DimCold2 != DimCold1)
            {
                DimCold2 = 90;
            }
            #endregion
            // Two lines over minutes of the day: m and n give the level, and n1 and n2 the share,
            // each from (Y1, start value) to (StartTime, end value). Example: level 100 to 80 from
            // 17:00 (1020) to 18:00 (1080) gives m = -1/3 and n = 440. Zero-length fades returned
            // earlier, so they never reach this division.
            double m = ((Dim22 - Dim11) / (StartTime - Y1));
            double n = Dim11 - m * Y1;
            double n1 = ((DimCold2 - DimCold1) / (StartTime - Y1));
            double n2 = DimCold1 - n1 * Y1;
            // Number of minutes to sample: the full span, shortened to end at c1 when IsEndTime is
            // true and the clip is earlier. When IsEndTime is false and c1 lies inside the ramp,
            // it is measured from c1 to the end.
            Int32 EndTime1 = (Int32)(StartTime - Y1);
            if (IsEndTime)
            {
                if (c1 < StartTime)
                {
                    EndTime1 = (Int32)(c1 - Y1);
                }
            }
            else
            {
                if (c1 > Y1 && (c1 <= StartTime))
                {
                    EndTime1 = (Int32)(StartTime - c1);
                }
            }

            // Each minute adds level times share over 10000 as a fraction. Continuing the example
            // with share 50, minute 30 is c = 1050, level 90, output 0.45 at 17:30. With IsEndTime
            // false the minutes count from c1 and the X values from CurFadeTime.
            for (Int32 i = 0; i <= EndTime1; i++)
            {
                double c = Y1 + i;
                if (!IsEndTime)
                {
                    c = c1 + i;
                }
                double Line1 = m * c + n;


                double KColdLine2 = n1 * c + n2;
                double b1 = Line1 * KColdLine2 / 10000;
                DateTime end = StartTime1.AddMinutes(i);
                if (!IsEndTime)
                {
                    end = CurFadeTime.AddMinutes(i);
                }
                // Outputs under 0.01 add no point.
                if (b1 >= 0.01)
                {
                    chartTim.Series[index].Points.AddXY(end, b1);
                }
            }
            // A ramp cut before its end with IsEndTime true gets no closing point, so the curve
            // stops at the clip time.
            if (DateTime.Compare(StopTime2, CurFadeTime) > 0)
            {
                if (IsEndTime)
                {
                    return;
                }
            }

            // Closing points for a fall to off. With level and share both at or under 10, the
            // curve ends at 0.01, then at 0 if either is below 10. With only one of them at or
            // under 10, it ends at 10 times the other value over 10000, then at 0 if that one is
            // below 10.
            if (Flag == 2)
            {

                if (((Dim2 <= 10) && (ColdDim2 <= 10)))
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0.01);
                    if ((Dim2 < 10) || (ColdDim2 < 10))
                    {
                        chartTim.Series[index].Points.AddXY(Stop2, 0);
                    }

                }
                else if ((Dim2 <= 10) && (ColdDim2 > 10))
                {
                    chartTim.Series[index].Points.AddXY(Stop2, (10 * ColdDim2 / 10000));
                    if ((Dim2 < 10))
                    {
                        chartTim.Series[index].Points.AddXY(Stop2, 0);
                    }
                }
                else if ((ColdDim2 <= 10) && Dim2 > 10)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, (10 * Dim2 / 10000));
                    if (ColdDim2 < 10)
                    {
                        chartTim.Series[index].Points.AddXY(Stop2, 0);
                    }

                }
            }
            else if (Flag == 3)
            {
                // Flag 3 closing point: 0.01 at the exact 10/10 floor, 0 when either value is
                // below 10, the bare level for a share of 100, otherwise the end output.
                if ((Dim2 == 10) && (ColdDim2 == 10))
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0.01);
                }
                else if ((Dim2 < 10) || (ColdDim2 < 10))
                {
                    chartTim.Series[index].Points.AddXY(Stop2, 0);
                }
                else if (ColdDim2 == 100)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, Dim2 / 100);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);
                }
                return;
            }
            else
            {
                // Flags 0 and 1 end at the end output, or at the bare level when the share is 100,
                // e.g. level 80 gives 0.8.
                if (ColdDim2 == 100)
                {
                    chartTim.Series[index].Points.AddXY(Stop2, Dim2 / 100);
                }
                else
                {
                    chartTim.Series[index].Points.AddXY(Stop2, line2 / 100);
                }
                return;
            }
        }
        #endregion

        #region Drawzero
        /// <summary>
        /// Drawzero
        /// </summary>
        /// <param name="T1"></param>
        /// <param name="T2"></param>
        /// <param name="Dim1"></param>
        /// <param name="Dim2"></param>
        /// <param name="chartTim"></param>
        private static void DrawZero(DateTime T1, DateTime T2, int Dim1, int Dim2, Chart chartTim)
        {
            // Adds the points for one hold-then-fade span of the single-channel curve in series 0:
            // one at the hold end T1 and one at the fade end T2, so the fade plots as a straight
            // segment. When one side is 0 or 1, the change is drawn as vertical steps at
            // TimerMindim instead, by the same rules as DrawGreenMidNight.
            if (Dim1 == Dim2 || (Dim1 != Dim2 && Dim1 != 0 && Dim1 != 1 && Dim2 != 0 && Dim2 != 1))
            {
                chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);
            }
            else if ((Dim1 < Dim2) && (Dim1 <= GlobalClass.TimerMindim))
            {
                if (Dim2 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);
                    chartTim.Series[0].Points.AddXY(T1, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    chartTim.Series[0].Points.AddXY(T2, Dim1 / 100f);
                }
            }
            else if ((Dim1 > Dim2) && Dim2 <= GlobalClass.TimerMindim)
            {

                if (Dim1 > GlobalClass.TimerMindim)
                {
                    chartTim.Series[0].Points.AddXY(T1, Dim1 / 100f);
                    chartTim.Series[0].Points.AddXY(T2, GlobalClass.TimerMindim / 100f);
                }
                else
                {
                    chartTim.Series[0].Points.AddXY(T2, Dim1 / 100f);
                }
            }
            // Every span ends at the fade end at the next step's level, which the next call starts
            // from.
            chartTim.Series[0].Points.AddXY(T2, Dim2 / 100f);
        }
        #endregion

        #region Darw Mid Timer
        /// <summary>
        /// Darw Mid Timer
        /// </summary>
        /// <param name="chart2"></param>
        /// <param name="MidNight"></param>
        public static void DarwMidTime(Chart chart2, string MidNight)
        {
            // Marks one time on series 1 as a vertical segment from 1 down to 0. MidNight must be
            // HH:mm with a two-digit hour, since the hour is read from the first two characters.
            chart2.Series[1].Points.Clear();
            string midString = MidNight.Replace(":", "");

            int iHour = Convert.ToInt16(midString.Substring(0, 2));
            string mintString = midString.Substring(2, 2);
            // Hours 10 to 23 land on today's date. Hours 00 to 09 are counted from 23:mm today and
            // land on tomorrow: 01:30 gives 23:30 + 2 h = 01:30 tomorrow, inside the chart window.
            if (midString.Substring(0, 1) != "0")
            {
                chart2.Series[1].Points.AddXY(Convert.ToDateTime(MidNight), 1);
                chart2.Series[1].Points.AddXY(Convert.ToDateTime(MidNight), 0);
            }
            else
            {
                chart2.Series[1].Points.AddXY(Convert.ToDateTime("23:" + mintString).AddHours(iHour + 1), 1);
                chart2.Series[1].Points.AddXY(Convert.ToDateTime("23:" + mintString).AddHours(iHour + 1), 0);
            }
        }
        #endregion

        #region set midnight  dim
        /// <summary>
        ///  set midnight  dim
        /// </summary>
        /// <param name="IsOpen"></param>
        public static void SetMidDim(Boolean IsOpen)
        {
            // When IsOpen is false, each level of 0 is raised to TimerMindim; with IsOpen true,
            // zeros are kept.
            if (GlobalClass.lightLevelMidNight1.Dim1 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight1.Dim1 = GlobalClass.TimerMindim;
            }

            if (GlobalClass.lightLevelMidNight2.Dim2 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight2.Dim2 = GlobalClass.TimerMindim;
            }

            if (GlobalClass.lightLevelMidNight3.Dim3 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.TimerMindim;
            }
            if (GlobalClass.lightLevelMidNight4.Dim4 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight4.Dim4 = GlobalClass.TimerMindim;
            }

            if (GlobalClass.lightLevelMidNight5.Dim5 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight5.Dim5 = GlobalClass.TimerMindim;
            }

            if (GlobalClass.lightLevelMidNight6.Dim6 == 0 && IsOpen == false)
            {
                GlobalClass.lightLevelMidNight6.Dim6 = GlobalClass.TimerMindim;
            }
        }
        #endregion

        #region Set Mid Timer Default Value
        /// <summary>
        /// Set Mid Timer Default Value
        /// </summary>
        public static void SettingMidDefaultValue()
        {
            // Loads a preset schedule in clock hours. Steps 4 and 5 have equal hold and fade ends,
            // so they have no fade and SetMidNightDim skips SetgradualDim for them. Step 2's hold
            // end of 00:00 becomes 24 while drawing.
            GlobalClass.lightLevelMidNight1.Dim1 = 10;
            GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = 16;
            GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = 30;
            GlobalClass.lightLevelMidNight1.StopFadtimeH1 = 17;
            GlobalClass.lightLevelMidNight1.StopFadtimeM1 = 00;

            GlobalClass.lightLevelMidNight2.Dim2 = 100;
            GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = 0;
            GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = 0;
            GlobalClass.lightLevelMidNight2.StopFadtimeH2 = 0;
            GlobalClass.lightLevelMidNight2.StopFadtimeM2 = 50;

            GlobalClass.lightLevelMidNight3.Dim3 = 50;
            GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = 4;
            GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = 00;
            GlobalClass.lightLevelMidNight3.StopFadtimeH3 = 4;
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

            // Cold shares are set only in two-channel mode. Step 6's share is not set here and
            // keeps its current value.
            if (GlobalClass.ColorSgFg)
            {
                GlobalClass.lightLevelMidNight1.ColdDim1 = 50;
                GlobalClass.lightLevelMidNight2.ColdDim2 = 50;
                GlobalClass.lightLevelMidNight3.ColdDim3 = 10;
                GlobalClass.lightLevelMidNight4.ColdDim4 = 60;
                GlobalClass.lightLevelMidNight5.ColdDim5 = 60;
            }
        }
        #endregion

        #region Set Mid Timer Value
        /// <summary>
        /// Set Mid Timer Value
        /// </summary>
        public static void SettingMidValue()
        {
            // Loads a second preset: one-hour fades starting at 17:00, 20:00, 23:00, 02:00 and
            // 05:00, with levels falling from 100 to 20 and ending at 50. Cold shares are not
            // changed.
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
            // A fade end of 0 after a 23:00 hold means the next midnight. The shift makes it 24.0
            // while drawing, and RtnMidData encodes it as a 60-minute fade.
            GlobalClass.lightLevelMidNight3.StopFadtimeH3 = 0;
            GlobalClass.lightLevelMidNight3.StopFadtimeM3 = 00;

            GlobalClass.lightLevelMidNight4.Dim4 = 40;
            GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = 2;
            GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = 00;
            GlobalClass.lightLevelMidNight4.StopFadtimeH4 = 3;
            GlobalClass.lightLevelMidNight4.StopFadtimeM4 = 00;

            GlobalClass.lightLevelMidNight5.Dim5 = 20;
            GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = 5;
            GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = 00;
            GlobalClass.lightLevelMidNight5.StopFadtimeH5 = 6;
            GlobalClass.lightLevelMidNight5.StopFadtimeM5 = 00;

            GlobalClass.lightLevelMidNight6.Dim6 = 50;
        }
        #endregion
    }
}
