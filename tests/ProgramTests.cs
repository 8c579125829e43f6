/*
 * Starts the whole program through Ui.Run and checks its main window: the title and series list at
 * start, what choosing a series or mode does to the curve in chart2, the time boxes, the
 * curve-editing dialogs, factory mode, and two private encoders reached by reflection. Each test
 * body runs inside the program's message loop, and modal dialogs are answered by Ui.OnDialog
 * timers registered before the click that opens them. Levels live in static GlobalClass fields, so
 * values set in one Run are still there in the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonTimerFun.ClassLib;
using TDD_ANPNProgramme;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Chart reads the private chart2 field; Ys lists the first Y value of each point in one
        /// series, series 0 by default.
        /// </summary>
        static Chart Chart(TDDMain f) { return Ui.Get<Chart>(f, "chart2"); }
        static double[] Ys(TDDMain f, int series = 0) { return Chart(f).Series[series].Points.Select(p => p.YValues[0]).ToArray(); }

        [Fact]
        public void StartShowsTitleWithVersionAndSeriesFromDatabase()
        {
            Ui.Run(f =>
            {
                // The title ends with a space and the four-part version, and the series list holds
                // Default plus two series, with midnight mode checked and a curve already drawn.
                Assert.EndsWith(" 1.0.3.17", f.Text);
                ComboBox series = Ui.Get<ComboBox>(f, "comSeries");
                Assert.Equal(new[] { "Default", "TDD-ANPN075 Series", "TDD-ANPN150 Series" }, series.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("Default", series.Text);
                Assert.True(Ui.Get<RadioButton>(f, "radioBtnMid").Checked);
                Assert.NotEmpty(Ys(f));
            });
        }

        [Fact]
        public void SeriesSelectsItsModelsAndLimits()
        {
            Ui.Run(f =>
            {
                // Setting the series text alone refills the model list, selects its first model
                // and sets the private limits cDIMMIN and cVMAX.
                Ui.Get<ComboBox>(f, "comSeries").Text = "TDD-ANPN150 Series";
                ComboBox model = Ui.Get<ComboBox>(f, "comModel");
                Assert.Equal(new[] { "ANPN150-140mA", "ANPN150-210mA" }, model.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("ANPN150-140mA", model.Text);
                Assert.Equal(20, Ui.Get<int>(f, "cDIMMIN"));
                Assert.Equal(9.5, Ui.Get<double>(f, "cVMAX"));
            });
        }

        [Fact]
        public void EachModeDrawsItsDefaultCurveAndDefaultRestoresIt()
        {
            Ui.Run(f =>
            {
                foreach (string radio in new[] { "radioBtnTimer", "radioBtnMid", "radioBtnPer", "radioBtnStpDim" })
                {
                    Ui.Get<RadioButton>(f, radio).PerformClick();
                    double[] drawn = Ys(f);
                    Assert.True(drawn.Length > 2, radio);
                    // Level 2 is set to 33 in all three level sets, so the check holds whichever
                    // set the current mode draws from; after Default no point may sit at 0.33.
                    GlobalClass.lightLevel2.Dim2 = GlobalClass.lightLevelMidNight2.Dim2 = GlobalClass.lightLevelPercentage2.Dim2 = 33;
                    Ui.Get<Button>(f, "buttonDefault").PerformClick();
                    Assert.DoesNotContain(0.33, Ys(f).Select(y => Math.Round(y, 2)));
                }
                // PWM mode sets DrawTimer to 4, shows its group box and leaves at most one point.
                Ui.Get<RadioButton>(f, "radioBtnPWMDim").PerformClick();
                Assert.Equal(4, Ui.Get<int>(f, "DrawTimer"));
                Assert.True(Ui.Get<GroupBox>(f, "groupBoxPWMDim").Visible);
                Assert.True(Ys(f).Length <= 1);
            });
        }

        [Fact]
        public void TimeBoxesAndStepCountRedraw()
        {
            Ui.Run(f =>
            {
                ComboBox total = Ui.Get<ComboBox>(f, "comboBoxTotalTime");
                // The asserted times fit StartTime = MidTime − total / 2: 10 h around 24 gives 19
                // to 29, 10 h 30 m gives 18.75, and moving midnight to 01:00 (25) gives 25 − 5.25
                // = 19.75.
                total.Text = "10H";
                Assert.Equal(19, Ui.Get<double>(f, "StartTime"));
                Assert.Equal(29, Ui.Get<double>(f, "EndTime"));
                Ui.Get<ComboBox>(f, "comboBoxTotalTimeSecond").Text = "30M";
                Assert.Equal(18.75, Ui.Get<double>(f, "StartTime"));
                Ui.Get<ComboBox>(f, "comboBoxMidNight").Text = "01:00";
                Assert.Equal(25, Ui.Get<double>(f, "MidTime"));
                Assert.Equal(19.75, Ui.Get<double>(f, "StartTime"));

                Ui.Get<RadioButton>(f, "radioBtnStpDim").PerformClick();
                // The default step curve's point count is kept to compare against after choosing 3
                // steps.
                int six = Ys(f).Length;
                Ui.Get<ComboBox>(f, "comboBoxStepNo").Text = "3";
                Assert.Equal(3, Ui.Get<int>(f, "StepNo"));
                Assert.True(Ys(f).Length < six);
            });
        }

        [Fact]
        public void AdjustCurveOpensTheDialogOfEachModeAndEditsTheLevels()
        {
            Ui.Run(f =>
            {
                Button adjust = Ui.Get<Button>(f, "buttonDrawCur");

                Ui.Get<RadioButton>(f, "radioBtnTimer").PerformClick();
                // The handler is registered first because PerformClick opens a modal dialog and
                // returns only after it closes; the handler's timer runs inside that dialog's
                // loop, edits a level and closes it, and the main window then holds the new level
                // and redraws.
                Ui.OnDialog(d => { Assert.Equal("TradionalTime", d.GetType().Name); Ui.Get<TrackBar>(d, "hScrollBarDim3").Value = 70; });
                adjust.PerformClick();
                Assert.Equal(70, GlobalClass.lightLevel3.Dim3);
                Assert.Contains(0.7, Ys(f).Select(y => Math.Round(y, 2)));

                Ui.Get<RadioButton>(f, "radioBtnMid").PerformClick();
                // In the midnight grid, row 2, column 0 is the level-3 dim value.
                Ui.OnDialog(d => { Assert.Equal("AdaptMidNight", d.GetType().Name); Ui.Get<NumericUpDown[,]>(d, "Cells")[2, 0].Value = 45; });
                adjust.PerformClick();
                Assert.Equal(45, GlobalClass.lightLevelMidNight3.Dim3);
                Assert.Contains(0.45, Ys(f).Select(y => Math.Round(y, 2)));

                Ui.Get<RadioButton>(f, "radioBtnPer").PerformClick();
                Ui.OnDialog(d => { Assert.Equal("AdaptPercentage", d.GetType().Name); Ui.Get<TrackBar>(d, "hScrollBarDim4").Value = 65; });
                adjust.PerformClick();
                Assert.Equal(65, GlobalClass.lightLevelPercentage4.Dim4);

                // The series' minimum dim bounds the levels of the step dialog.
                Ui.Get<ComboBox>(f, "comSeries").Text = "TDD-ANPN150 Series";
                Ui.Get<RadioButton>(f, "radioBtnStpDim").PerformClick();
                // Four steps give a four-row grid whose lowest dim is this series' 20; row 3,
                // column 0 sets Dim4 and row 0, column 1 sets HoldtimeH1, which is stored as text.
                Ui.Get<ComboBox>(f, "comboBoxStepNo").Text = "4";
                Ui.OnDialog(d =>
                {
                    NumericUpDown[,] cells = Ui.Get<NumericUpDown[,]>(d, "Cells");
                    Assert.Equal(4, cells.GetLength(0));
                    Assert.Equal(20, cells[0, 0].Minimum);
                    cells[3, 0].Value = 25;
                    cells[0, 1].Value = 5;
                });
                adjust.PerformClick();
                Assert.Equal(25, GlobalClass.lightLevel4.Dim4);
                Assert.Equal("5", GlobalClass.lightLevel1.HoldtimeH1);
            });
        }

        [Fact]
        public void FactoryModeLeavesOnlyItsControlsEnabled()
        {
            Ui.Run(f =>
            {
                Assert.True(Ui.Get<Button>(f, "btnReadDriver").Enabled);
                Assert.False(Ui.Get<Button>(f, "btnWriteDriver").Enabled);
                Assert.False(Ui.Get<Button>(f, "btnReadCFG").Enabled);
                Assert.False(Ui.Get<Button>(f, "btnSaveCFG").Enabled);
                Assert.True(Ui.Get<ComboBox>(f, "comboBoxPort").Enabled);
                Assert.True(Ui.Get<Button>(f, "btnChinese").Enabled);
            }, "-FACTORY", "1");
            // The -FACTORY and 1 arguments set static fields that outlive the window, so they are
            // cleared before later tests start the program again.
            GlobalClass.ISClient = GlobalClass.FactoryMode = "";
        }

        [Fact]
        public void DimAndAxisBytesFollowTheSeriesLimits()
        {
            Ui.Run(f =>
            {
                // WriteDimData turns a dim percent into a hex byte that depends on cVMAX; the
                // first byte of XYAxisSave matches the 100 % byte and the second the 10 % byte, so
                // raising cVMAX to 10.5 changes both the 100 % value and the start of the axis
                // string.
                Assert.Equal("e8", Ui.Call(f, "WriteDimData", 100));
                Assert.Equal("74", Ui.Call(f, "WriteDimData", 50));
                Assert.Equal("17", Ui.Call(f, "WriteDimData", 10));
                Assert.Equal("E8170A0A", Ui.Call(f, "XYAxisSave"));
                Ui.Set(f, "cVMAX", 10.5);
                Assert.Equal("ff", Ui.Call(f, "WriteDimData", 100));
                Assert.Equal("FF170A0A", Ui.Call(f, "XYAxisSave"));
            });
        }

        [Fact]
        public void MidnightHoldOffsetsAreSignedQuarterHoursAroundMidTime()
        {
            Ui.Run(f =>
            {
                // The last four parameters of SetMidNightHoldTime are by reference; reflection's
                // Invoke writes their results back into args, which is why the same array is
                // checked.
                object[] args = { "F8", "3C", 0, 0, 0, 0 };
                typeof(TDDMain).GetMethod("SetMidNightHoldTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, args);
                // F8 read as a signed byte is −8, eight quarter hours before midnight, giving
                // 22:00; 0A is ten quarter hours after it, giving 02:30, while the second value
                // sets the end an hour later in the first case and half an hour later in the
                // second.
                Assert.Equal(new object[] { 22, 0, 23, 0 }, args.Skip(2));
                args = new object[] { "0A", "1E", 0, 0, 0, 0 };
                typeof(TDDMain).GetMethod("SetMidNightHoldTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, args);
                Assert.Equal(new object[] { 2, 30, 3, 0 }, args.Skip(2));
            });
        }
    }
}
