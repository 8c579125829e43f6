using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using CommonDB;
using CommonTimerFun.ClassLib;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DatabaseReturnsTheRowsOfAQuery()
        {
            DataTable dt = new CommonDBDao().GetDataTable("select *from LEDDriver where IsEnable='1'order by ID");
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("Default", dt.Rows[0]["LEDDriver"]);
            DataTable join = new CommonDBDao().GetDataTable("select * from LEDDriver,LEDModel where  LEDModel.IsEnable='1' and LEDModel.LEDDriver='TDD-ANPN150 Series'and LEDDriver.LEDDriver=LEDModel.LEDDriver order by ID");
            Assert.Equal(2, join.Rows.Count);
            Assert.Equal(20, System.Convert.ToInt16(join.Rows[0]["DIMMIN"]));
        }

        [Fact]
        public void StepDimPlotsTheSixLevelsHeldInGlobalClass()
        {
            Chart chart = new Chart();
            chart.ChartAreas.Add(new ChartArea("Default"));
            chart.Legends.Add(new Legend());
            for (int i = 0; i < 5; i++) chart.Series.Add("Series" + (i + 1));
            ClassTradionalTime.SettingStepTimeValue();
            GlobalClass.lightLevel3.Dim3 = 40;
            ClassTradionalTime.ChartStepDim(chart, 6);
            Assert.NotEmpty(chart.Series[0].Points);
            Assert.Contains(chart.Series[0].Points, p => System.Math.Abs(p.YValues[0] - 0.4) < 1e-6);
        }
    }
}
