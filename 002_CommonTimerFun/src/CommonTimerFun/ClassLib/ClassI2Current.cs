/*
 * Converts LED drive currents between ampere text in WinForms combo boxes and percentages of a
 * model's maximum current in numeric up-down controls, reading limits from the LEDModel, LEDDriver
 * and ChannelPara tables through CommonDBDao. CurrentLimit turns combo-box amps into a percentage
 * and numericUpDownSet turns the percentage back into amps; they share the caller's IsEnter flag
 * so a write by one is not undone by the other. The chart methods set axis ranges from a database
 * row, hand the curve parameters to ClassMaxCurDraw and return max, recommended and operating
 * voltage text through ref strings. GlobalClass.bI2Set, GlobalClass.ISClient and
 * ClassControl.lstFunctions, all shared global state, change limits and branches throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonDB;
using ClassControl = CommonClassGrp.CommonClass;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// Holds no state of its own; every method works on controls and values passed in, plus the
    /// global flags and lists read inside.
    /// </summary>
    public static class ClassI2Current
    {
        #region I2 Cur
        //电流通道
        public static string GetCHstr()
        {
            // Stays empty when lstFunctions holds neither I3toI1 nor I2toI1.
            string outstr = "";

            // The combined case is tested first, because either single test below would also match
            // when both functions are present.
            if (ClassControl.lstFunctions.Contains("I3toI1") && ClassControl.lstFunctions.Contains("I2toI1"))
            {
                outstr = TransCtr.ReturnString("Ch3/Ch2"
                                                    , "通道3/通道2"); 
            }
            else if (ClassControl.lstFunctions.Contains("I3toI1"))
            {
                outstr = TransCtr.ReturnString("Ch3"
                                                   , "通道3");
            }
            else if (ClassControl.lstFunctions.Contains("I2toI1"))
            {
                outstr = TransCtr.ReturnString("Ch2"
                                                   , "通道2");
            }

            return outstr;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside the quoted SQL literal; null
            // becomes an empty string, so the lookup then matches only rows with an empty name.
            return value == null ? "" : value.Replace("'", "''");
        }

        public static List<int> GetChannelPower(string sSeriesName)
        {
            List<int> outInt = new List<int>();

            CommonDBDao objDBDao = new CommonDBDao();
            // One row per channel of the driver series, taken in whatever order the query returns
            // them.
            string strSql = "select * from ChannelPara where LEDDriver='" + SqlText(sSeriesName) + "'";
            DataTable dt = objDBDao.GetDataTable(strSql);
            if (dt.Rows.Count > 0)
            {
                int rsCount = dt.Rows.Count;
                for (int i = 0; i < rsCount;i++ )
                {
                    // Each ChannelPower is read as a 16-bit integer and widened; with no matching
                    // rows the returned list is empty.
                    int CHPower = Convert.ToInt16(dt.Rows[i]["ChannelPower"]);
                    outInt.Add(CHPower);                        
                }
            }
            return outInt;
        }

        public static string CurrentLimit(ref bool IsEnter, ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur, 
                                            NumericUpDown numericUpDownOther, string modestr, int minCur, int uChannel)
        {
            string retStr = "";
            try
            {                
                // Default allowed range is 4 to 100 percent of the model's maximum current.
                int maxLim = 100;
                int minLim = 4;

                numericUpDownMaxCur.Minimum = minCur;
                numericUpDownMaxCur.Maximum = 100;

                if (GlobalClass.bI2Set)
                {
                    // With two outputs enabled they share 100 percent, so the other output's
                    // percentage is subtracted, e.g. other at 30 gives maxLim 70, and the floor
                    // rises to 10.
                    maxLim = 100 - (int)numericUpDownOther.Value;
                    minLim = 10;
                }

                //设置光标的位置 
                ComBoxCur.SelectionStart = ComBoxCur.Text.Length;
                // Resets the colour first so a red mark from an earlier bad entry is cleared
                // before this entry is checked.
                ComBoxCur.ForeColor = Color.Black;
                //判断输入是否正确
                if (ComBoxCur.Text == "")
                {
                    retStr = "Invalid input";
                    return retStr;
                }
                // Rejects text with more than one dot or that double.TryParse cannot read, and
                // marks it red.
                if (!InputCombox(ComBoxCur))
                {                        
                    ComBoxCur.ForeColor = Color.Red;
                    retStr = "Invalid input";
                    return retStr;
                } 

                string[] Stemp = ComBoxCur.Text.Split('.');
                if (Stemp.Length > 1)
                {
                    if((Stemp[0] =="")&&(Stemp[1]==""))
                    {
                        retStr = "Invalid input";
                        return retStr;
                    }

                    // A leading dot gets a zero prefix, e.g. ".5" becomes "0.5".
                    if (((Stemp[0]) == "") && ((Stemp[1]) != ""))
                    {
                        ComBoxCur.Text="0" + ComBoxCur.Text ;
                    }

                }
                string maxcur = "";

                // Stays 7 when uChannel is non-zero and neither Channel2 nor Channel3 is in
                // lstFunctions.
                double ModeCur=7;
                if (uChannel != 0)
                {
                    if (ClassControl.lstFunctions.Contains("Channel2") || ClassControl.lstFunctions.Contains("Channel3"))
                    {
                        ModeCur = Convert.ToDouble(modestr);
                    }
                }
                else
                {
                    ModeCur = Convert.ToDouble(GetMaxCur(ref maxcur, modestr));
                }

                double calValue = Convert.ToDouble(ComBoxCur.Text);
                // Percentage rounded half up: 3.5 A of 7 A gives 3.5 / 7 * 100 + 0.5 = 50.5,
                // truncated to 50.
                int nLim = (int)(calValue / ModeCur * 100 + 0.5);

                // Caps the text at maxLim percent in amps, e.g. 7 A with maxLim 70 gives 4.9; nLim
                // was taken from the uncapped value and is clamped separately below.
                double dMaxValue = ModeCur * maxLim / 100;
                if (Convert.ToDouble(ComBoxCur.Text) > dMaxValue)
                {
                    ComBoxCur.Text = dMaxValue.ToString();
                }

                // Clients set to ALL get no lower bound, only the upper clamp.
                if (GlobalClass.ISClient.ToUpper() == "ALL")
                {
                    if (nLim > maxLim)
                    {
                        nLim = maxLim;
                    }
                }
                else
                {
                    // Other clients are clamped both ways, e.g. 2 percent is raised to 4, or to 10
                    // when two outputs are enabled.
                    if (nLim < minLim)
                    {
                        nLim = minLim;
                    }
                    else if (nLim > maxLim)
                    {
                        nLim = maxLim;
                    }
                }

                // IsEnter is true during the write, so numericUpDownSet, if called while the value
                // changes, returns false at once instead of rewriting the combo box; a value
                // outside the control's Minimum and Maximum throws into the catch.
                IsEnter = true;
                numericUpDownMaxCur.Value = nLim;
                IsEnter = false;
            }
            catch
            {
                // Any parse, lookup or range failure lands here; IsEnter is cleared so later
                // changes are not blocked.
                IsEnter = false;
                retStr = "Invalid input";
                return retStr;
            }
            return retStr;
        }

        public static bool numericUpDownSet(ref bool IsEnter, ref ComboBox ComBoxCur,ref NumericUpDown numericUpDownMaxCur,
                                              NumericUpDown numericUpDownOther, int MaxLiM, string modeltxt, int uChannel)
        {
            // Returns true only when the combo box text was rewritten from the up-down percentage;
            // every early exit or failure returns false.
            bool retresult = true;
            try
            {
                int maxLim = 100;
                // Set by CurrentLimit while it writes the up-down value, so this pass is skipped.
                if (IsEnter) { retresult = false; return retresult; }

                if (GlobalClass.bI2Set)
                {
                    maxLim = 100 - (int)numericUpDownOther.Value;
                }
                IsEnter = false;

                // The combo text must parse even though it is overwritten later; unparseable text
                // ends in the catch.
                double nCurentSet = Convert.ToDouble(ComBoxCur.Text);
                if (GlobalClass.ISClient.ToUpper() != "ALL")
                {
                    // For clients other than ALL, a zero current with the up-down sitting at
                    // MaxLiM leaves the text as it is.
                    if (nCurentSet == 0.0 && numericUpDownMaxCur.Value == MaxLiM)
                    {
                        retresult = false;
                        return retresult;
                    }
                }

                // A percentage above the shared limit is pulled back down and the text is left
                // unchanged this pass.
                if (numericUpDownMaxCur.Value > maxLim)
                {
                    numericUpDownMaxCur.Value = maxLim;
                    retresult = false;
                    return retresult;
                }

                string strDefCur = "";
                double ModeCur = 7;
                // Same source of the maximum current as in CurrentLimit: a direct amp value for
                // numbered channels, a model lookup for channel 0.
                if (uChannel != 0)
                {
                    if (ClassControl.lstFunctions.Contains("Channel2") || ClassControl.lstFunctions.Contains("Channel3"))
                    {
                        ModeCur = Convert.ToDouble(modeltxt);
                    }
                }
                else
                {
                    ModeCur = Convert.ToDouble(GetMaxCur(ref strDefCur, modeltxt));
                }

                // Percentage to amps with three decimals, e.g. 50 percent of 7 A gives "3.500";
                // the N3 format follows the current culture's separators.
                double dValue = (double)numericUpDownMaxCur.Value / 100;

                ComBoxCur.Text = string.Format("{0:N3}", ModeCur * dValue);
            }
            catch
            {
                retresult = false;
            }
            return retresult;
        }

        public static string GetMaxCur(ref string Defaultcur,string modeltxt)
        {
            string tempMaxCur = "";
            // Cleared first so a caller sees empty text for both values when the model has no row.
            Defaultcur = "";

            CommonDBDao objDBDao = new CommonDBDao();
            string strSql = "select * from LEDModel where LEDModel='" + SqlText(modeltxt) + "'";
            DataTable dt = objDBDao.GetDataTable(strSql);
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is used; the maximum comes back as text, while the
                // default current goes out through the ref parameter.
                tempMaxCur = dt.Rows[0]["MaxCurrent"].ToString();
                Defaultcur = dt.Rows[0]["DefaultCurrent"].ToString();
            }

            return tempMaxCur;
        }

        public static bool InputCombox(ComboBox Combox)
        {
            // Empty text fails TryParse below and is rejected.
            bool bResult = true;
            if (Combox.Text.Contains("."))
            {
                string[] array;
                string gettxt = Combox.Text;
                array = gettxt.Split('.');
                // More than one dot is rejected before the number parse is tried.
                if (array.Length > 2)
                {
                    bResult = false;
                }
            }
            double value;
            if (!double.TryParse(Combox.Text, out value))
            {
                bResult = false;
            }

            return bResult;
        }

        public static bool ChartCurDraw(int channel,string seriestxt, ComboBox CombxModel,int fg, string maxI1Cur, string maxI2Cur, ref ComboBox comMaxVot, ref Chart chartcur, ref string currentTxt, ref string uMaxVot, ref string uRecVot, ref string uOperVot)
        {
            bool RetResult = true;

            try
            {

                string strrec = "";
                string stroper = "";
                // Current used for the voltage figures; fg 1 selects the I2 value, while the
                // drawing call still receives both currents.
                string Curtxt = maxI1Cur;

                // 1为I2模式
                if (fg == 1)
                {
                    Curtxt = maxI2Cur;
                }

                // Reset before the query so the flag is false when no row is found.
                ClassMaxCurDraw.IsGrayorRed = false;
                double InfectValue = 0;

                CommonDBDao objDBDao = new CommonDBDao();
                // Rows from the two tables are combined and filtered by both names, and only the
                // first result row is read.
                string strSql = "select * from LEDDriver, LEDModel where LEDDriver.LEDDriver='" + SqlText(seriestxt) + "'" + "and LEDModel.LEDModel='" + SqlText(CombxModel.Text) + "'";
                System.Data.DataTable dt = objDBDao.GetDataTable(strSql);

                if (dt.Rows.Count > 0)
                {
                    // MaxVoltage is read as a whole number and shown with one decimal, e.g. 42
                    // becomes "42.0"; later steps parse this text back.
                    comMaxVot.Text = Convert.ToInt16(dt.Rows[0]["MaxVoltage"]).ToString("0.0");
                    chartcur.ChartAreas[0].AxisY.Minimum = 0;
                    chartcur.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(dt.Rows[0]["MaximumY"]);
                    chartcur.ChartAreas[0].AxisY.Interval = Convert.ToDouble(dt.Rows[0]["IntervalY"]);
                    chartcur.ChartAreas[0].AxisX.Minimum = 0;
                    chartcur.ChartAreas[0].AxisX.Maximum = Convert.ToDouble(dt.Rows[0]["MaximumX"]);
                    chartcur.ChartAreas[0].AxisX.Interval = Convert.ToDouble(dt.Rows[0]["IntervalX"]);
                    // The flag read by ClassMaxCurDraw is true only when IsAddDarw is exactly "1".
                    if (dt.Rows[0]["IsAddDarw"].ToString() == "1")
                    {
                        ClassMaxCurDraw.IsGrayorRed = true;
                    }
                    else
                    {
                        ClassMaxCurDraw.IsGrayorRed = false;
                    }
                    // An empty InfectPoint is treated as 0.
                    if (dt.Rows[0]["InfectPoint"].ToString() == "")
                    {
                        InfectValue = 0;
                    }
                    else
                    {
                        InfectValue = Convert.ToDouble(dt.Rows[0]["InfectPoint"]);
                    }                    
                    //ECU200
                    if (seriestxt.ToUpper() == "EUD-200SXXXD(T/V)")
                    {
                        //ECU200
                        ClassMaxCurDraw.Chart3ECU200Power_Limited(chartcur, Convert.ToDouble(dt.Rows[0]["MaxCurrent"]),
                        Convert.ToDouble(comMaxVot.Text), Convert.ToDouble(maxI1Cur), Convert.ToInt16(dt.Rows[0]["LargePer"]),
                        Convert.ToInt16(dt.Rows[0]["SmallPer"]), Convert.ToInt16(dt.Rows[0]["DropPer"]), Convert.ToDouble(dt.Rows[0]["NearY"]));
                        // Operating voltage rounded to whole volts: 42 V with DropPer 80 gives
                        // 33.6 + 0.5, truncated to 34, shown as "34.0"; the recommended voltage is
                        // set to the same value.
                        stroper = ((int)(Convert.ToDouble(comMaxVot.Text) * Convert.ToInt16(dt.Rows[0]["DropPer"]) / 100 + 0.5)).ToString("0.0");
                        strrec = stroper;
                    }
                    else
                    {
                        //非ECU200
                        string LargePertxt = dt.Rows[0]["LargePer"].ToString().Trim();
                        // Each parameter column holds a semicolon list with one entry per model,
                        // picked by the combo's SelectedIndex, e.g. "80;70;60" at index 1 gives
                        // 70; no selection or a short list throws into the catch.
                        string[] LargePerArray = LargePertxt.Split(';');
                        double LargePerNum = double.Parse(LargePerArray[CombxModel.SelectedIndex]);
                        string SmallPertxt = dt.Rows[0]["SmallPer"].ToString().Trim();
                        string[] SmallPerArray = SmallPertxt.Split(';');
                        double SmallPerNum = double.Parse(SmallPerArray[CombxModel.SelectedIndex]);
                        string DropPertxt = dt.Rows[0]["DropPer"].ToString().Trim();
                        string[] DropPerArray = DropPertxt.Split(';');
                        double DropPerNum = double.Parse(DropPerArray[CombxModel.SelectedIndex]);
                        string NearYtxt = dt.Rows[0]["NearY"].ToString().Trim();
                        string[] NearYArray = NearYtxt.Split(';');
                        double NearYNum = double.Parse(NearYArray[CombxModel.SelectedIndex]);
                        string OffsetPertxt = dt.Rows[0]["OffsetPer"].ToString().Trim();
                        string[] OffsetPerArray = OffsetPertxt.Split(';');
                        double OffsetPerNum = double.Parse(OffsetPerArray[CombxModel.SelectedIndex]);
                        //获取i2 DropPer
                        string FullPertxt = dt.Rows[0]["FullPower"].ToString().Trim();
                        string[] FullPerArray = FullPertxt.Split(';');
                        double FullPerNum = double.Parse(FullPerArray[CombxModel.SelectedIndex]);
                        
                        // DropInfect is a single value, not a per-model list.
                        double DropInfectPerNum = double.Parse(dt.Rows[0]["DropInfect"].ToString().Trim());
 
                        ClassMaxCurDraw.Chart3Power_Limited(chartcur, Convert.ToDouble(dt.Rows[0]["MaxCurrent"]),
                        Convert.ToDouble(comMaxVot.Text), Convert.ToDouble(maxI1Cur), maxI2Cur, LargePerNum, SmallPerNum, DropPerNum,
                        NearYNum, OffsetPerNum, InfectValue, FullPerNum, DropInfectPerNum);
                        
                        //锁定操作电压
                        stroper = (Convert.ToDouble(comMaxVot.Text) * DropPerNum / 100).ToString("0.0");
                        // Below 100 percent the operating voltage is recalculated as constant
                        // power, e.g. 42 V, 2 A, DropInfect 90, LargePer 80 and a 1.5 A setting
                        // give 42 * 2 * 90 * 80 / 10000 / 1.5 + 0.5 = 40.82.
                        if (DropInfectPerNum < 100)
                        {
                            // Ceiling for the result, e.g. 42 * 90 / 100 + 0.5 = 38.3, truncated
                            // to 38, so 40.82 above becomes "38.0".
                            double VInfect = (int)(Convert.ToDouble(comMaxVot.Text) * DropInfectPerNum / 100 + 0.5);
                            double IMax = Convert.ToDouble(dt.Rows[0]["MaxCurrent"]);
                            double VDrop = (int)(Convert.ToDouble(comMaxVot.Text) * DropPerNum / 100 + 0.5);
                            double VOper = Convert.ToDouble(comMaxVot.Text) * IMax * DropInfectPerNum * LargePerNum / 10000 / Convert.ToDouble(Curtxt) + 0.5;
                            // At or above the maximum current the rounded drop voltage is used
                            // instead.
                            if (Convert.ToDouble(Curtxt) >= Convert.ToDouble(dt.Rows[0]["MaxCurrent"]))
                            {
                                VOper = VDrop;
                            }

                            if (VOper > VInfect)
                            {
                                VOper = VInfect;
                            }

                            stroper = VOper.ToString("0.0");
                        }

                        float vMaxValue = (float)Convert.ToDouble(comMaxVot.Text);
                        float iMaxValue = (float)Convert.ToDouble(dt.Rows[0]["MaxCurrent"]);
                        float iSetValue = (float)Convert.ToDouble(Curtxt);
                        // Recommended voltage stays at the full maximum while the set current is
                        // at most SmallPer percent of the maximum current.
                        if (iSetValue <= iMaxValue * SmallPerNum / 100)
                        {
                            strrec = comMaxVot.Text;
                        }
                        else
                        {
                            // Otherwise it scales down as constant power, e.g. SmallPer 50, 42 V,
                            // 2 A, 1.5 A set gives 50 * 42 * 2 / 150 = 28, plus 0.005.
                            double nValue = SmallPerNum * vMaxValue * iMaxValue / (100 * iSetValue) + 0.005;
                            // Floors to one decimal, so 28.005 gives 28.0.
                            nValue = Math.Floor(nValue * 10) / 10;

                            strrec = nValue.ToString("0.0");
                        }
                    }

                    currentTxt = dt.Rows[0]["MaxCurrent"].ToString();
                    double nowMaxVot = Convert.ToDouble(comMaxVot.Text);
                    // Channel 1 reads series 3 and other channels read series 1; a missing series
                    // index throws into the catch.
                    int seriesIndex = 1;
                    if (channel == 1)
                    {
                        seriesIndex = 3;
                    }
                    if (chartcur.Series[seriesIndex].Points.Count > 0)
                    {
                        // The first point's Y value, once the series has points, replaces the
                        // maximum voltage, floored to one decimal after adding 0.005.
                        nowMaxVot = chartcur.Series[seriesIndex].Points[0].YValues[0] + 0.005;
                        nowMaxVot = Math.Floor(nowMaxVot * 10) / 10;
                    }
                    uMaxVot = nowMaxVot.ToString("0.0");
                    uRecVot = strrec;
                    uOperVot = stroper;
                }
                else
                {
                    // With no row the ref outputs are left unchanged.
                    RetResult = false;
                }
            }
            catch
            {
                RetResult = false;
            }

            return RetResult;
        }

        public static bool ChartChannelCurDraw(int uchannel, string modelstr, string maxCur, ref Chart chartcur, ref string currentTxt, ref string uMaxVot, ref string uRecVot, ref string uOperVot)
        {
            bool RetResult = true;

            try
            {
                string strrec = "";
                string stroper = "";
                // Channel variant: only one current is given, so it is passed as both the I1 and
                // I2 values in the drawing call.
                string Curtxt = maxCur;

                ClassMaxCurDraw.IsGrayorRed = false;
                double InfectValue = 0;

                CommonDBDao objDBDao = new CommonDBDao();
                // Matches the row by model and channel number, and reads its own MaxVoltage and
                // MaxCurValue columns.
                string strSql = "select * from ChannelPara where LEDModel='" + SqlText(modelstr) + "'" + "and ChannelValue='" + uchannel.ToString() + "'";
                System.Data.DataTable dt = objDBDao.GetDataTable(strSql);

                if (dt.Rows.Count > 0)
                {
                    chartcur.ChartAreas[0].AxisY.Minimum = 0;
                    chartcur.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(dt.Rows[0]["MaximumY"]);
                    chartcur.ChartAreas[0].AxisY.Interval = Convert.ToDouble(dt.Rows[0]["IntervalY"]);
                    chartcur.ChartAreas[0].AxisX.Minimum = 0;
                    chartcur.ChartAreas[0].AxisX.Maximum = Convert.ToDouble(dt.Rows[0]["MaximumX"]);
                    chartcur.ChartAreas[0].AxisX.Interval = Convert.ToDouble(dt.Rows[0]["IntervalX"]);
                    if (dt.Rows[0]["IsAddDarw"].ToString() == "1")
                    {
                        ClassMaxCurDraw.IsGrayorRed = true;
                    }
                    else
                    {
                        ClassMaxCurDraw.IsGrayorRed = false;
                    }
                    if (dt.Rows[0]["InfectPoint"].ToString() == "")
                    {
                        InfectValue = 0;
                    }
                    else
                    {
                        InfectValue = Convert.ToDouble(dt.Rows[0]["InfectPoint"]);
                    }

                    //非ECU200
                    string LargePertxt = dt.Rows[0]["LargePer"].ToString().Trim();
                    string[] LargePerArray = LargePertxt.Split(';');
                    // Always takes the first entry of each semicolon list, unlike ChartCurDraw,
                    // which indexes by the selected model.
                    double LargePerNum = double.Parse(LargePerArray[0]);
                    string SmallPertxt = dt.Rows[0]["SmallPer"].ToString().Trim();
                    string[] SmallPerArray = SmallPertxt.Split(';');
                    double SmallPerNum = double.Parse(SmallPerArray[0]);
                    string DropPertxt = dt.Rows[0]["DropPer"].ToString().Trim();
                    string[] DropPerArray = DropPertxt.Split(';');
                    double DropPerNum = double.Parse(DropPerArray[0]);
                    string NearYtxt = dt.Rows[0]["NearY"].ToString().Trim();
                    string[] NearYArray = NearYtxt.Split(';');
                    double NearYNum = double.Parse(NearYArray[0]);
                    string OffsetPertxt = dt.Rows[0]["OffsetPer"].ToString().Trim();
                    string[] OffsetPerArray = OffsetPertxt.Split(';');
                    double OffsetPerNum = double.Parse(OffsetPerArray[0]);
                    //获取i2 DropPer
                    string FullPertxt = dt.Rows[0]["FullPower"].ToString().Trim();
                    string[] FullPerArray = FullPertxt.Split(';');
                    double FullPerNum = double.Parse(FullPerArray[0]);

                    double DropInfectPerNum = double.Parse(dt.Rows[0]["DropInfect"].ToString().Trim());

                    double VMaxValue = double.Parse(dt.Rows[0]["MaxVoltage"].ToString().Trim());
                    ClassMaxCurDraw.Chart3Power_Limited(chartcur, Convert.ToDouble(dt.Rows[0]["MaxCurValue"]),
                        VMaxValue, Convert.ToDouble(maxCur), maxCur, LargePerNum, SmallPerNum, DropPerNum,
                        NearYNum, OffsetPerNum, InfectValue, FullPerNum, DropInfectPerNum);

                    //锁定操作电压
                    stroper = (VMaxValue * DropPerNum / 100).ToString("0.0");
 
                    float vMaxValue = (float)VMaxValue;
                    float iMaxValue = (float)Convert.ToDouble(dt.Rows[0]["MaxCurValue"]);
                    float iSetValue = (float)Convert.ToDouble(Curtxt);
                    if (iSetValue <= iMaxValue * SmallPerNum / 100)
                    {
                        // Unformatted here, so 42 gives "42" rather than "42.0".
                        strrec = VMaxValue.ToString();
                    }
                    else
                    {
                        double nValue = SmallPerNum * vMaxValue * iMaxValue / (100 * iSetValue) + 0.005;
                        nValue = Math.Floor(nValue * 10) / 10;

                        strrec = nValue.ToString("0.0");
                    }

                    currentTxt = dt.Rows[0]["MaxCurValue"].ToString();
                    double nowMaxVot = VMaxValue;
                    int seriesIndex = 1;
                    // Always series 1, whatever the channel.
                    if (chartcur.Series[seriesIndex].Points.Count > 0)
                    {
                        nowMaxVot = chartcur.Series[seriesIndex].Points[0].YValues[0] + 0.005;
                        nowMaxVot = Math.Floor(nowMaxVot * 10) / 10;
                    }
                    uMaxVot = nowMaxVot.ToString("0.0");
                    uRecVot = strrec;
                    uOperVot = stroper;
                }
                else
                {
                    RetResult = false;
                }
            }
            catch
            {
                RetResult = false;
            }

            return RetResult;
        }

        public static void InitCurItem(ref ComboBox comCur, ref ComboBox comI2Cur, string modetxt)
        {
            try
            {
                List<string> KeyItems = new List<string>();
                // Both lists are cleared before the lookup, so a failed lookup leaves them empty.
                comCur.Items.Clear();
                comI2Cur.Items.Clear();
                //获取最大电流值
                string strtobEop = "";
                string strMaxCur = "";
                string strdefcur = "";
                strMaxCur = GetMaxCur(ref strdefcur, modetxt);
                double DefMinCur = Convert.ToDouble(strMaxCur);
                // The default current comes first, then the maximum current times 1.0 down to 0.5.
                comCur.Items.Add(strdefcur);
                comI2Cur.Items.Add(strdefcur);
                double[] strPerArray = new double[] { 1.0, 0.9, 0.8, 0.7, 0.6, 0.5 };
                for (int i = 0; i < strPerArray.Length; i++)
                {                   
                    strtobEop = ((DefMinCur * strPerArray[i])).ToString();

                    // Compared as strings, so a product whose text equals the default current or
                    // an earlier entry is not added twice.
                    if (!comCur.Items.Contains(strtobEop))
                    {
                        comCur.Items.Add(strtobEop);
                    }

                    if (!comI2Cur.Items.Contains(strtobEop))
                    {
                        comI2Cur.Items.Add(strtobEop);
                    }
                    // Processes pending window messages between entries.
                    Application.DoEvents();
                }
                // Both combos show the default current; any exception is swallowed and leaves the
                // lists as far as they got.
                comCur.Text = strdefcur;
                comI2Cur.Text = strdefcur;
            }
            catch 
            {                
            }    
        }

        public static string CurrentSendLimit(bool bModify, ref ComboBox ComcurTxt, ref ComboBox ComcurTxt2, double uModeValue, int MaxLiM)
        {
            // An empty string means no error; with bModify false nothing is checked.
            string retStr = "";
            try
            {
                if (!bModify)
                {                    
                    return retStr;
                }

                int numCurval = 0;
                int numCurval2 = 0;
                ComboBox[] chkArray = new ComboBox[] { ComcurTxt };
                double longmax = 1;
                if (GlobalClass.bI2Set)
                {
                    chkArray = new ComboBox[] { ComcurTxt, ComcurTxt2 };
                    // With two outputs both combos are checked and the allowed range in the
                    // message tops out at 90 percent.
                    longmax = 0.9;
                }
                

                foreach (ComboBox TestCtr in chkArray)
                {
                    if (TestCtr.Text == "")
                    {
                        retStr = TransCtr.Translate("Invalid input. Please try again.");
                        return retStr;
                    }
                    if (!InputCombox(TestCtr))
                    {
                        TestCtr.ForeColor = Color.Red;
                        if (TestCtr == ComcurTxt)
                        {
                            retStr = TransCtr.Translate("The 'Set Current' setting is error!");
                        }
                        else
                        {
                            retStr = TransCtr.Translate("The 'Set Current' setting of I2 is error!");
                        }
                        return retStr;

                    }
                    double calValue = Convert.ToDouble(TestCtr.Text);                    
                    // Same half-up percentage as CurrentLimit, e.g. 0.6 A of 7 A gives 9.07,
                    // truncated to 9.
                    int tempcurval = (int)(calValue / uModeValue * 100 + 0.5);
                    if(TestCtr== ComcurTxt)
                    {
                        numCurval = tempcurval;
                    }
                    else
                    {
                        numCurval2 = tempcurval;
                    }

                    // For clients other than ALL a percentage from 0 up to but not including
                    // MaxLiM is too low; with 7 A and MaxLiM 10 the message range starts at 0.70
                    // A.
                    if ((GlobalClass.ISClient != "ALL") && ((0 <= tempcurval) && (tempcurval < MaxLiM)))
                    {
                        TestCtr.ForeColor = Color.Red;

                        double minValue = MaxLiM * uModeValue / 100;
                        if (TestCtr == ComcurTxt)
                        {
                            retStr = TransCtr.ReturnString("The 'Set Current' setting is too low. Please choose a setting in the range of ", "电流值设置范围:") + minValue.ToString("0.00") + "A(" + MaxLiM + "%)~" + (uModeValue * longmax).ToString("0.00") + "A(" + (longmax * 100).ToString() + ")%";
                        }
                        else
                        {
                            retStr = TransCtr.ReturnString("The 'Set Current' setting of I2 is too low. Please choose a setting in the range of ", "I2电流值设置范围:") + minValue.ToString("0.00") + "A(" + MaxLiM + "%)~" + (uModeValue * longmax).ToString("0.00") + "A(" + (longmax * 100).ToString() + ")%";
                        }
                        return retStr;
                    }
                }

                // The two percentages may not total more than 100, e.g. 60 and 50 fail.
                if (GlobalClass.bI2Set && (numCurval2 + numCurval) > 100)
                {
                    retStr = TransCtr.ReturnString("The sum of the two currents cannot exceed ", "两路电流总和不能超过 ") + uModeValue.ToString("0.00") + "A(100%)";
                    return retStr;

                }
            }
            catch
            {
                // A parse failure, e.g. uModeValue text that cannot be converted, ends here with a
                // generic message.
                retStr = TransCtr.Translate("Invalid input. Please try again.");
            }
            return retStr;
           
        }

        #endregion


        #region channelCur
        //通道电流
        public static string LimitChannelCur(int uChannel, ref ComboBox combChelMaxCur,bool bModifyCurValue, double dMaxCurValue, int intLimCur)
        {
            string retStr = "";
            // Nothing is checked unless the value was modified; an empty string means the entry is
            // accepted.
            if (bModifyCurValue)
            {
                if (combChelMaxCur.Text == "")
                {
                    retStr = TransCtr.Translate("Invalid input for channel 2. Please try again.");
                }
                else if (!InputCombox(combChelMaxCur))
                {
                    combChelMaxCur.ForeColor = Color.Red;
                    retStr = TransCtr.ReturnString("The 'Set Current' of channel 2 setting is error!", "通道2电流值设置错误！");                                       
                }

                if (retStr != "")
                {
                    return retStr;
                }
                double calValue = Convert.ToDouble(combChelMaxCur.Text);
                // Percentage of the channel's maximum current, rounded half up as in
                // CurrentSendLimit.
                int tempcurval = (int)(calValue / dMaxCurValue * 100 + 0.5);

                // For clients other than ALL a percentage below intLimCur, but not negative, is
                // refused and the range is reported in amps and percent.
                if ((GlobalClass.ISClient != "ALL") && ((0 <= tempcurval) && (tempcurval < intLimCur)))
                {
                    combChelMaxCur.ForeColor = Color.Red;
                    double minValue = intLimCur * dMaxCurValue / 100;
                    retStr = TransCtr.ReturnString("The 'Set Current' of channel " + uChannel.ToString() + " setting is too low. Please choose a setting in the range of ", "通道" + uChannel.ToString() + "电流值设置范围:") + minValue.ToString("0.00") + "A(" + intLimCur + "%)~" + dMaxCurValue.ToString("0.00") + "A(100%)";                    
                }
            }

            return retStr;
        }


        //通道功能
        public static void InitDeafultCur(ref ComboBox combChelMaxCur,string sChannel, string sModelValue, ref double dMaxCurValue, ref double dDefCurValue, ref int limitMin)
        {
            CommonDBDao objDBDao = new CommonDBDao();
            string strSql = "select * from ChannelPara where LEDModel='" + SqlText(sModelValue) + "' and ChannelValue='" + SqlText(sChannel) + "'";
            DataTable dt = objDBDao.GetDataTable(strSql);

            // With no matching row the combo and the ref values are left as they were.
            if (dt.Rows.Count > 0)
            {
                combChelMaxCur.Items.Clear();
                dMaxCurValue = Convert.ToDouble(dt.Rows[0]["MaxCurValue"]);
                dDefCurValue = Convert.ToDouble(dt.Rows[0]["DefaultCurValue"]);
                // MaxCurLimit is read as a 16-bit integer percentage.
                limitMin = Convert.ToInt16(dt.Rows[0]["MaxCurLimit"]);
                combChelMaxCur.Items.Add(dDefCurValue.ToString());

                // Same 100 to 50 percent steps as InitCurItem, skipping text already in the list.
                double[] strPerArray = new double[] { 1.0, 0.9, 0.8, 0.7, 0.6, 0.5 };
                for (int i = 0; i < strPerArray.Length; i++)
                {
                    string strtobEop = (dMaxCurValue * strPerArray[i]).ToString();

                    if (!combChelMaxCur.Items.Contains(strtobEop))
                    {
                        combChelMaxCur.Items.Add(strtobEop);
                    }
                }
                combChelMaxCur.Text = dDefCurValue.ToString(); 
            }
        }
        #endregion
    }
}
