using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;
using TDD_ANPNProgramme;
using Xunit;

namespace Tests
{
    public class CfgTests
    {
        static string TempIni()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            return path;
        }

        static void Save(TDDMain f, string path)
        {
            Ui.ChooseFile(path);
            Ui.Get<Button>(f, "btnSaveCFG").PerformClick();
        }

        static void Load(TDDMain f, string path)
        {
            Ui.ChooseFile(path);
            Ui.Get<Button>(f, "btnReadCFG").PerformClick();
        }

        [Fact]
        public void SaveThenReadRestoresEachMode()
        {
            var modes = new[] { "radioBtnTimer", "radioBtnMid", "radioBtnPer", "radioBtnStpDim", "radioBtnPWMDim" };
            foreach (string mode in modes)
            {
                string path = TempIni();
                Ui.Run(f =>
                {
                    Ui.Get<ComboBox>(f, "comSeries").Text = "TDD-ANPN075 Series";
                    Ui.Get<ComboBox>(f, "comModel").Text = "ANPN075-105mA";
                    Ui.Get<RadioButton>(f, mode).PerformClick();
                    GlobalClass.lightLevel3.Dim3 = GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.lightLevelPercentage3.Dim3 = 70;
                    GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = 21;
                    GlobalClass.lightLevelPercentage2.StopHoldPercent2 = 12;
                    GlobalClass.lightLevel6.FadtimeM6 = "20";
                    GlobalClass.lightLevelPercentage6.StopFadPercent6 = 7;
                    Ui.Get<ComboBox>(f, "comboBoxTotalTime").Text = "12H";
                    if (mode == "radioBtnStpDim") Ui.Get<ComboBox>(f, "comboBoxStepNo").Text = "4";
                    if (mode == "radioBtnPWMDim") Ui.Get<ComboBox>(f, "comboBoxPWM").Text = "-";
                    Save(f, path);
                });
                string ini = File.ReadAllText(path);
                Assert.Contains("[BasSetting]", ini);
                Assert.Contains("[EEPROM]", ini);
                Assert.Contains("DriverModel=ANPN075-105mA", ini);

                GlobalClass.lightLevel3.Dim3 = GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.lightLevelPercentage3.Dim3 = 40;
                GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = 19;
                GlobalClass.lightLevelPercentage2.StopHoldPercent2 = 30;
                GlobalClass.lightLevel6.FadtimeM6 = "0";
                GlobalClass.lightLevelPercentage6.StopFadPercent6 = 0;
                Ui.Run(f =>
                {
                    Load(f, path);
                    Assert.True(Ui.Get<RadioButton>(f, mode).Checked, mode);
                    Assert.Equal("TDD-ANPN075 Series", Ui.Get<ComboBox>(f, "comSeries").Text);
                    Assert.Equal("ANPN075-105mA", Ui.Get<ComboBox>(f, "comModel").Text);
                    if (mode == "radioBtnTimer" || mode == "radioBtnStpDim") { Assert.Equal(70, GlobalClass.lightLevel3.Dim3); Assert.Equal("20", GlobalClass.lightLevel6.FadtimeM6); }
                    if (mode == "radioBtnMid") { Assert.Equal(70, GlobalClass.lightLevelMidNight3.Dim3); Assert.Equal(21, GlobalClass.lightLevelMidNight2.StopHoldtimeH2); }
                    if (mode == "radioBtnPer") { Assert.Equal(70, GlobalClass.lightLevelPercentage3.Dim3); Assert.Equal(12, GlobalClass.lightLevelPercentage2.StopHoldPercent2); Assert.Equal(7, GlobalClass.lightLevelPercentage6.StopFadPercent6); }
                    if (mode == "radioBtnMid" || mode == "radioBtnPer") Assert.Equal("12H", Ui.Get<ComboBox>(f, "comboBoxTotalTime").Text);
                    if (mode == "radioBtnStpDim") Assert.Equal("4", Ui.Get<ComboBox>(f, "comboBoxStepNo").Text);
                    if (mode == "radioBtnPWMDim") Assert.Equal("-", Ui.Get<ComboBox>(f, "comboBoxPWM").Text);
                });
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadRefusesAFileOfAnotherProductOrWithoutTimeMode()
        {
            string path = TempIni();
            Ui.Run(f => Save(f, path));
            string saved = File.ReadAllText(path);
            var messages = new List<string>();
            foreach (string bad in new[] { saved.Replace("ProductMode=01", "ProductMode=02"), saved.Replace("TimeMode=", "Mode=") })
            {
                File.WriteAllText(path, bad.Replace("DriverSeries=Default", "DriverSeries=TDD-ANPN150 Series"));
                Ui.Run(f =>
                {
                    Ui.OnMessage(messages);
                    Load(f, path);
                    Assert.Equal("Default", Ui.Get<ComboBox>(f, "comSeries").Text);
                });
            }
            Assert.Equal(new[] { "The configuration file does not match!", "The configuration file does not match!" }, messages);
            File.Delete(path);
        }

        [Fact]
        public void ReadOfAFileFromANewerVersionAsksForAnUpdate()
        {
            string path = TempIni();
            Ui.Run(f => Save(f, path));
            File.WriteAllText(path, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(path), "SoftwareVer=.*", "SoftwareVer=1.0.4.0"));
            var messages = new List<string>();
            Ui.Run(f =>
            {
                Ui.OnMessage(messages);
                Load(f, path);
            });
            Assert.Equal(new[] { "Software version is not the latest,Please update!" }, messages);
            File.Delete(path);
        }
    }
}
