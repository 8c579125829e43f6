/*
 * Helpers and data types for a timer settings form. Dimming track-bar values are snapped to 0, 10
 * to 90, or 100, and two plain holder classes carry option descriptions and config entries. A
 * static class averages a solar-noon offset over the coming year from zone and coordinates, rounds
 * minutes to quarter hours, and keeps process-wide location and time fields. An enum lists numeric
 * result codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CommonTimerFun.ClassLib
{
    public class GClassTime
    {
        /// <summary>
        /// A DimLevel of 0 zeroes both the bar and the value first. After that, values strictly
        /// between 0 and 10 snap up to 10, and values strictly between 90 and 100 snap to 100. For
        /// example, 5 becomes 10 and 95 becomes 100, while 0, 10 to 90 and 100 are left alone.
        /// </summary>
        public void LimitColdDim(int DimLevel, ref TrackBar TrackColdDim, ref int ColdDimValue)
        {
            if (DimLevel == 0)
            {
                TrackColdDim.Value = 0;
                ColdDimValue = 0;
            }
            if (TrackColdDim.Value < 10 && TrackColdDim.Value > 0)
            {
                TrackColdDim.Value = 10;
                ColdDimValue = 10;
            }
            if (TrackColdDim.Value > 90 && TrackColdDim.Value < 100)
            {
                TrackColdDim.Value = 100;
                ColdDimValue = 100;
            }
        }

        /// <summary>
        /// If either input is below 10, synDim becomes 0. If cHanelDim is 91 to 99, it becomes 100.
        /// Otherwise synDim keeps the value the caller passed, so with cHanelDim 50 and timeDim 50
        /// nothing changes.
        /// </summary>
        public void SetColdWramDim(int timeDim, int cHanelDim, ref double synDim)
        {
            if (cHanelDim < 10 || timeDim < 10)
            {
                synDim = 0.0;
                return;
            }
            if (cHanelDim < 100 && cHanelDim > 90)
            {
                synDim = 100.0;
            }
        }
    }

    /// <summary>
    /// EEP Info include the description of value of eep option
    /// </summary>
    public class ClassEepInfo
    {
        /// <summary>
        /// The dictionary is stored as the same reference, not copied.
        /// </summary>
        public ClassEepInfo(Dictionary<uint, string> uEepValue, bool bModifyEn, string desCn)
        {
            uEepInfo = uEepValue;
            bModify = bModifyEn;
            descriptionCn = desCn;
        }

        /// <summary>
        /// Maps raw option values to their text descriptions.
        /// </summary>
        public Dictionary<uint, string> uEepInfo;

        public bool bModify;

        public string descriptionCn;
    }

    /// <summary>
    /// CFGInfo contains the cfg file data types
    /// </summary>
    public class ClassCFGInfo
    {
        public ClassCFGInfo(string sNodeTmp, string sCfgStrTmp, string sCfgValueTmp)
        {
            sNodeName = sNodeTmp;
            sCfgStr = sCfgStrTmp;
            sCfgValue = sCfgValueTmp;
        }

        public string sNodeName;

        public string sCfgStr;

        public string sCfgValue;
    }

    public static class ClassTimeShift
    {
        /// <summary>
        /// When keyin is true, no computation runs and 0.0 is returned. Otherwise the per-day noon
        /// offset, as a fraction of a day, is summed over 365 days and averaged.
        /// </summary>
        public static double GetMidpointOffset(bool keyin, bool dayLightSaving, int TimeZone, double dLongitude, double dLatitude)
        {
            var count = 0.0;
            var average = 0.0;
            if (!keyin)
            {
                DateTime date = DateTime.Today.Date;
                // Both dates sit at midnight, so their OA dates are whole numbers. Stepping by 1.0
                // from today through today+364 visits exactly 365 days, which matches the divisor
                // of 365.
                var startDay = date.ToOADate();
                date = DateTime.Today.AddDays(364.0);
                var endDay = date.Date.ToOADate();
                var day = startDay;
                while (day <= endDay)
                {
                    // Julian centuries start from this value. The zone shifts local midnight to
                    // UTC, so zone 8 subtracts a third of a day.
                    var dayTime = day - 1.0 - TimeZone / 24.0;
                    var centuries = (dayTime - 36525.0) / 36525.0;
                    var meanLongitude = (280.46646 + 36000.76983 * centuries + 0.0003032 * Math.Pow(centuries, 2.0)) % 360.0;
                    var degToRad = Math.PI / 180.0;
                    var omega = 125.04 - 1934.136 * centuries;
                    var meanAnomaly = (357.52911 + 35999.05029 * centuries - 0.0001537 * Math.Pow(centuries, 2.0)) % 360.0;
                    var meanObliquity = ((23.43929111 - 0.013004167 * centuries) - (1.63889E-07 * Math.Pow(centuries, 2.0))) + (5.03611E-07 * Math.Pow(centuries, 3.0));
                    var obliquity = meanObliquity + (0.00256 * Math.Cos(degToRad * omega));
                    var equationOfCenter = ((1.9146 - 0.004817 * centuries) - (1.4E-05 * Math.Pow(centuries, 2.0))) * Math.Sin(meanAnomaly * degToRad) + ((0.019993 - 0.000101 * centuries) * Math.Sin(2.0 * meanAnomaly * degToRad)) + (0.00029 * Math.Sin(3.0 * meanAnomaly * degToRad));
                    var trueLongitude = meanLongitude + equationOfCenter;
                    var apparentLongitude = (trueLongitude - 0.00569) - (0.00478 * Math.Sin(degToRad * omega));
                    // Atan only returns -90 to 90 degrees, so this right ascension can be off from
                    // the real one by whole quadrants.
                    var rightAscension = Math.Atan(Math.Tan(apparentLongitude * degToRad) * Math.Cos(obliquity * degToRad)) / degToRad;
                    // Adding 40 before % 90 and subtracting 160 (40 times 4) after removes those
                    // quadrant jumps. Times 4 turns degrees into minutes, and /1440 turns minutes
                    // into a day fraction. The last term is the day fraction between the zone
                    // meridian and the longitude: zone 8 at longitude 116.4 gives (120 - 116.4) /
                    // 360 = 0.01.
                    var noonOffset = ((0.5 - (((((meanLongitude - rightAscension) + 40.0) % 90.0) * 4.0) - 160.0) / 1440.0) + (((TimeZone * 15.0) - dLongitude) / 360.0));
                    count += noonOffset;
                    day += 1.0;
                }
                average = count / 365.0;
                // The daylight-saving shift is applied only strictly between latitudes -66 and 66.
                if (dayLightSaving && (dLatitude < 66.0) && (dLatitude > -66.0))
                {
                    average += 0.024305555555555556;
                }
                return ((average - 0.5) + 1.8101651518276363E-05);
            }
            return average;
        }

        /// <summary>
        /// bEntManual is not reset here.
        /// </summary>
        public static void InitValueSetting()
        {
            uTimeShift = 0;
            uTimeUTC = 0;
            uLatDegree = 0;
            uLatMinute = 0;
            uLatSecond = 0;
            uLongDegree = 0;
            uLongMinute = 0;
            uLongSecond = 0;
            bDaylight = false;
        }

        /// <summary>
        /// Rounds to the nearest quarter hour, and ties round up because the comparisons are
        /// strict. For example, 7.5 gives 15 and 52 gives 45. A value of 53 gives 0 with HourFlag
        /// set, so the caller must carry the hour. Inputs below 0 or above 60 come back unchanged
        /// with the flag false.
        /// </summary>
        public static double ReturnMinute(double uMinute, ref bool HourFlag)
        {
            HourFlag = false;
            var minute = uMinute;
            if ((minute >= 0.0) && (minute < 15.0))
            {
                minute = (minute < (15.0 - minute)) ? 0.0 : 15.0;
            }
            else if ((minute >= 15.0) && (minute < 30.0))
            {
                minute = ((minute - 15.0) < (30.0 - minute)) ? 15.0 : 30.0;
            }
            else if ((minute >= 30.0) && (minute < 45.0))
            {
                minute = ((minute - 30.0) < (45.0 - minute)) ? 30.0 : 45.0;
            }
            else if ((minute >= 45.0) && (minute <= 60.0))
            {
                if ((minute - 45.0) < (60.0 - minute))
                {
                    minute = 45.0;
                }
                else
                {
                    minute = 0.0;
                    HourFlag = true;
                }
            }
            return minute;
        }

        /// <summary>
        /// Process-wide shared settings; InitValueSetting zeroes all of these except bEntManual.
        /// </summary>
        public static int uTimeShift;

        public static int uTimeUTC;

        public static int uLatDegree;

        public static int uLatMinute;

        public static int uLatSecond;

        public static int uLongDegree;

        public static int uLongMinute;

        public static int uLongSecond;

        public static bool bEntManual;

        public static bool bDaylight;
    }

    /// <summary>
    /// Reasult Status Code
    /// </summary>
    public enum ReasultCode
    {
        /// <summary>
        /// Read No Reasult
        /// </summary>
        PGRNoRes = 1,

        /// <summary>
        /// Driver node has no reasult
        /// </summary>
        [Description("")] DriNoRes,
        /// <summary>
        /// Read PGR REASULT IS ERROR
        /// </summary>
        PGRErrRes = 101,

        /// <summary>
        /// Implicit numbering continues from PGRErrRes, so this is 102. Likewise DriNoRes is 2, and
        /// SerValErr through ModRNoFind are 202 to 205.
        /// </summary>
        DriErrRes,

        ProdMatErr = 201,

        SerValErr,

        ModValErr,

        SerRNoFind,

        ModRNoFind,

        OtherError = 255
    }
}
