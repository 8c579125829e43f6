using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonClassGrp;
using CommonTimerFun.ClassLib;
using DALRIVIK;
using DALRIVIK.UserView;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        static T Shown<T>(T control) where T : Control
        {
            var host = new Form();
            host.Controls.Add(control);
            host.Show();
            Ui.Pump();
            return control;
        }

        [Fact]
        public void PowerOnLevelsMapToTheirAddressesWithADisabledChannelAsFF()
        {
            CommonClass.lstFunctions.Clear();
            var dim = Shown(new UserDigitalDim());
            var map = new Dictionary<uint, string>();
            Assert.False(dim.GetDimPowerValue(ref map));

            CommonClass.lstFunctions.AddRange(new[] { "DigPow", "DigPowCH2", "DigPowCH3" });
            dim.SetDimPowerValue("64FF32");
            Assert.False(dim.GetDimPowerValue(ref map));
            Ui.Get<CheckBox>(dim, "checkBxModifyDim").Checked = true;
            Assert.True(dim.GetDimPowerValue(ref map));
            Assert.Equal(new Dictionary<uint, string> { { 0x38, "64" }, { 0x1C, "FF" }, { 0x1D, "32" } }, map);
            Assert.Equal("255", Ui.Get<TextBox>(dim, "textBxCH2PowerOnLevel").Text);
            Ui.Get<TextBox>(dim, "textBxCH1PowerOnLevel").Text = "99999";
            Assert.Equal("Power On Dimming Level input range of channel 1 is 0~200!", dim.LimitDigPow());
            CommonClass.lstFunctions.Clear();
        }

        [Fact]
        public void FadeTimeGoesToAndFromItsByteAndCfgFile()
        {
            var fade = Shown(new UserFadeTime());
            Assert.True(fade.SetFadeTimeValue("78"));
            string value = "";
            Assert.False(fade.GetFadeTimeValue(ref value));
            Assert.Equal("78", value);
            Ui.Get<CheckBox>(fade, "checkModifyFdTim").Checked = true;

            string path = Path.GetTempFileName();
            fade.SaveCFGFadeTime(path);
            var restored = Shown(new UserFadeTime());
            restored.UpdateCFGFadeTime(path);
            Assert.True(restored.GetFadeTimeValue(ref value));
            Assert.Equal("78", value);

            Assert.False(restored.SetFadeTimeValue("FF"));
            restored.GetFadeTimeValue(ref value);
            Assert.Equal("00", value);
            File.Delete(path);
        }

        [Fact]
        public void SummaryShowsTheOutputVoltageItem()
        {
            var item = new ItemSummy { ItemSummyName = "Modify Output Voltage", ItemSuyBoolFg = true };
            item.ItemdicSuyFun["Set Voltage"] = "48.0V";
            item.ItemdicSuyFun["Max Current"] = "1.05A";
            item.ItemdicSuyFun["Driver Max Current"] = "2.10A";
            GlobalClass.lstClsSuyInfo.Clear();
            GlobalClass.lstClsSuyInfo.Add(item);
            var summary = Shown(new UserSummary(new ItemConditions()));
            summary.setItemConditions();
            Assert.True(Ui.Get<CheckBox>(summary, "checkVotWR").Checked);
            Assert.Equal("48.0V", Ui.Get<Label>(summary, "labelSumMaxVot").Text);
            Assert.Equal("2.10A", Ui.Get<Label>(summary, "labelTextMaxCur").Text);
            GlobalClass.lstClsSuyInfo.Clear();
        }

        [Fact]
        public void Form1PaintsItsTabHeaders()
        {
            var form = new Form1();
            form.Show();
            Ui.Pump();
            var tabs = Ui.Get<TabcontrolTF>(form, "tabcontrolTF1");
            var bitmap = new System.Drawing.Bitmap(tabs.Width, tabs.Height);
            tabs.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, tabs.Width, tabs.Height));
            var header = tabs.GetTabRect(1);
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), bitmap.GetPixel(header.X + 2, header.Y + 2).ToArgb());
            form.Close();
        }
    }
}
