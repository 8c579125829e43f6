/*
 * Static helpers that keep a current combo box and a percentage NumericUpDown in step for a
 * selected LED model, check per-channel current entries, fill the current drop-down and set up a
 * current/voltage chart. Model data comes from the LEDModel table, joined with LEDDriver for the
 * drop-down and chart, through queries that escape the model name. CurrentLimit turns typed amps
 * into a percentage of the model maximum, and numericUpDownSet turns the percentage back into
 * amps. The shared ref flag IsEnter is true while CurrentLimit writes the percentage, so
 * numericUpDownSet returns false during that write instead of rewriting the text. The checks
 * return a message string that is empty on success, while numericUpDownSet and ChartChannelCurDraw
 * report failure through a bool.
 */
using System;
using System.Windows.Forms;
using CommonDB;
using System.Data;
using ClassControl = CommonClassGrp.CommonClass;

namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// 电流通用类
    /// </summary>
    public static class ClassMulCurrent
    {
        /// <summary>
        /// 限定电流
        /// </summary>
        /// <param name="IsEnter"></param>
        /// <param name="ComBoxCur"></param>
        /// <param name="numericUpDownMaxCur"></param>
        /// <param name="modestr"></param>
        /// <param name="minCur"></param>
        /// <returns></returns>
        public static string CurrentLimit(ref bool IsEnter, ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur, string modestr, int minCur)
        {
            string msg = "";
            try
            {
                // The range is reset on every call so it is minCur..100 before a value is written;
                // a NumericUpDown throws when Value is set outside that range, which the catch
                // turns into "Invalid input".
                numericUpDownMaxCur.Minimum = minCur;
                numericUpDownMaxCur.Maximum = 100;
                // Moves the caret to the end and clears any red colour left by an earlier invalid
                // entry.
                ComBoxCur.SelectionStart = ComBoxCur.Text.Length;
                ComBoxCur.ForeColor = System.Drawing.Color.Black;
                if (ComBoxCur.Text == "")
                {
                    msg = "Invalid input";
                    return msg;
                }
                if (!InputCombox(ComBoxCur))
                {
                    ComBoxCur.ForeColor = System.Drawing.Color.Red;
                    msg = "Invalid input";
                    return msg;
                }
                // A text such as ".5" splits into "" and "5" and is rewritten as "0.5".
                string[] strText10MCur = ComBoxCur.Text.Split('.');
                if (strText10MCur.Length > 1)
                {
                    if (strText10MCur[0] == "" && strText10MCur[1] == "")
                    {
                        msg = "Invalid input";
                        return msg;
                    }
                    else if (strText10MCur[0] == "" && strText10MCur[1] != "")
                    {
                        ComBoxCur.Text = "0" + ComBoxCur.Text;
                    }
                }
                string Defaultcur = "";
                double dblMaxCur_timer = System.Convert.ToDouble(GetMaxCur(ref Defaultcur, modestr));       
                // Values above the model maximum are clamped in the box itself: 9 with a 7 A
                // maximum becomes "7".
                if (Convert.ToDouble(ComBoxCur.Text) > dblMaxCur_timer)
                {
                    ComBoxCur.Text = dblMaxCur_timer.ToString();
                }
                //20200406 判断当前输入的电流为max current的百分比，并转换到 横向滚动条中
                double curtext = Convert.ToDouble(ComBoxCur.Text);                             
                // Rounded to the nearest whole percent: 3.54 A of a 7 A maximum gives 50.57 + 0.5
                // = 51.07, cast to 51.
                int iCurPercent = (int)(curtext / dblMaxCur_timer * 100 + 0.5);//20191223-计算Maxcurrent的百分比                     
                // The "ALL" client only gets the 100 cap; other clients are also held at minCur or
                // above.
                if (ClassControl.ISClient.ToUpper() == "ALL")
                {
                    if (iCurPercent>100)
                    {                        
                        iCurPercent = 100;                        
                    }
                    
                }else if (iCurPercent < minCur)//电流百分比不能小于机型最小滚动条规定
                {
                    iCurPercent = minCur;
                }
                else if (iCurPercent > 100)//电流百分比不能超过100
                {
                    iCurPercent = 100;
                }
                // IsEnter is true only during this assignment, so numericUpDownSet returns false
                // without recalculating the text if it runs meanwhile.
                IsEnter = true;
                numericUpDownMaxCur.Value = iCurPercent;
                IsEnter = false;
            }
            catch
            {
                // Clears the guard so a failure cannot leave numericUpDownSet blocked.
                IsEnter = false;
                msg = "Invalid input";
            }
            return msg;
        }
        /// <summary>
        /// 获取当前设置的电流值，进行判断是否合法
        /// </summary>
        /// <param name="uChannel">channel0为设置通道2的电流，否则为设置通道3的电流</param>
        /// <param name="combChelMaxCur"></param>
        /// <param name="bModifyCurValue"></param>
        /// <param name="dMaxCurValue"></param>
        /// <param name="intLimCur"></param>
        /// <returns></returns>
        public static string LimitChannelCur(int uChannel, ref ComboBox combChelMaxCur, bool bModifyCurValue, double dMaxCurValue, int intLimCur) {
            // Stays empty when the entry is accepted or when bModifyCurValue is false; uChannel 1
            // and 2 produce messages that name channels 2 and 3.
            string msg1 = "";
            if (bModifyCurValue) {
                if (combChelMaxCur.Text == "") {
                    //20200407 通道message显示不准确
                    if (uChannel == 1)
                    {
                        msg1 = TransCtr.Translate("Invalid input for channel 2. Please try again.");
                    }
                    else if (uChannel == 2)
                    {
                        msg1 = TransCtr.Translate("Invalid input for channel 3. Please try again.");
                    }
                } else if (!InputCombox(combChelMaxCur)) {
                combChelMaxCur.ForeColor = System.Drawing.Color.Red;
                    //20200407 通道message显示不准确
                    if (uChannel == 1)
                    {
                        msg1 = TransCtr.Translate("The 'Set Current' of channel 2 setting is error!");
                    }
                    else if (uChannel == 2)
                    {
                        msg1 = TransCtr.Translate("The 'Set Current' of channel 3 setting is error!");
                    }
                }
                if (msg1 != "")
                {
                    return msg1;
                }
                // This runs only when the text is non-empty and a number.
                double dbchelvalue = Convert.ToDouble(combChelMaxCur.Text);
                // Rounded percentage of dMaxCurValue: 1.2 A of 7 A gives 17.14 + 0.5, cast to 17.
                int icurper = (int)((dbchelvalue / dMaxCurValue) * 100 + 0.5);
                if (GlobalClass.ISClient != "ALL")
                {
                    // Only a percentage from 0 up to, but not including, intLimCur is flagged;
                    // negative percentages and the "ALL" client get no message here.
                    if (icurper >= 0 && icurper < intLimCur)
                    {
                        combChelMaxCur.ForeColor = System.Drawing.Color.Red;
                        // Lowest allowed amps: with intLimCur 20 and a 7 A maximum, 20 × 7 / 100 =
                        // 1.40 A.
                        double dblimCur = intLimCur * dMaxCurValue / 100.0;
                        if (TransCtr.Languageflag == 2)
                        {//20200407 英文版显示和替换修改
                            string template = TransCtr.Translate("The 'Set Current' setting is too low. Please choose a setting in the range of ");
                            if (uChannel == 1)
                            {
                                template = TransCtr.Translate("The 'Set Current' of channel 2 setting is too low. Please choose a setting in the range of ");
                            }
                            else if(uChannel==2)
                            {
                                template = TransCtr.Translate("The 'Set Current' of channel 3 setting is too low. Please choose a setting in the range of ");
                            }

                            // Every "20" in the translated template becomes the lower limit and
                            // every "100" the upper one, giving " 1.40A(%20)" and " 7.00A(100%)"
                            // for the example above; this language branch returns at once.
                            string strmsg = template.Replace("20", " " + dblimCur.ToString("0.00") + "A(%" + intLimCur + ")").Replace("100", " " + dMaxCurValue.ToString("0.00") + "A(100%)");
                            return strmsg;
                        }
                        else {
                            if (uChannel == 1)
                            {
                                // Other languages append the range to the text, e.g.
                                // "1.40A(20%)~7.00A(100%)".
                                msg1 = TransCtr.Translate("The 'Set Current' of channel 2 setting is too low. Please choose a setting in the range of ") + dblimCur.ToString("0.00") + "A(" + intLimCur + "%)~" + dMaxCurValue.ToString("0.00") + "A(100%)";
                            }
                            else if (uChannel == 2)
                            {
                                msg1 = TransCtr.Translate("The 'Set Current' of channel 3 setting is too low. Please choose a setting in the range of ") + dblimCur.ToString("0.00") + "A(" + intLimCur + "%)~" + dMaxCurValue.ToString("0.00") + "A(100%)";
                            }
                        }
                    }
                }
            }
            return msg1;
        }
        /// <summary>
        /// 初始化电流下拉框通用方法
        /// </summary>
        /// <param name="combChelMaxCur"></param>
        /// <param name="sModelValue"></param>
        /// <param name="dMaxCurValue"></param>
        /// <param name="dDefCurValue"></param>
        public static void InitDeafultCur(ref ComboBox combChelMaxCur, string sModelValue, ref double dMaxCurValue, ref double dDefCurValue) {
            // Joins LEDDriver to LEDModel on the driver column and selects the chosen model, with
            // its name quote-escaped for the SQL literal.
            string sqlstr = "select * from LEDDriver,LEDModel where LEDDriver.LEDDriver=LEDModel.LEDDriver and LEDModel.LEDModel='" + EscapeSql(sModelValue) + "'";
            CommonDBDao dbmarker = new CommonDBDao();
            DataTable dtLED = dbmarker.GetDataTable(sqlstr);
            // When no row matches, the item list and both ref values are left as they were.
            if (dtLED.Rows.Count > 0) {
                combChelMaxCur.Items.Clear();
                dMaxCurValue = Convert.ToDouble(dtLED.Rows[0]["MaxCurrent"]);
                dDefCurValue = Convert.ToDouble(dtLED.Rows[0]["DefaultCurrent"]);
                // The default current is always the first item, which SelectedIndex 0 below
                // selects.
                combChelMaxCur.Items.Add(dDefCurValue.ToString());
                // Rates from 100% down to 50% of the maximum in 10% steps; Contains compares the
                // item text, so a rate matching an earlier item is skipped. A maximum of 10 with a
                // default of 8 gives 8, 10, 9, 7, 6, 5.
                double[] limRate= new double[] { 1, 0.9, 0.8, 0.7, 0.6, 0.5 };
                for (int r=0; r< limRate.Length; r++)
                {
                    string strText = (dMaxCurValue * limRate[r]).ToString();
                    if (!combChelMaxCur.Items.Contains(strText))
                    {
                        combChelMaxCur.Items.Add(strText);
                    }
                }
                combChelMaxCur.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// number changed to combox and numeric UpDown
        /// </summary>
        /// <param name="IsEnter"></param>
        /// <param name="ComBoxCur"></param>
        /// <param name="numericUpDownMaxCur"></param>
        /// <param name="MaxLiM"></param>
        /// <param name="modeltxt"></param>
        /// <returns></returns>
        public static bool numericUpDownSet(ref bool IsEnter, ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur, int MaxLiM, string modeltxt)
        {
            // Reverse of CurrentLimit: converts the up-down percentage into amps in the combo box;
            // false means the text was left unchanged.
            bool isOk = true;
            try
            {
                int MaxCur = 100;//20191223
                // While CurrentLimit writes the percentage, IsEnter is true and this call does
                // nothing.
                if (IsEnter || ComBoxCur.Text == "")
                {
                    isOk = false;
                    return isOk;
                }
                IsEnter = false;
                // A non-numeric text throws here and ends in the catch with false.
                double ComChangeCur = System.Convert.ToDouble(ComBoxCur.Text);
                // For clients other than "ALL", a 0 in the box while the up-down sits at MaxLiM is
                // left alone.
                if (GlobalClass.ISClient.ToUpper() != "ALL" && ComChangeCur == 0 && numericUpDownMaxCur.Value == MaxLiM)
                {
                    isOk = false;
                    return isOk;
                }
                //20190721-超过100%无效
                if (numericUpDownMaxCur.Value > MaxCur)
                {
                    numericUpDownMaxCur.Value = MaxCur;
                    isOk = false;
                    return isOk;
                }
                string Defaultcur = "";
                double MaxCurrent = 7.0;
                MaxCurrent = System.Convert.ToDouble(GetMaxCur(ref Defaultcur, modeltxt));
                double dblscale = (double)numericUpDownMaxCur.Value / 100.0;
                // N3 gives three decimals with culture group separators: 50% of 7 A becomes
                // "3.500".
                ComBoxCur.Text = string.Format("{0:N3}", MaxCurrent * dblscale);
            }
            catch
            {
                isOk = false;
            }
            return isOk;
        }
        
        /// <summary>
        /// chart 设置分边线的方法
        /// </summary>
        /// <param name="modelselIndex"></param>
        /// <param name="seriestxt"></param>
        /// <param name="modelstr"></param>
        /// <param name="maxCur"></param>
        /// <param name="uiMaxVot"></param>
        /// <param name="chartcur"></param>
        /// <param name="currentTxt"></param>
        /// <param name="uMaxVot"></param>
        /// <param name="uRecVot"></param>
        /// <param name="uOperVot"></param>
        /// <returns></returns>
        public static bool ChartChannelCurDraw(int modelselIndex, string seriestxt, string modelstr, string maxCur, ref string uiMaxVot, ref System.Windows.Forms.DataVisualization.Charting.Chart chartcur, ref string currentTxt, ref string uMaxVot, ref string uRecVot, ref string uOperVot) {
            // Reads the model row, sets the chart axes, passes the row values to ClassMaxCurDraw
            // and fills the voltage outputs; returns false if any step throws, such as a bad
            // column value or a chart without a second series.
            bool isOk = true;
            try
            {
                string strRecVol = "";
                string strOpt = "";
                // Reset before the lookup, so a model without a row leaves the flag false.
                ClassMaxCurDraw.IsGrayorRed = false;
                double InfectPoint = 0;
                string strcur = maxCur;//20190524  赋值最大电流值
                string sqlstr;
                sqlstr = "select * from LEDDriver, LEDModel where LEDDriver.LEDDriver=LEDModel.LEDDriver and LEDModel.LEDModel='" + EscapeSql(modelstr) + "'";
                CommonDBDao dbmarker = new CommonDBDao();
                DataTable dtLED = dbmarker.GetDataTable(sqlstr);
                if (dtLED.Rows.Count>0) {
                    // Convert.ToInt16 rounds MaxVoltage to a whole number before the "0.0" format,
                    // so 48.6 gives "49.0". This output is written before later steps that may
                    // throw.
                    uiMaxVot = Convert.ToInt16(dtLED.Rows[0]["MaxVoltage"]).ToString("0.0");//20191111 小数点赋值
                    chartcur.ChartAreas[0].AxisY.Minimum = 0;
                    chartcur.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(dtLED.Rows[0]["MaximumY"]);
                    chartcur.ChartAreas[0].AxisY.Interval = Convert.ToDouble(dtLED.Rows[0]["IntervalY"]);
                    chartcur.ChartAreas[0].AxisX.Minimum = 0;
                    chartcur.ChartAreas[0].AxisX.Maximum = Convert.ToDouble(dtLED.Rows[0]["MaximumX"]);
                    chartcur.ChartAreas[0].AxisX.Interval = Convert.ToDouble(dtLED.Rows[0]["IntervalX"]);
                    // "1" in IsAddDarw sets the ClassMaxCurDraw flag; any other value clears it.
                    if (dtLED.Rows[0]["IsAddDarw"].ToString() == "1") {
                        ClassMaxCurDraw.IsGrayorRed = true;
                    }
                    else {
                        ClassMaxCurDraw.IsGrayorRed = false;
                    }
                    // An empty InfectPoint is read as 0 rather than failing the conversion.
                    if (dtLED.Rows[0]["InfectPoint"].ToString() == "") {
                        InfectPoint = 0;
                    }
                    else {
                        InfectPoint = Convert.ToDouble(dtLED.Rows[0]["InfectPoint"]);
                    }
                    // This series, compared without case, reads LargePer, SmallPer, DropPer and
                    // NearY as single numbers; every other series reads them as ';'-separated
                    // lists.
                    if (seriestxt.ToUpper() == "EUD-200SXXXB(T/V)")
                    {
                        ClassMaxCurDraw.Chart3ECU200Power_Limited(chartcur, Convert.ToDouble(dtLED.Rows[0]["MaxCurrent"]), Convert.ToDouble(uiMaxVot), Convert.ToDouble(strcur), Convert.ToInt16(dtLED.Rows[0]["LargePer"]), Convert.ToInt16(dtLED.Rows[0]["SmallPer"]), Convert.ToInt16(dtLED.Rows[0]["DropPer"]), Convert.ToDouble(dtLED.Rows[0]["NearY"]));
                        // Operating voltage is DropPer percent of the maximum voltage, rounded to
                        // a whole volt: 48 V at 70% gives 33.6 + 0.5, cast to 34, shown "34.0";
                        // the recommended voltage is the same value.
                        strOpt = ((int)(Convert.ToDouble(uiMaxVot) * Convert.ToInt16(dtLED.Rows[0]["DropPer"]) / 100.0 + 0.5)).ToString("0.0");
                        strRecVol = strOpt;
                    }
                    else {
                        string[] stringSeparators = new string[] { ";" };
                        string[] result;
                        string[] stringSeparators1 = new string[] { ";" };
                        string[] result1;
                        string[] stringSeparators2 = new string[] { ";" };
                        string[] result2;
                        string[] stringSeparators3 = new string[] { ";" };
                        string[] result3;
                        string[] stringSeparators4 = new string[] { ";" };
                        string[] result4 = { };
                        string[] stringSeparators5 = new string[] { ";" };
                        string[] result5 = { };
                        //20210126-divide chart area and Rec volt->要分开当前乘以百分比的和，电压乘以单位比例
                       
                        result = dtLED.Rows[0]["LargePer"].ToString().Trim().Split(stringSeparators, StringSplitOptions.None);
                        double lar = double.Parse(result[modelselIndex]);

                        result1 = dtLED.Rows[0]["SmallPer"].ToString().Trim().Split(stringSeparators1, StringSplitOptions.None);
                        double small = double.Parse(result1[modelselIndex]);

                        result2 = dtLED.Rows[0]["DropPer"].ToString().Trim().Split(stringSeparators2, StringSplitOptions.None);
                        double drop = double.Parse(result2[modelselIndex]);

                        result3 = dtLED.Rows[0]["NearY"].ToString().Trim().Split(stringSeparators3, StringSplitOptions.None);
                        double nearY = double.Parse(result3[modelselIndex]);
                        
                        result4 = dtLED.Rows[0]["OffsetPer"].ToString().Trim().Split(stringSeparators4, StringSplitOptions.None);
                        double dbramp = double.Parse(result4[modelselIndex]);
                        result5 = dtLED.Rows[0]["FullPower"].ToString().Trim().Split(stringSeparators5, StringSplitOptions.None);
                        double dbsustain = double.Parse(result5[modelselIndex]);

                        // DropInfect holds a single value, not a list.
                        double dbInfect = double.Parse(dtLED.Rows[0]["DropInfect"].ToString().Trim());
                        ClassMaxCurDraw.Chart3Power_Limited(chartcur, Convert.ToDouble(dtLED.Rows[0]["MaxCurrent"]), Convert.ToDouble(uiMaxVot), Convert.ToDouble(strcur), "", lar, small, drop, nearY, dbramp, InfectPoint, dbsustain, dbInfect);

                        // Drop percent of the maximum voltage, kept to one decimal: 48 V at 70%
                        // gives "33.6".
                        strOpt = (Convert.ToDouble(uiMaxVot) * drop / 100.0).ToString("0.0");
                        float UMaxVot1 = (float)Convert.ToDouble(uiMaxVot);
                        float UMaxCur = (float)Convert.ToDouble(dtLED.Rows[0]["MaxCurrent"]);
                        float tempCur = (float)Convert.ToDouble(strcur);
                        // At or below small percent of the maximum current, the full maximum
                        // voltage is recommended.
                        if (tempCur <= UMaxCur * small / 100.0)
                        {
                            strRecVol = uiMaxVot;
                        }
                        else {
                            // Above it, voltage × current is held at small percent of maximum
                            // voltage × maximum current, then cut to one decimal after adding
                            // 0.005: 48 V, 2 A, small 50 and 1.4 A give 4800 / 140 = 34.29, shown
                            // "34.2".
                            double dbtempOut = small * UMaxVot1 * UMaxCur / (100f * tempCur) + 0.005;
                            dbtempOut = Math.Floor(dbtempOut * 10) / 10;
                            strRecVol = dbtempOut.ToString("0.0");
                        }
                    }
                    currentTxt = dtLED.Rows[0]["MaxCurrent"].ToString();
                    double dblnew = Convert.ToDouble(uiMaxVot);
                    // When the second series has points, the maximum-voltage output comes from its
                    // first point's Y value, cut to one decimal after adding 0.005; otherwise the
                    // MaxVoltage text is used.
                    if (chartcur.Series[1].Points.Count > 0)
                    {
                        dblnew = chartcur.Series[1].Points[0].YValues[0] + 0.005;
                        dblnew = Math.Floor(dblnew * 10) / 10;
                    }
                    // These outputs are assigned together at the end, so a failure earlier leaves
                    // them unchanged.
                    uMaxVot = dblnew.ToString("0.0");
                    uRecVot = strRecVol;
                    uOperVot = strOpt;
                }
            }
            catch
            {
                isOk = false;
            }
            return isOk;
        }
        /// <summary>
        /// Reads MaxCurrent as text from LEDModel alone; returns an empty string and leaves
        /// Defaultcur untouched when the model has no row.
        /// </summary>
        private static string GetMaxCur(ref string Defaultcur, string modestr)
        {
            string msg = "";
            string strSql;
            strSql = "select * from LEDModel where LEDModel='" + EscapeSql(modestr) + "'";
            CommonDBDao dbmarker = new CommonDBDao();
            DataTable dtLED = dbmarker.GetDataTable(strSql);
            if (dtLED.Rows.Count > 0)
            {
                msg = dtLED.Rows[0]["MaxCurrent"].ToString();
                Defaultcur = dtLED.Rows[0]["DefaultCurrent"].ToString();
            }
            return msg;
        }
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside the SQL string literal: A'B
            // becomes A''B; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Rejects text with more than one dot, and text that is not a number.
        /// </summary>
        public static bool InputCombox(ComboBox Combox)
        {
            bool isOK = true;
            if ((Combox.Text.Contains(".")))
            {
                string[] strCombox = Combox.Text.Split('.');
                if (strCombox.Length > 2)
                {
                    isOK = false;
                }
            }
            double value;
            // TryParse follows the current culture and also accepts group separators, so "1,000"
            // can pass where a comma groups digits, while the dot check above ignores culture.
            if (!double.TryParse(Combox.Text, out value))
            {
                isOK = false;
            }
            return isOK;
        }
    }
}
