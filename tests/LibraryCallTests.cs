/*
 * Exercises the program's static helper classes without opening the main window: current-limit
 * checks on WinForms boxes, curve drawing into a bare Chart, EEPROM string building, result-code
 * text, error-record lookup in an INI-style file, time offsets, hex conversions and track-bar
 * clamping. Several helpers read and write static GlobalClass fields, so tests set those fields
 * before a call and some put them back afterwards. The assembly-wide setting that turns off
 * parallel runs keeps one test's settings from reaching another mid-run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using CommonTimerFun.ClassLib;
using Xunit;

namespace Tests
{
    public class LibraryCallTests
    {
        /// <summary>
        /// LibraryCallTests returns an empty string when the box text is accepted and a message
        /// when it is refused; with a 1.5 full scale and a 25 % floor the lowest allowed value is
        /// 1.5 × 0.25 = 0.375, shown as 0.38A, so 1.2 passes and 0.2 is refused.
        /// </summary>
        [Fact]
        public void ChannelCurrentLimitsAreAcceptedOrRefusedWithTheirMessages()
        {
            var box = new ComboBox { Text = "1.2" };
            Assert.Equal("", ClassI2Current.LimitChannelCur(3, ref box, true, 1.5, 25));
            box.Text = "0.2";
            Assert.Equal("The 'Set Current' of channel 3 setting is too low. Please choose a setting in the range of 0.38A(25%)~1.50A(100%)",
                ClassI2Current.LimitChannelCur(3, ref box, true, 1.5, 25));
            // With the fourth argument false the same 0.2 is accepted, so the range check depends
            // on that flag.
            Assert.Equal("", ClassI2Current.LimitChannelCur(3, ref box, false, 1.5, 25));
            // Empty text and text that is not one number (two dots, a trailing letter) get
            // different messages: empty gives the invalid-input text, malformed gives the
            // setting-error text.
            box.Text = "";
            Assert.Equal("Invalid input for channel 2. Please try again.", ClassI2Current.LimitChannelCur(3, ref box, true, 1.5, 25));
            box.Text = "1.2.3";
            Assert.Equal("The 'Set Current' of channel 2 setting is error!", ClassI2Current.LimitChannelCur(3, ref box, true, 1.5, 25));
            box.Text = "1.2a";
            Assert.Equal("The 'Set Current' of channel 2 setting is error!", ClassI2Current.LimitChannelCur(3, ref box, true, 1.5, 25));

            // The "ALL" client has no lower clamp, so a share under the box's minimum is refused;
            // the box is then released for the other direction.
            bool isEnter = false;
            var percent = new NumericUpDown();
            // ISClient is a static shared by every test, so it is cleared again at the end of this
            // one.
            GlobalClass.ISClient = "ALL";
            box.Text = "0.01";
            // Both CurrentLimit variants return "Invalid input" for 0.01 and leave the by-ref
            // isEnter false, which is checked after each call.
            Assert.Equal("Invalid input", ClassI2Current.CurrentLimit(ref isEnter, ref box, ref percent, new NumericUpDown(), "ANPN075-105mA", 20, 0));
            Assert.False(isEnter);
            Assert.Equal("Invalid input", ClassMulCurrent.CurrentLimit(ref isEnter, ref box, ref percent, "ANPN075-105mA", 20));
            Assert.False(isEnter);
            GlobalClass.ISClient = "";
        }

        [Fact]
        public void ChannelCurveIsDrawnFromTheModelsRow()
        {
            // The chart is built by hand with one area, one legend and five series named Series0
            // to Series4, since the drawing calls fill series by position and the assertions read
            // positions 0, 1 and 2.
            var chart = new Chart();
            chart.ChartAreas.Add(new ChartArea());
            chart.Legends.Add(new Legend());
            for (int i = 0; i < 5; i++) chart.Series.Add("Series" + i);
            string current = "", maxVot = "", recVot = "", operVot = "";
            // For channel 2 of ANPN150-210mA the call returns true, sets X maximum 4.0 and Y
            // maximum 60, and passes back current and operating voltage through the ref strings;
            // channel 3 returns false for the same model.
            Assert.True(ClassI2Current.ChartChannelCurDraw(2, "ANPN150-210mA", "1.05", ref chart, ref current, ref maxVot, ref recVot, ref operVot));
            Assert.Equal(4.0, chart.ChartAreas[0].AxisX.Maximum);
            Assert.Equal(60, chart.ChartAreas[0].AxisY.Maximum);
            Assert.Equal("1.05", current);
            Assert.Equal("48.5", operVot);
            Assert.NotEmpty(chart.Series[2].Points);
            Assert.False(ClassI2Current.ChartChannelCurDraw(3, "ANPN150-210mA", "1.05", ref chart, ref current, ref maxVot, ref recVot, ref operVot));

            // Multi-channel series keep one entry a model in the series row's ';' lists.
            string uiMaxVot = "";
            // The multi-channel variant also takes the series name; channel 1 reports 57.0 in
            // uiMaxVot, 48.5 and 2.1 in the other ref strings, while channel 5 returns false.
            Assert.True(ClassMulCurrent.ChartChannelCurDraw(1, "TDD-ANPN150 Series", "ANPN150-210mA", "1.4", ref uiMaxVot, ref chart, ref current, ref maxVot, ref recVot, ref operVot));
            Assert.Equal("57.0", uiMaxVot);
            Assert.Equal("48.5", operVot);
            Assert.Equal("2.1", current);
            Assert.False(ClassMulCurrent.ChartChannelCurDraw(5, "TDD-ANPN150 Series", "ANPN150-210mA", "1.4", ref uiMaxVot, ref chart, ref current, ref maxVot, ref recVot, ref operVot));

            double drawCurrent = 0;
            // The expected 5 in drawCurrent matches ItemLedPower 100 divided by the 20 passed
            // before it, and series 0 is pinned at 2 × 121 + 2 = 244 points.
            ClassVotDraw.Chart3Power_Limited(chart, 20, new ItemConditions { ItemLedPower = 100, ItemMaxVol = 24, ItemMinVot = 12 }, ref drawCurrent);
            Assert.Equal(5, drawCurrent, 6);
            Assert.Equal(2 * 121 + 2, chart.Series[0].Points.Count);

            // Constant power with the knee (3.2 A) right of the corner (2.5 A): the outline does
            // not go back left of the knee.
            ClassMaxCurDraw.IsGrayorRed = true;
            // IsGrayorRed is a static flag, set only around this call and cleared right after so
            // later drawings are not affected.
            ClassMaxCurDraw.Chart3Power_Limited(chart, 10, 100, 4, "", 50, 20, 40, 25, 80, 20, 100, 100);
            ClassMaxCurDraw.IsGrayorRed = false;
            // The third point of series 1 must sit at 62.5 and every point from there on at X 3.2
            // or more; the X value is the assertion message so a failing point shows where it lay.
            Assert.Equal(62.5, chart.Series[1].Points[2].YValues[0], 6);
            Assert.All(chart.Series[1].Points.Skip(2), p => Assert.True(p.XValue >= 3.2, p.XValue.ToString()));
        }

        [Fact]
        public void StepCurveDrawsAOnePercentLevelAtTheFirstLevel()
        {
            var chart = new Chart();
            chart.Legends.Add(new Legend());
            for (int i = 0; i < 5; i++) chart.Series.Add("Series" + i);
            // Defaults are loaded first so that only TimerMindim, Dim1 and Dim2 differ from them
            // during the draw.
            ClassTradionalTime.SettingTradionalDefaultValue();
            GlobalClass.TimerMindim = 1;
            GlobalClass.lightLevel1.Dim1 = 50;
            GlobalClass.lightLevel2.Dim2 = 1;
            // With 50 as the first level every point of series 0 is drawn at 0.5, levels being
            // plotted as fractions of 100; TimerMindim and the defaults are restored afterwards
            // because they are static.
            ClassTradionalTime.ChartStepDim(chart, 2);
            GlobalClass.TimerMindim = 10;
            ClassTradionalTime.SettingTradionalDefaultValue();
            Assert.All(chart.Series[0].Points, p => Assert.Equal(0.5, p.YValues[0], 6));
        }

        [Fact]
        public void MidnightChartDrawsItsPreviewUnderACommaCulture()
        {
            var chart = new Chart();
            chart.Legends.Add(new Legend());
            for (int i = 0; i < 5; i++) chart.Series.Add("Series" + i);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The German culture writes decimals with a comma, so number text the drawing code
            // formats or parses goes through a comma; the previous culture is restored in finally
            // even if drawing throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                ClassCommonUnit.SettingMidDefaultValue();
                ClassCommonUnit.DarwMidNightTime(chart, 18, 30);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // The preview lands in series 2, and the midnight defaults leave StopHoldtimeH2 at 0.
            Assert.NotEmpty(chart.Series[2].Points);
            Assert.Equal(0, GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
        }

        [Fact]
        public void ColdWarmEepromStringFollowsTheMode()
        {
            // WriteUIColdData reads the cold levels from the static midnight settings; in mode 1
            // it starts with 32 (hex of 50) and 0A (hex of ColdDim1 = 10) and ends with 64 (hex of
            // ColdDim6 = 100).
            GlobalClass.lightLevelMidNight1.ColdDim1 = 10;
            GlobalClass.lightLevelMidNight6.ColdDim6 = 100;
            Assert.Equal("320A", ColorClass.WriteUIColdData("50", 1).Substring(0, 4));
            Assert.EndsWith("64", ColorClass.WriteUIColdData("50", 1));
            // Mode 0 builds a 14-character string and mode 3 returns an empty one.
            Assert.Equal(14, ColorClass.WriteUIColdData("50", 0).Length);
            Assert.Equal("", ColorClass.WriteUIColdData("50", 3));
        }

        [Fact]
        public void ResultCodesCarryTheirNumberAndText()
        {
            // GetEnumDesc returns the code number and its text joined by a semicolon; casting 77
            // to the enum gives the no-response text.
            Assert.Equal("203;The Model does not find!", CommonUtils.GetEnumDesc(ReasultCode.ModRNoFind));
            Assert.Equal("101;Response error(Programmer)", CommonUtils.GetEnumDesc(ReasultCode.PGRErrRes));
            Assert.Equal("002;No Response(Driver)", CommonUtils.GetEnumDesc((ReasultCode)77));
        }

        [Fact]
        public void NfcErrorRecordsAreFoundInTheirFile()
        {
            string path = Path.GetTempFileName();
            // In [Other], Err0x0B has no text after the equals sign, the only record whose form
            // differs from those in 04A1B2.
            File.WriteAllText(path, "[04A1B2]\r\nErr0x1F=Overheat\r\nErr0x02=Open circuit\r\n[Other]\r\nErr0x03=x\r\nErr0x0B=\r\n");
            var records = new Dictionary<uint, string>();
            // Only 04A1B2 is read successfully, its hex key suffixes parsed into the uint keys
            // 0x1F and 0x02; the same records dictionary is passed by ref to every later call.
            Assert.True(new NfcComErr().FindErrInfo(path, "04A1B2", ref records));
            Assert.Equal(new Dictionary<uint, string> { { 0x1F, "Overheat" }, { 0x02, "Open circuit" } }, records);
            // Appending [Bad], whose key lacks the Err0x form, makes that section fail, as do
            // [Other] and a path that does not exist.
            File.AppendAllText(path, "[Bad]\r\nNoId=1\r\n");
            Assert.False(new NfcComErr().FindErrInfo(path, "Bad", ref records));
            Assert.False(new NfcComErr().FindErrInfo(path, "Other", ref records));
            Assert.False(new NfcComErr().FindErrInfo(path + ".missing", "04A1B2", ref records));
            // ReadKeys returns the section's key names in file order.
            Assert.Equal(new List<string> { "Err0x1F", "Err0x02" }, ClassRorWINI.ReadKeys("04A1B2", path));
            File.Delete(path);
        }

        [Fact]
        public void MidpointOffsetFollowsLongitudeAndDaylightSaving()
        {
            // A true first argument yields 0; results are fractions of a day, so × 1440 gives
            // minutes, and on longitude 120 the offset stays within a minute of zero.
            Assert.Equal(0, ClassTimeShift.GetMidpointOffset(true, false, 8, 120, 30));
            double onMeridian = ClassTimeShift.GetMidpointOffset(false, false, 8, 120, 30);
            Assert.InRange(onMeridian * 1440, -1.0, 1.0);
            // Longitude 105 lies 15 degrees west of 120 and adds 60 minutes, 4 minutes a degree.
            double west = ClassTimeShift.GetMidpointOffset(false, false, 8, 105, 30);
            Assert.Equal(60, (west - onMeridian) * 1440, 3);
            // Setting the second argument adds 35 minutes when the last argument is 30 but nothing
            // when it is 70.
            Assert.Equal(35, (ClassTimeShift.GetMidpointOffset(false, true, 8, 120, 30) - onMeridian) * 1440, 3);
            Assert.Equal(onMeridian, ClassTimeShift.GetMidpointOffset(false, true, 8, 120, 70), 9);
        }

        [Fact]
        public void RegisterValuesConvertBetweenDecimalAndHex()
        {
            // Decimal 26 becomes 1A with the flag true; with false the input is read as hex, so a
            // becomes 0A, padded and upper case; the reverse helpers give 1A back as 26, and
            // non-hex text throws FormatException.
            Assert.Equal("1A", CovertClass.ConvertHexValue("26", true));
            Assert.Equal("0A", CovertClass.ConvertHexValue("a", false));
            Assert.Equal("26", CovertClass.ConvertReadData("1A", true));
            Assert.Equal("26", CovertClass.ConvertDecData("1A", false));
            Assert.Equal("1A", CovertClass.GetCFGData("26", false));
            Assert.Throws<FormatException>(() => CovertClass.ConvertReadData("zz", true));
        }

        [Fact]
        public void ColdLevelSnapsToItsLimits()
        {
            // LimitColdDim with 50 raises a bar value of 5 to 10 and copies it into cold, lifts 95
            // to 100, and with 0 moves the bar to 0.
            var bar = new TrackBar { Maximum = 100, Value = 5 };
            int cold = 5;
            new CommonClassGrp.GClassTime().LimitColdDim(50, ref bar, ref cold);
            Assert.Equal(10, bar.Value);
            Assert.Equal(10, cold);
            bar.Value = 95;
            new CommonClassGrp.GClassTime().LimitColdDim(50, ref bar, ref cold);
            Assert.Equal(100, bar.Value);
            new CommonClassGrp.GClassTime().LimitColdDim(0, ref bar, ref cold);
            Assert.Equal(0, bar.Value);
        }
    }
}
