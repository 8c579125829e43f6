/*
 * Draws current-limit diagrams on a WinForms Chart, with current on X and voltage on Y, every
 * point derived from the rated current and voltage scaled by percentage parameters.
 * Chart3Power_Limited fills series 0 with an outline built from two constant-power hyperbolas and
 * series 2 with a limit line. It then calls RedLineDraw for the I1 operating curve on series 1
 * and, when the I2 setting is on and an I2 value is given, again for series 3. The static
 * IsGrayorRed flag is read by both: when set, the lower part of each line follows a constant-power
 * curve scaled by FullLoad*InflectPoint; otherwise it is a straight segment at the drop voltage.
 * Chart3ECU200Power_Limited draws a simpler rectangular variant on three series.
 */
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace CommonTimerFun.ClassLib
{
    public static class ClassMaxCurDraw
    {
        /// <summary>
        /// Shared switch read by Chart3Power_Limited and RedLineDraw. True draws the lower limit as
        /// points on the constant-power curve; false draws straight segments at the drop voltage.
        /// Being static, it affects every chart drawn through this class until it is changed.
        /// </summary>
        public static bool IsGrayorRed = false;

        /// <summary>
        /// 绘制最大电流函数
        /// </summary>
        /// <param name="chart3"></param>
        /// <param name="CurrentStr">标称电流</param>
        /// <param name="VoltageStr">标称电压</param>
        /// <param name="InputCurrent"></param>
        /// <param name="I2InputCurrent"></param>
        /// <param name="LargePercent">大百分点</param>
        /// <param name="SmallPercent">小百分点</param>
        /// <param name="DropPercen">下降百分点</param>
        /// <param name="NearY">拐角点</param>
        /// <param name="OffsetPercent"></param>
        /// <param name="InflectPoint"></param>
        /// <param name="FullLoad"></param>
        /// <param name="DropInfect"></param>
        public static void Chart3Power_Limited(Chart chart3, double CurrentStr, double VoltageStr, double InputCurrent, string I2InputCurrent,
            double LargePercent, double SmallPercent, double DropPercen, double NearY, double OffsetPercent, double InflectPoint, double FullLoad, double DropInfect)
        {
            try
            {
                double I2Curr = InputCurrent;
                
                // All four series are emptied first so a redraw never appends to points from a
                // previous call.
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear();
                chart3.Series[3].Points.Clear();

                if (GlobalClass.bI2Set)
                {
                    // Legend entries are enabled only when I2 is used: series 1 and 3 are labelled
                    // as the two outputs and the limit series 0 and 2 are hidden. If bI2Set is on
                    // but the text is empty, the legend is left as it was.
                    if (I2InputCurrent != "")
                    {
                        I2Curr = Convert.ToDouble(I2InputCurrent);
                        chart3.Legends[0].Enabled = true;
                        chart3.Series[1].Name = "I1 " + TransCtr.Translate("Output");
                        chart3.Series[3].Name = "I2 " + TransCtr.Translate("Output"); 
                        chart3.Series[1].IsVisibleInLegend = true;
                        chart3.Series[3].IsVisibleInLegend = true;
                        chart3.Series[0].IsVisibleInLegend = false;
                        chart3.Series[2].IsVisibleInLegend = false;
                    }
                }
                else
                {
                    chart3.Legends[0].Enabled = false;
                }

                bool bHors = false;
                // Drop voltage, used below as the floor for the second hyperbola.
                double MinY = VoltageStr * 1.0 * DropPercen / 100;

                // First hyperbola. X runs from LargePercent to 100 percent of rated current while
                // Y = V*L/(L+i), so every point has X*Y = C*V*L/100. With L=80 the 21 points run
                // from (0.8C, V) to (C, 0.8V).
                for (int i = 0; i <= (100 - LargePercent); i++)
                {
                    double tempXValue = CurrentStr * 1.0 * (LargePercent + i) / 100;
                    double tempYValue = VoltageStr * (1.0 * LargePercent / (LargePercent + i));

                    chart3.Series[0].Points.AddXY(tempXValue, tempYValue);
                }

                chart3.Series[0].Points.AddXY(CurrentStr, VoltageStr * 1.0 * LargePercent / 100);

                // Second hyperbola, traced from the rated-current edge back up. Y rises from
                // SmallPercent to 100 percent of V while X = C*S/(S+i), keeping X*Y = C*V*S/100. Y
                // is raised to MinY wherever it would fall below the drop voltage. With S=50 it
                // runs from (C, 0.5V) to (0.5C, V).
                for (int i = 0; i <= (100 - SmallPercent); i++)
                {
                    double tempYValue = VoltageStr * 1.0 * (SmallPercent + i) / 100;
                    double tempXValue = CurrentStr * (1.0 * SmallPercent / (SmallPercent + i));
                    if (tempYValue < MinY)
                    {
                        tempYValue = MinY;
                    }

                    chart3.Series[0].Points.AddXY(tempXValue, tempYValue);
                }

                // Runs along the full-voltage line from the top of the second curve to where the
                // first curve starts, closing the outline.
                chart3.Series[0].Points.AddXY(CurrentStr * 1.0 * SmallPercent / 100, VoltageStr);
                chart3.Series[0].Points.AddXY(CurrentStr * 1.0 * LargePercent / 100, VoltageStr);

                // Series 2 starts on the full-voltage line, from the SmallPercent current to the
                // NearY corner.
                chart3.Series[2].Points.AddXY(CurrentStr * 1.0 * SmallPercent / 100, VoltageStr);
                double XNearY = CurrentStr * 1.0 * NearY / 100;
                chart3.Series[2].Points.AddXY(XNearY, VoltageStr);

                if (IsGrayorRed)
                {   //红色数据
                    // Y where the constant-power curve X*Y = FullLoad*InflectPoint*C*V/10000
                    // crosses X = NearY percent of C. For example, FullLoad=100, InflectPoint=50
                    // and NearY=60 give 5000V/6000, about 0.833V.
                    double tempYValue4 = 1.0 * FullLoad * VoltageStr * InflectPoint / (NearY*100);
                    chart3.Series[2].Points.AddXY(CurrentStr * 1.0 * NearY / 100, tempYValue4);

                    // iNear is the voltage percent at which that curve reaches the NearY current
                    // (83 in the example). The loop walks voltage down in steps of 4 percent to
                    // iDrop, placing each point at X = FullLoad*InflectPoint/i percent of C.
                    int iNear = (int)(FullLoad * InflectPoint / NearY);
                    int iDrop = (int)DropPercen;
                    for (int i = iNear; i >= iDrop; i -=4)
                    {
                        double Xtemp = 1.0 * FullLoad * CurrentStr * InflectPoint / (i*100);
                        double Ytemp = VoltageStr * 1.0 * DropPercen / 100;
                        // Because i never goes below iDrop, for positive DropPercen this only ends
                        // the walk when DropPercen has a fractional part and i equals iDrop.
                        if (Ytemp > VoltageStr * 1.0 * i / 100)
                        {
                            break;
                        }
                        chart3.Series[2].Points.AddXY(Xtemp, VoltageStr * 1.0 * i / 100);
                    }

                    // Ends the curve exactly at the iDrop voltage, since steps of 4 can skip over
                    // it.
                    chart3.Series[2].Points.AddXY(1.0 * FullLoad * CurrentStr * InflectPoint / (iDrop*100), VoltageStr * 1.0 * DropPercen / 100);
                }
                else
                {
                    // Without the curve, the limit drops straight down at the NearY current to the
                    // drop voltage.
                    chart3.Series[2].Points.AddXY(CurrentStr * 1.0 * NearY / 100, VoltageStr * 1.0 * DropPercen / 100);
                }

                double DropVoltage = VoltageStr * 1.0 * DropPercen / 100;
                double SmallVoltage = VoltageStr * 1.0 * SmallPercent / 100;

                // The line then runs along the drop voltage to rated current. If the SmallPercent
                // voltage lies below the drop voltage, the rise to it is omitted and bHors records
                // that the drop-voltage point is the last one.
                chart3.Series[2].Points.AddXY(CurrentStr, DropVoltage);
                if (SmallVoltage < DropVoltage)//最后一部分电压小于拐点部分的坐标Y
                {
                    bHors = true;
                }
                else
                {
                    chart3.Series[2].Points.AddXY(CurrentStr, SmallVoltage);
                }

                // Operating curves are drawn after series 2 is complete. Series 1 uses
                // InputCurrent and series 3 uses the parsed I2 value.
                RedLineDraw(ref chart3, 1, VoltageStr, CurrentStr, InputCurrent, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);
                if (GlobalClass.bI2Set && I2InputCurrent != "")
                {
                    I2Curr = Convert.ToDouble(I2InputCurrent);
                    RedLineDraw(ref chart3, 3, VoltageStr, CurrentStr, I2Curr, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);
                }

                // In both cases the label lands on the (rated current, drop voltage) point. It is
                // second to last when the SmallPercent point follows it, and last otherwise.
                int iCount = chart3.Series[2].Points.Count;
                if (iCount > 2)//防止越界
                {
                    chart3.Series[2]["LabelStyle"] = "Bottom";
                    if (!bHors)
                    {
                        chart3.Series[2].Points[iCount - 2].Font = new Font("Arial", 7.65f, FontStyle.Regular);
                        chart3.Series[2].Points[iCount - 2].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
                    else
                    {
                        chart3.Series[2].Points[iCount - 1].Font = new Font("Arial", 7.65f, FontStyle.Regular);
                        chart3.Series[2].Points[iCount - 1].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds one operating curve to the given series. The input current, taken as a percent of
        /// rated current, picks one of three shapes: between NearY and LargePercent (plus 0.5
        /// tolerance), above LargePercent of rated current, or at or below NearY. DropPercen is a
        /// local copy, so DropInfect overrides affect only this series. The first point added is
        /// labelled afterwards, so every branch adds at least one point.
        /// </summary>
        private static void RedLineDraw(ref Chart chartCur, int index, double VoltageStr, double CurrentStr, double InputCurrent, double LargePercent,
            double SmallPercent, double DropPercen, double NearY, double OffsetPercent, double InflectPoint, double FullLoad, double DropInfect)
        {
            // Example: InputCurrent 8 with CurrentStr 10 gives 80.
            double tempValue = InputCurrent / CurrentStr * 100;
            if (tempValue >= NearY && tempValue <= (LargePercent + 0.5))
            {
                // A DropInfect below 100 replaces the drop percent for this curve.
                if (DropInfect < 100)
                {
                    DropPercen = DropInfect;
                }

                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr);
                // The left edge is OffsetPercent of the input current but never left of the NearY
                // corner. For example, Input 8, Offset 50, C 10 and NearY 60 give 4, which is
                // raised to 6.
                double XANewLoad = InputCurrent * 1.0 * OffsetPercent / 100;
                double XPotNewLoad = CurrentStr * 1.0 * NearY / 100;
                if (XANewLoad < XPotNewLoad)
                {
                    XANewLoad = XPotNewLoad;
                }
                chartCur.Series[index].Points.AddXY(XANewLoad, VoltageStr);

                // YPotNewLoad is the X of the constant-power curve at the whole-number drop
                // voltage iDrop. The curve is followed only when the left edge lies at or before
                // it.
                int iDrop = (int)DropPercen;
                double YPotNewLoad = (double)(FullLoad * CurrentStr * InflectPoint / (iDrop*100));

                if (IsGrayorRed && XANewLoad <= YPotNewLoad)
                {
                    // Starts on the curve at the NearY current. If the left edge is further right,
                    // it starts instead at the curve's value for that edge, Y =
                    // C*V*FullLoad*InflectPoint/(X*10000).
                    double YDotNewLoad = (double)(FullLoad * VoltageStr * InflectPoint / (NearY * 100));
                    double XDotNewLoad = CurrentStr * 1.0 * NearY / 100;
                    if (XDotNewLoad < XANewLoad)
                    {
                        XDotNewLoad = XANewLoad;
                        YDotNewLoad = (double)(CurrentStr * VoltageStr * FullLoad * InflectPoint / (XDotNewLoad * 10000));
                    }

                    chartCur.Series[index].Points.AddXY(XDotNewLoad, YDotNewLoad);

                    int iNear = (int)(FullLoad * InflectPoint / NearY);
                    if (InputCurrent <= YPotNewLoad)
                    {
                        // XFNewLoad is the curve's Y at the input current, used as the closing
                        // point below the input.
                        double XFNewLoad = (double)(FullLoad / 100 * CurrentStr * VoltageStr * InflectPoint / (InputCurrent * 100));

                        // Walks voltage down in steps of 2 percent. It skips points left of the
                        // start, floors Y at the drop voltage, and stops after the first point at
                        // or beyond the input current.
                        for (int i = iNear; i >= iDrop; i -= 2)
                        {
                            double Xtemp = (double)(FullLoad * CurrentStr * InflectPoint / (i*100));
                            if (Xtemp < XDotNewLoad)
                            {
                                continue;
                            }
                            double Ytemp = VoltageStr * 1.0 * i / 100;

                            double YNewLoad = VoltageStr * 1.0 * DropPercen / 100;

                            if (Ytemp < YNewLoad)
                            {
                                chartCur.Series[index].Points.AddXY(Xtemp, YNewLoad);
                            }
                            else
                            {
                                chartCur.Series[index].Points.AddXY(Xtemp, Ytemp);
                            }

                            if (Xtemp >= InputCurrent)
                            {
                                break;
                            }
                        }

                        chartCur.Series[index].Points.AddXY(InputCurrent, XFNewLoad);
                    }
                    else
                    {
                        // The input lies right of the curve's end. Every curve point from the
                        // start onward is added with Y floored at the drop voltage, then the end
                        // at iDrop, then a run along the drop voltage to the input current.
                        double YNewLoad = VoltageStr * 1.0 * DropPercen / 100;
                        for (int i = iNear; i >= iDrop; i -= 2)
                        {
                            double Xtemp = (double)(FullLoad * CurrentStr * InflectPoint / (i*100));
                            if (Xtemp >= XDotNewLoad)
                            {
                                double Ytemp = VoltageStr * 1.0 * i / 100;
                                if (Ytemp <= YNewLoad)
                                {
                                    Ytemp = YNewLoad;
                                }
                                chartCur.Series[index].Points.AddXY(Xtemp, Ytemp);
                            }
                        }
                        double YPlotNewLoad = VoltageStr * 1.0 * iDrop / 100;
                        if (YPlotNewLoad <= YNewLoad)
                        {
                            YPlotNewLoad = YNewLoad;
                        }

                        double XPlotNewLoad = FullLoad * CurrentStr * InflectPoint / (iDrop * 100);

                        chartCur.Series[index].Points.AddXY(XPlotNewLoad, YPlotNewLoad);

                        chartCur.Series[index].Points.AddXY(InputCurrent, YNewLoad);
                    }
                }
                else
                {
                    // Without the curve, or when the left edge is past its end, the lower edge is
                    // a flat run at the drop voltage.
                    chartCur.Series[index].Points.AddXY(XANewLoad, (VoltageStr * 1.0 * DropPercen / 100));
                    chartCur.Series[index].Points.AddXY(InputCurrent, (VoltageStr * 1.0 * DropPercen / 100));
                }

                // Returns to the first point so the outline is closed.
                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr);
            }
            else if (InputCurrent > (CurrentStr * 1.0 * LargePercent / 100))
            {
                // Above LargePercent, the left edge uses the input current before it is clamped,
                // while the right side is clamped to rated current.
                double XANewLoad = InputCurrent * 1.0 * OffsetPercent / 100;
                double XPotNewLoad = CurrentStr * 1.0 * NearY / 100;

                if (InputCurrent > CurrentStr)
                {
                    InputCurrent = CurrentStr;
                }

                if (XANewLoad < XPotNewLoad)
                {
                    XANewLoad = XPotNewLoad;
                }

                // YANewLoad lies on the LargePercent hyperbola of series 0. With L=80 and Input
                // equal to C, it is 0.8V.
                double YANewLoad = VoltageStr * 1.0 * LargePercent * CurrentStr / InputCurrent / 100;

                chartCur.Series[index].Points.AddXY(InputCurrent, YANewLoad);

                chartCur.Series[index].Points.AddXY(XANewLoad, YANewLoad);

                // The drop percent becomes DropInfect percent of the reduced voltage percent
                // L*C/Input, but only if that raises it. With L*C/Input=80 and DropInfect=50 it
                // becomes 40 when DropPercen is at most 40.
                if (DropInfect < 100 && ((LargePercent * CurrentStr / InputCurrent) * DropInfect / 100) >= DropPercen)
                {
                    DropPercen = (LargePercent * CurrentStr / InputCurrent) * DropInfect / 100;
                }

                if (IsGrayorRed)
                {
                    // YNewLoad is the curve's X at the drop voltage and XNewLoad its X at iNear.
                    // XHNewLoad, the left edge without the NearY floor, decides how much of the
                    // curve is drawn.
                    double YNewLoad = (double)(FullLoad * CurrentStr * InflectPoint / (DropPercen*100));
                    int iNear = (int)(FullLoad * InflectPoint / NearY);
                    double XNewLoad = 1.0 * FullLoad * CurrentStr * InflectPoint / (iNear *100);
                    double XHNewLoad = InputCurrent * 1.0 * OffsetPercent / 100;

                    if (XHNewLoad >= YNewLoad)
                    {
                        //最后电流较大
                        chartCur.Series[index].Points.AddXY(XHNewLoad, (VoltageStr * 1.0 * DropPercen / 100));
                    }
                    else if (XHNewLoad > XNewLoad)
                    {
                        // Keeps only curve points at or right of the left edge, then adds the
                        // curve's end at DropPercen.
                        for (int i = (iNear); i >= DropPercen; i -= 2)
                        {
                            double NewTemp = (double)(FullLoad * CurrentStr * InflectPoint / (i*100));
                            if (XHNewLoad <= NewTemp)
                            {
                                chartCur.Series[index].Points.AddXY((1.0 * FullLoad * CurrentStr * InflectPoint / (i*100)), VoltageStr * 1.0 * i / 100);
                            }
                        }

                        chartCur.Series[index].Points.AddXY((1.0 * FullLoad * CurrentStr * InflectPoint / (DropPercen*100)), VoltageStr * 1.0 * DropPercen / 100);
                    }
                    else if (XHNewLoad <= XNewLoad)
                    {
                        // When the left edge is at or before the iNear point, the whole curve from
                        // iNear down to DropPercen is drawn.
                        for (int i = (iNear); i >= DropPercen; i -= 2)
                        {
                            XNewLoad = (double)(FullLoad * CurrentStr * InflectPoint / (i*100));
                            chartCur.Series[index].Points.AddXY(XNewLoad, VoltageStr * 1.0 * i / 100);

                        }
                        chartCur.Series[index].Points.AddXY((double)(FullLoad * CurrentStr * InflectPoint / (DropPercen*100)), VoltageStr * 1.0 * DropPercen / 100);
                        chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr * 1.0 * DropPercen / 100);
                    }
                }
                else
                {
                    chartCur.Series[index].Points.AddXY(XANewLoad, VoltageStr * 1.0 * DropPercen / 100);
                }
                // Closes along the drop voltage to the clamped input current and back up to the
                // starting point.
                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr * 1.0 * DropPercen / 100);
                chartCur.Series[index].Points.AddXY(InputCurrent, YANewLoad);
            }
            else if (InputCurrent <= (CurrentStr * 1.0 * NearY / 100))
            {
                // At or below NearY, the curve is a single vertical segment at the NearY current,
                // not at the input current. It runs from full voltage down to the drop voltage, or
                // with IsGrayorRed to the constant-power curve's value there.
                if (DropInfect < 100)
                {
                    DropPercen = DropInfect;
                }
                if (!IsGrayorRed)
                {
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1.0 * NearY / 100, VoltageStr);
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1.0 * NearY / 100, VoltageStr * 1.0 * DropPercen / 100);
                }
                else
                {
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1.0 * NearY / 100, VoltageStr);
                    double YHLoad = (double)(FullLoad * VoltageStr * InflectPoint / (NearY * 100));
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1.0 * NearY / 100, YHLoad);
                }
            }

            // Labels the curve's first point with its coordinates to two decimals.
            // GraphicsUnit.Pixel makes the size 10.25 pixels.
            chartCur.Series[index].Points[0].Font = new Font("Arial", 10.25f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartCur.Series[index].Points[0].Label = "(#VALX{#0.00} , #VALY{#0.00})";
        }

        /// <summary>
        /// 绘制最大电流函数
        /// </summary>
        /// <param name="chart3"></param>
        /// <param name="CurrentStr">标称电流</param>
        /// <param name="VoltageStr">标称电压</param>
        /// <param name="InputCurrent"></param>
        public static void Chart3ECU200Power_Limited(Chart chart3, double CurrentStr, double VoltageStr, double InputCurrent,
            int LargePercent, int SmallPercent, int DropPercen, double NearY)
        {
            // Draws a rectangular variant on series 0 to 2 only; series 3 and the legend are left
            // untouched. As above, any exception is ignored.
            try
            {
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear();

                // Series 0 is a closed rectangle spanning SmallPercent to 100 percent of rated
                // current and DropPercen to LargePercent of rated voltage. It starts and ends at
                // (C, L percent of V).
                chart3.Series[0].Points.AddXY(CurrentStr, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[0].Points.AddXY(1.0 * CurrentStr * SmallPercent / 100, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[0].Points.AddXY(1.0 * CurrentStr * SmallPercent / 100, 1.0 * VoltageStr * DropPercen / 100);
                chart3.Series[0].Points.AddXY(CurrentStr, 1.0 * VoltageStr * DropPercen / 100);
                chart3.Series[0].Points.AddXY(CurrentStr, 1.0 * VoltageStr * LargePercent / 100);

                // Series 2 outlines the band between the SmallPercent and NearY currents over the
                // same voltage range, open on its SmallPercent side.
                chart3.Series[2].Points.AddXY(1.0 * CurrentStr * SmallPercent / 100, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[2].Points.AddXY(1.0 * CurrentStr * NearY / 100, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[2].Points.AddXY(1.0 * CurrentStr * NearY / 100, 1.0 * VoltageStr * DropPercen / 100);
                chart3.Series[2].Points.AddXY(1.0 * CurrentStr * SmallPercent / 100, 1.0 * VoltageStr * DropPercen / 100);

                // The input current is clamped to the range from NearY percent of C up to C,
                // keeping the operating rectangle inside the diagram.
                if (InputCurrent < 1.0 * CurrentStr * NearY / 100)
                {
                    InputCurrent = 1.0 * CurrentStr * NearY / 100;
                }
                else if (InputCurrent > CurrentStr)
                {
                    InputCurrent = CurrentStr;
                }

                // The two labelled corners use voltages rounded half up to whole units; the other
                // corners keep exact values. For example, V=24 and L=80 give 19.2, shown as 19.
                chart3.Series[1].Points.AddXY(InputCurrent, 1.0 * (int)((VoltageStr * LargePercent / 100) + 0.5));
                chart3.Series[1].Points.AddXY(InputCurrent, 1.0 * (int)(VoltageStr * DropPercen / 100 + 0.5));

                chart3.Series[1].Points.AddXY(1.0 * CurrentStr * NearY / 100, 1.0 * VoltageStr * DropPercen / 100);
                chart3.Series[1].Points.AddXY(1.0 * CurrentStr * NearY / 100, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[1].Points.AddXY(InputCurrent, 1.0 * VoltageStr * LargePercent / 100);
                chart3.Series[1]["LabelStyle"] = "Bottom";

                // Only the two corners at the input current get coordinate labels.
                chart3.Series[1].Points[0].Font = new Font("Arial", 10.25f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                chart3.Series[1].Points[0].Label = "(#VALX{#0.00} , #VALY{#0.00})";

                chart3.Series[1].Points[1].Font = new Font("Arial", 10.25f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                chart3.Series[1].Points[1].Label = "(#VALX{#0.00} , #VALY{#0.00})";
            }
            catch (Exception)
            {
            }
        }
    }
}
