/*
 * Draws a power-limited region on a WinForms chart from an ItemConditions record, with voltage on
 * the Y axis and current on the X axis, where current is power divided by voltage. Series 0 traces
 * the full-power curve down and the 60% curve back up. Series 2 outlines the area left of the 60%
 * curve. Series 1 marks the chosen voltage, and its current is returned through the ref argument.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CommonTimerFun.ClassLib
{
    public static class ClassVotDraw
    {
       
        public static void Chart3Power_Limited(Chart chartVot, double uSetVot,ItemConditions _itemConnDraw,ref double chartDrawCur)
        {
            try
            {
                chartVot.Series[0].Points.Clear();
                chartVot.Series[1].Points.Clear();
                chartVot.Series[2].Points.Clear();
                // This is the number of 0.1 steps between the limits, truncated by the cast; for
                // example, 54 and 27 give 270, so each loop adds 271 points, running 54.0 down to
                // 27.0 or back. If ItemMaxVol is below ItemMinVot, the count is negative and both
                // loops add nothing.
                var MutCicle = (int)((_itemConnDraw.ItemMaxVol - _itemConnDraw.ItemMinVot) * 10);
                for (var i = 0; i <= MutCicle; i++)//Vot Cpu Vol Level,Max 
                {
                    var x = (_itemConnDraw.ItemMaxVol * 10 - i) / 10 * 1.0f;
                    var y = _itemConnDraw.ItemLedPower / x;
                    chartVot.Series[0].Points.AddXY(y, x);
                }
                chartVot.Series[0].Points.AddXY(_itemConnDraw.ItemLedPower*0.6 / _itemConnDraw.ItemMinVot, _itemConnDraw.ItemMinVot);//Min Vot;

                for (var i = 0; i <= MutCicle; i++)//Vot Cpu Vol Level,Min 
                {
                    var x = (_itemConnDraw.ItemMinVot * 10 + i) / 10 * 1.0f;
                    var y = _itemConnDraw.ItemLedPower * 0.6 / x;
                    chartVot.Series[0].Points.AddXY(y, x);
                }
                chartVot.Series[0].Points.AddXY(_itemConnDraw.ItemLedPower / _itemConnDraw.ItemMaxVol, _itemConnDraw.ItemMaxVol);//Max Vot;
                chartVot.Series[2].Points.AddXY(_itemConnDraw.ItemLedPower * 0.6 / _itemConnDraw.ItemMaxVol, _itemConnDraw.ItemMaxVol);
                chartVot.Series[2].Points.AddXY(0, _itemConnDraw.ItemMaxVol);
                chartVot.Series[2].Points.AddXY(0, _itemConnDraw.ItemMinVot);
                chartVot.Series[2].Points.AddXY(_itemConnDraw.ItemLedPower * 0.6 / _itemConnDraw.ItemMinVot, _itemConnDraw.ItemMinVot);

                chartVot.Series[1].Points.AddXY(0, uSetVot);
                chartVot.Series[1].Points.AddXY(_itemConnDraw.ItemLedPower / uSetVot, uSetVot);
                // With ItemLedPower 100 and uSetVot 50, this is 2; the caller gets it only if
                // nothing threw earlier.
                chartDrawCur = (_itemConnDraw.ItemLedPower / uSetVot);

                chartVot.Series[1]["LabelStyle"] = "Bottom";
                chartVot.Series[1].Points[1].Font = new Font("Arial", (float)7.65, FontStyle.Regular);
                chartVot.Series[1].Points[1].Label = "(#VALX{#0.00} , #VALY{#0.00})";
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a chart with fewer than three series, is discarded,
                // leaving the chart partly drawn.
                ex.ToString();
            }
        }
    }
}
