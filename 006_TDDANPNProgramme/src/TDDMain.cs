/*
 * Programs dimming curves into LED drivers, or into the programmer for offline use, over the
 * serial port in modPort, and saves or loads the same settings as INI files. The chosen driver
 * series sets the analog and PWM limits. DrawTimer holds the chosen dimming mode, which selects
 * the ClassLib.GlobalClass level set and the encoders used by the read, write and save paths.
 * Reads and writes run as CommunicationTip tasks, share RtnData, ErrStr and the Write* strings,
 * marshal UI updates with Invoke and stop at the first failed step. A one-shot timer probes the
 * port after load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Windows.Forms.DataVisualization.Charting;
using CommonTimerFun;
using CommonTimerFun.ClassLib;
using ClassLib = CommonTimerFun.ClassLib;
using Microsoft.Win32;
using CommonDB;
using CommonClassGrp;
using DALRIVIK;
using System.Globalization;

namespace TDD_ANPNProgramme
{
    public partial class TDDMain : Form
    {
        #region Kernel
        /// <summary>
        /// 串口
        /// </summary>
        communication.Comport modPort = new communication.Comport();
        /// <summary>
        /// 进度条状态窗口
        /// </summary>
        CommunicationTip readState = new CommunicationTip();
        /// <summary>
        /// Progress window for a driver write; btnWriteDriver_Click creates a new one for each
        /// write and hooks WriteState_Task and readState_Closing to it.
        /// </summary>
        CommunicationTip writeState = new CommunicationTip();
        /// <summary>
        /// Progress window for the port probe started by tm_Tick; it is replaced on every probe.
        /// </summary>
        FormOffline Writeoffline = new FormOffline();
        /// <summary>
        /// Database access object; each query site assigns a fresh instance before calling
        /// GetDataTable.
        /// </summary>
        CommonDBDao commdbDao = new CommonDBDao();
        /// <summary>
        /// Minutes part of the on-time. It is copied from comboBoxTotalTimeSecond only while
        /// DrawTimer is 1 or 2, and GetStartAndEndTime adds it to the hours.
        /// </summary>
        private int TotalTimeMinutes = 0;
        /// <summary>
        /// Passed unchanged to every curve dialog that button1_Click opens.
        /// </summary>
        private bool IsOpenDim = false;
        /// <summary>
        /// Hex image of the 30 EEPROM bytes built by WriteUIData. Characters 0–41 go to 0x20–0x34,
        /// 42–47 to 0x1D–0x1F and 48–59 to 0x36–0x3B, both in the driver write and in the saved
        /// INI.
        /// </summary>
        private string WritetoDeriveData = string.Empty;
        /// <summary>
        /// Eight-byte block from DimmerAndPwmInput for address 0xF0: the step count, six analog
        /// level values and the PWM logic byte.
        /// </summary>
        private string WriteDimmerAndPwmINput = string.Empty;
        /// <summary>
        /// Total on-time as one hex byte in 5-minute units, from WriteTotalTime. Online it goes to
        /// the time slot the driver points to; offline it goes to 0x03 of the F3 command.
        /// </summary>
        private string WriteSystime = string.Empty;
        /// <summary>
        /// Two-byte initial dim and hold block from TradtionalInit; the driver write sends it to
        /// 0xEE only in traditional mode.
        /// </summary>
        private string WriteInit = string.Empty;
        /// <summary>
        /// Series limits. They keep these defaults until comSeries_SelectedIndexChanged loads them
        /// from the first database row of the chosen series. The voltages are scaled by 25.5 per
        /// volt into a byte in WriteDimData and XYAxisSave, and cPWMMIN is the percentage floor of
        /// that scale. cDIMMIN bounds the initial dim in LimitInputData and is handed to the curve
        /// dialogs.
        /// </summary>
        private double cVMAX = 9.1;
        private double cVMIN = 0.9;
        private int cPWMMAX = 10;
        private int cPWMMIN = 10;
        private int cPWMZERO;
        private int cDIMMIN = 10;
        /// <summary>
        /// Shared tooltip for the hover handlers; each MouseLeave handler hides it for its own
        /// control.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// When false, TDDMain_Activated leaves comboBoxInDim alone. Loading a file, saving,
        /// reading and writing all clear it, so values just loaded are not replaced by level 1 when
        /// the form is reactivated after a dialog. The traditional defaults and the traditional
        /// curve dialog set it again.
        /// </summary>
        private bool IsChangeInitDim = true;
        public TDDMain()
        {
            InitializeComponent();
        }
        private void TDDMain_Load(object sender, EventArgs e)
        {
             
            // Set first so that the port selection made below, which raises comboBoxPort's
            // TextChanged, does not start the probe timer early; tm_Tick clears it.
            IsRunOnce = true;            
            // Init checks radioBtnMid first; its CheckedChanged rebuilds the total-time list that
            // Init then indexes.
            Init();
            // Fills comSeries from the database; selecting an entry there loads the limits and the
            // model list.
            GetLEDSeries();
            InitChartSettingsMidNightTimer();
            // Checking the radio in Init raises only CheckedChanged. The midnight value setup and
            // drawing that the Click handler performs therefore run here through a direct call.
            radioBtnMid_Click( sender,  e);
            // version becomes the text from UpdateSet.xml with a leading space, or stays empty
            // when that file cannot be read.
            GetVersion();
            this.Text += version;
            // Lists the VCP ports from the registry and preselects the first one. With none found,
            // comboBoxPort stays empty and read and write refuse to start.
            GetRegfile();            
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.Text = comboBoxPort.Items[0].ToString();
            }
            // When GlobalClass.ISClient is "-FACTORY" in any letter case, InitfactroyControl
            // disables most controls.
            if (GlobalClass.ISClient.ToUpper() == "-FACTORY")
            {
                InitfactroyControl();
            }
            // Pending messages are processed before tm starts; about 20 ms later tm_Tick probes
            // the selected port once.
            Application.DoEvents();
            tm.Enabled = true;
        }
        /// <summary>
        /// 曲线默认设置
        /// </summary>
        private void Init()
        {
            try
            {
                // Checking this radio raises radioBtnMid_CheckedChanged. That handler sets
                // DrawTimer to 1 and refills comboBoxTotalTime with 07H to 17H, so the index used
                // below refers to that list.
                radioBtnMid.Checked = true;
                comboBoxPWM.Text = "+";
                comboBoxInDim.Text = "50";
                comboBoxHold.Text = "0";
                comboBoxStepNo.Text = "6";
                // The refilled list starts with 07H at index 0, so index 7 is 14H; together with
                // 00M this gives a 14-hour on-time.
                comboBoxTotalTime.Text = comboBoxTotalTime.Items[7].ToString();
                comboBoxTotalTimeSecond.Text = comboBoxTotalTimeSecond.Items[0].ToString();
                comboBoxMidNight.Text = comboBoxMidNight.Items[12].ToString();
            }
            catch (Exception err)
            {
                // Any failure, such as an index past the end of a list, is reported with the full
                // exception text.
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 工厂模式下控件的可用性设置
        /// </summary>
        private void InitfactroyControl()
        {          
            // Only top-level controls are disabled here. Controls inside a group box follow the
            // group box's Enabled, so re-enabling groupBox1 brings back CheckOffLine and
            // textBoxProMode.
            foreach (Control objctrl in this.Controls)
            {
                objctrl.Enabled = false;
            }
            label7.Enabled = true;
            comboBoxPort.Enabled = true;
            CheckOffLine.Enabled = true;
            btnChinese.Enabled = true;
            groupBox1.Enabled = true;
            // FactoryMode "0" allows loading a file and writing, "1" only reading the driver, and
            // "2" all three. Any other value leaves just the port, language and offline controls.
            if (GlobalClass.FactoryMode == "0")
            {
                btnReadCFG.Enabled = true;
                btnWriteDriver.Enabled = true;
            }
            else if (GlobalClass.FactoryMode == "1")
            {
                btnReadDriver.Enabled = true;
            }
            else if (GlobalClass.FactoryMode == "2")
            {
                btnWriteDriver.Enabled = true;
                btnReadDriver.Enabled = true;
                btnReadCFG.Enabled = true;
            }
        }
        /// <summary>
        /// 读取注表中的端口信息
        /// </summary>
        private void GetRegfile()
        {
            try
            {
                RegistryKey isopenkey;
                RegistryKey hkml = Registry.LocalMachine;
                // SERIALCOMM maps serial device names to COM port names. If the key is missing,
                // OpenSubKey returns null, the next call throws and the empty catch leaves the
                // list unchanged.
                isopenkey = hkml.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
                String[] items = isopenkey.GetValueNames();
                for (int i = 0; i < items.Length; i++)
                {

                    // Skips the eight-character \Device\ prefix of the value name and keeps only
                    // ports whose device name contains VCP in any case. A name shorter than eight
                    // characters throws and ends the whole scan.
                    if (items[i].Substring(8).ToUpper().Contains("VCP"))
                    {
                        string COM = (string)(isopenkey.GetValue(items[i]));
                        comboBoxPort.Items.Add(COM);
                    }
                }
                // Reached only when the scan completes; an exception skips it.
                isopenkey.Close();
            }
            catch { }
        }
        /// <summary>
        /// Settings document read from the program folder. It supplies the version that is shown in
        /// the title and stored in saved files.
        /// </summary>
        private string _localXmlName = "UpdateSet.xml";
        private XmlDocument _xmlDoc;
        string version = string.Empty;
        private bool IsOffLine = false;//是否是离线编程
        /// <summary>
        /// Each file node overwrites version, so the last node in the document wins. The result has
        /// the form " Version.DatabaseVer" with a leading space, which int.Parse in
        /// CompareFilerVerAndSoftVer accepts. Any error is swallowed and keeps whatever was
        /// assigned before it.
        /// </summary>
        private void GetVersion()
        {
            _xmlDoc = new XmlDocument();
            try
            {
                _xmlDoc.Load(Application.StartupPath + @"\" + _localXmlName);
                XmlNodeList xnlDoc = _xmlDoc.SelectNodes("//file");

                foreach (XmlNode xn in xnlDoc)
                {
                    version = " " + xn.SelectSingleNode("Version").InnerText;
                    version = version + "." + xn.SelectSingleNode("DatabaseVer").InnerText;
                }
            }
            catch (Exception err)
            {
            }
        }
        #endregion
        #region Chart

        /// <summary>
        /// These numbers differ from the TimeMode codes in INI files: file code "1" maps to 0 and
        /// file code "0" maps to 1, as ReadDimDarw and btnSaveCFG_Click show. DimmerAndPwmInput,
        /// TimeDimData and TimeModeData use it to pick the level set.
        /// </summary>
        private int DrawTimer = 4;//0:default 1:midnight 2：adptive 3：stepdim 4：pwm
        /// <summary>
        /// Start and end of the on-time in hours; values of 24 and above lie after midnight. The
        /// defaults 17 and 31 are a 14-hour span centered on MidTime 24, and GetStartAndEndTime
        /// recomputes both.
        /// </summary>
        private double StartTime = 17;
        private double EndTime = 31;
        /// <summary>
        /// Step count from comboBoxStepNo, handed to the step-dimming chart and dialog.
        /// </summary>
        private int StepNo = 6;
        /// <summary>
        /// Holds the whole on-time in hours, minutes included; GetStartAndEndTime halves it into a
        /// local.
        /// </summary>
        private float HalfTotalHours = 14;
        /// <summary>
        /// Midpoint of the on-time in hours. comboBoxMidNight_SelectedIndexChanged keeps it from 15
        /// up to below 39, so 00:00 is stored as 24 and 01:30 as 25.5.
        /// </summary>
        private double MidTime = 24;
        /// <summary>
        /// 画的图形为自调光或步进调光
        /// </summary>
        private void InitChartSettingsTimer()
        {
            //轴的设置
            chart2.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            // The Y axis is a fraction from 0 to 1.0, labeled as percent in steps of 0.1.
            chart2.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Maximum = 1.0;
            chart2.ChartAreas[0].AxisY.Interval = 0.1;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;

            this.chart2.ChartAreas[0].AxisX.LabelStyle.Format = "d";
            this.chart2.ChartAreas[0].AxisX.LabelStyle.Interval = 1d;
            this.chart2.Series[0].XValueType = ChartValueType.Double;
            chart2.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
            chart2.ChartAreas[0].AxisX.Minimum = 0;

            // Step dimming uses an untitled X axis from 0 to 18 with every unit labeled. The other
            // modes that use this layout show hours 0–19, labeled every two.
            if (DrawTimer == 3)
            {
                chart2.ChartAreas[0].AxisX.Interval = 1;
                this.chart2.ChartAreas[0].AxisX.Maximum = 18;
                chart2.ChartAreas[0].AxisX.Title = "";
            }
            else
            {
                chart2.ChartAreas[0].AxisX.Interval = 2;
                this.chart2.ChartAreas[0].AxisX.Maximum = 19;
                chart2.ChartAreas[0].AxisX.Title = "(H)";
            }
            chart2.Series["Series1"].ToolTip = "(#VALX , #VALY)";
            // Each call appends a point with Y 0 to series 0 without clearing it first.
            chart2.Series[0].Points.AddY(0.0);
           
        }
        /// <summary>
        /// 画的曲线为模拟月光曲线
        /// </summary>
        private void InitChartSettingsMidNightTimer()
        {
            //轴的设置
            chart2.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chart2.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Maximum = 1.0;
            chart2.ChartAreas[0].AxisY.Interval = 0.1;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart2.Series[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart2.ChartAreas[0].AxisX.LabelStyle.Interval = 120;
            this.chart2.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Minutes;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.Interval = 60;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Minutes;
            // X values are OLE dates. Convert.ToDateTime on a bare time gives today at 15:00, and
            // the axis spans 19 hours, up to 10:00 the next day, with labels every two hours and
            // grid lines every hour.
            DateTime dtStart = Convert.ToDateTime("15:00");
            this.chart2.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            chart2.ChartAreas[0].AxisX.Minimum = dtStart.ToOADate();
            this.chart2.ChartAreas[0].AxisX.Maximum = dtStart.AddHours(19).ToOADate();
            chart2.ChartAreas[0].AxisX.Title = "";
            chart2.Series["Series1"].ToolTip = "(#VALX , #VALY)";
        }
        /// <summary>
        /// 画的曲线为按百分比
        /// </summary>
        private void InitChartSettingsPercentTimer()
        {          
            //轴的设置
            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular);
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Interval = 0.1;
            chart2.ChartAreas[0].AxisY.Maximum = 1.0;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            this.chart2.ChartAreas[0].AxisX.LabelStyle.Format = "0%";
            this.chart2.ChartAreas[0].AxisX.LabelStyle.Interval = 0.1;
            this.chart2.Series[0].XValueType = ChartValueType.Double;
            chart2.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.Interval = 0.1;
            this.chart2.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
            chart2.ChartAreas[0].AxisX.Interval = 0.1;
            chart2.ChartAreas[0].AxisX.Minimum = 0;
            this.chart2.ChartAreas[0].AxisX.Maximum = 1;
            chart2.ChartAreas[0].AxisX.Title = "";
            chart2.Series["Series1"].ToolTip = "(#VALX , #VALY)";
        }
        #endregion
        #region Combo Event
        /// <summary>
        /// 灯具系列与灯具型号下拉框的连动
        /// </summary>
        private void comSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The model list is rebuilt on every series change, so a model must be selected
                // after its series; SelectSeriesModel and ReadSeriesModel follow that order.
                comModel.Items.Clear();
                commdbDao = new CommonDBDao();
                // Quotes in the series name are doubled before being placed in the SQL text. The
                // query joins LEDDriver to its enabled LEDModel rows, ordered by ID.
                string sql = "select * from LEDDriver,LEDModel where  LEDModel.IsEnable='1' and LEDModel.LEDDriver='" + comSeries.Text.Replace("'", "''") + "'and LEDDriver.LEDDriver=LEDModel.LEDDriver order by ID";
                DataTable dt = commdbDao.GetDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    // Limits come from the first joined row. If a column is missing or not
                    // numeric, the catch reports an error and the limits assigned before the
                    // failure stay changed.
                    cVMAX = Convert.ToDouble(dt.Rows[0]["VMAX"]);
                    cVMIN = Convert.ToDouble(dt.Rows[0]["VMIN"]);
                    cPWMMAX = Convert.ToInt16(dt.Rows[0]["PWMAX"]);
                    cPWMMIN = Convert.ToInt16(dt.Rows[0]["PWMMIN"]);
                    cPWMZERO = Convert.ToInt16(dt.Rows[0]["PWMZERO"]);
                    cDIMMIN = Convert.ToInt16(dt.Rows[0]["DIMMIN"]);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        comModel.Items.Add(dt.Rows[i]["LEDModel"]);
                    }
                    // Selects the first model; reading a file or the driver may replace it right
                    // afterwards.
                    comModel.Text = comModel.Items[0].ToString();
                }
                else
                {
                    // A series with no enabled models leaves comModel empty and the limits
                    // unchanged.
                    MessageBox.Show(TransCtr.Translate("Data is null!"));
                }
            }
            catch
            {
                MessageBox.Show(TransCtr.Translate("Data is error!"));
            }
            finally
            {
                label2.Focus();
            }
           
        }
        #endregion
        #region ReadCFGFile & SaveCFGFile & XMlData Read Write
        /// <summary>
        /// 读取配置表中的内容，更新界面及灯具型号
        /// </summary>
        private void btnReadCFG_Click(object sender, EventArgs e)
        {

            // The dialog opens with "Default" as the proposed name and lists only .ini files.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = TransCtr.Translate("Please choose a file"); //"请选择文件路径";
            openFileDialog.FileName = "Default";
            openFileDialog.Filter = "(*.ini)|*.ini";
            // Cleared before the dialog opens because closing it reactivates the form, and
            // TDDMain_Activated would otherwise copy level 1 into the initial-dim box.
            IsChangeInitDim = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Update(openFileDialog);
            }
        }

        /// <summary>
        /// Applies a saved INI file in a fixed order: product check, version check, series and
        /// model, mode, times and traditional values, then the level data and the chart. Checking a
        /// radio raises its CheckedChanged, which resets the total time and midpoint, so those are
        /// read from the file after the mode. Any exception ends the load silently.
        /// </summary>
        private void Update(OpenFileDialog myDialog)
        {
            try
            {
                // A missing ProductMode passes; a present one must be "01", the value
                // btnSaveCFG_Click writes.
                string FileProMode = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", " ProductMode", null);
                if (FileProMode != "" && FileProMode != null)
                {
                    if (FileProMode != "01")
                    {
                        MessageBox.Show(TransCtr.Translate("The configuration file does not match!"));
                        return;
                    }
                }
                // TimeMode is required; a file without it is rejected with a message.
                string FileTimeMode = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", " TimeMode", null);  
                if (FileTimeMode == "" || FileTimeMode == null)
                {
                    MessageBox.Show(TransCtr.Translate("The configuration file does not match!"));
                    return;
                }
                string FileVer = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "SoftwareVer", null);           
                if (FileVer != "" && FileVer != null)
                {
                    try
                    {
                        // Exits the application when the file comes from a newer version than this
                        // program. A malformed version string throws, and the inner catch skips
                        // the check.
                        if (!CompareFilerVerAndSoftVer(FileVer, version))
                        {
                            MessageBox.Show(TransCtr.Translate("Software version is not the latest,Please update!"));
                            Application.Exit();
                        }
                    }
                    catch { }
                }
                // SelectSeriesModel sets the series before the model, so
                // comSeries_SelectedIndexChanged has reloaded the model list by the time the model
                // is chosen.
                string lDriverSeries = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "DriverSeries", null);
                string lDrivermode = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "DriverModel", null);
                if (lDriverSeries != "" || lDriverSeries != null)
                {
                    if (lDrivermode != "" || lDrivermode != null)
                    {
                        SelectSeriesModel( lDriverSeries,  lDrivermode);
                    }
                }
                // File TimeMode codes: 1 traditional, 0 midnight, 2 percentage, 3 step, 4 PWM.
                // Checking a radio that is already checked raises no event. An unknown code only
                // sets lTimeMode to "0" for the calls at the end; the radio stays as it was.
                string lTimeMode = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "TimeMode", null);
                if (lTimeMode == "1")
                {
                    radioBtnTimer.Checked = true;
                }
                else if (lTimeMode == "0")
                {
                    radioBtnMid.Checked = true;
                }
                else if (lTimeMode == "2")
                {
                    radioBtnPer.Checked = true;
                }
                else if (lTimeMode == "3")
                {
                    radioBtnStpDim.Checked = true;
                }
                else if (lTimeMode == "4")
                {
                    radioBtnPWMDim.Checked = true;
                }
                else
                {
                    lTimeMode = "0";
                }
                // Restored after the mode, so the defaults that SetComboxMidNight applies when
                // radioBtnMid is checked do not overwrite it.
                string lMidNight = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "MidNight", null);
                if (lMidNight != "" && lMidNight != null)
                {
                    ReadMidNight(lMidNight);
                }
                // The stored value is in 5-minute units; ReadTotalTime turns it back into the two
                // combo texts.
                string lTotalTime = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "TotalTime", null);
                if (lTotalTime != "" && lTotalTime != null)
                {
                    ReadTotalTime(lTotalTime);
                }
                // Missing InitDim, InitTim, StepDimNo and PWMLogic keys fall back to 50, 0, 6 and
                // "+", the same values Init sets.
                string lInitDim = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "InitDim", null);
                if (lInitDim == "" || lInitDim == null)
                {
                    comboBoxInDim.Text = "50";
                }
                else
                {
                    comboBoxInDim.Text = lInitDim;
                }

                string lInitTim = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "InitTim", null);
                if (lInitTim == "" || lInitTim == null)
                {
                    comboBoxHold.Text = "0";
                }
                else
                {
                    comboBoxHold.Text = lInitTim;
                }
                string lDimNo = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "StepDimNo", null);
                if (lDimNo == "" || lDimNo == null)
                {
                    comboBoxStepNo.Text = "6";
                }
                else
                {
                    comboBoxStepNo.Text = lDimNo;
                }
                string lPwmLogic = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "BasSetting", "PWMLogic", null);
                if (lPwmLogic == "" || lPwmLogic == null)
                {
                    comboBoxPWM.Text = "+";
                }
                else
                {
                    comboBoxPWM.Text = lPwmLogic;
                }
                string lDim = ClassFileSaveTimer.INIGetStringValue(myDialog.FileName, "DimSetting", "Dim1", null);        
                if (lDim != "" || lDim != null)
                {
                    // FileReadTimer gets the numeric mode code and the path, then ReadDimDarw sets
                    // DrawTimer and redraws. Code 4 has no case there, so PWM mode keeps the chart
                    // that radioBtnPWMDim_CheckedChanged prepared.
                    ClassFileSaveTimer.FileReadTimer(Convert.ToInt16(lTimeMode), myDialog.FileName);
                    ReadDimDarw(lTimeMode, this.comboBoxStepNo.Text);
                }
            }
            catch { }             
        }
        private bool CompareFilerVerAndSoftVer(string Getcfgver, string softver)
        {
            bool ret = false;
            int cfgver1, cfgver2, cfgver3, cfgver4;
            int softver1, softver2, softver3, softver4;
            cfgver1 = int.Parse(Getcfgver.Split('.')[0]);
            cfgver2 = int.Parse(Getcfgver.Split('.')[1]);
            cfgver3 = int.Parse(Getcfgver.Split('.')[2]);
            cfgver4 = int.Parse(Getcfgver.Split('.')[3]);
            softver1 = int.Parse(softver.Split('.')[0]);
            softver2 = int.Parse(softver.Split('.')[1]);
            softver3 = int.Parse(softver.Split('.')[2]);
            softver4 = int.Parse(softver.Split('.')[3]);
            if (cfgver1 == softver1)
            {
                if (cfgver2 == softver2)
                {
                    if (cfgver3 == softver3)
                    {
                        if (cfgver4 <= softver4)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    else if (cfgver3 < softver3)
                    {
                        ret = true;
                    }
                }
                else if (cfgver2 < softver2)
                {
                    ret = true;
                }
            }
            else if (cfgver1 < softver1)
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 根据配置文件的资料更新灯具型号信息
        /// </summary>
        private bool SelectSeriesModel(string Series, string Model)
        {
            // Returns false only when an exception occurs. A series that matches nothing leaves
            // the combos unchanged and still returns true.
            bool ret = true;
            try
            {
                /*如果文件系列名称未出现在下拉框中*/
                if (!comSeries.Items.Contains(Series))
                {
                    // When the saved series name is not listed, the model table is scanned for a
                    // series whose name contains the first seven characters of the saved name,
                    // spaces removed.
                    commdbDao = new CommonDBDao();
                    string sql = "select * from LEDModel";
                    DataTable dt = commdbDao.GetDataTable(sql);
                    string SeriesName = "";
                    string SeriesValue = "";

                    for (int i=0; i< dt.Rows.Count;i++)
                    {
                        SeriesName = dt.Rows[i]["LEDDriver"].ToString();
                        SeriesValue = dt.Rows[i]["LEDModelValue"].ToString();

                    // A saved name shorter than seven characters after removing spaces throws
                    // here, which makes the method return false.
                    if (SeriesName.Contains(Series.Replace(" ", "").Substring(0, 7)))
                        {
                    if (Model.ToUpper() != "RESERVE")
                            {                               
                                // Non-reserve models match by number: characters 8–10 of the saved
                                // model, such as "150", are compared with LEDModelValue as
                                // doubles. A RESERVE model takes the first row of a matching
                                // series.
                                if (Convert.ToDouble(SeriesValue) == Convert.ToDouble(Model.Substring(8, 3)))
                                {
                                    comSeries.Text = SeriesName;
                                    comModel.Text = dt.Rows[i]["LEDModel"].ToString();
                                    break;
                                }
                            }
                            else
                            {
                                comSeries.Text = SeriesName;
                                comModel.Text = dt.Rows[i]["LEDModel"].ToString();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //文件系列名称出现在下拉框中
                    comSeries.Text = Series;
                    // Setting the series raises comSeries_SelectedIndexChanged, which reloads
                    // comModel, so the model name can be selected only afterwards.
                    comModel.Text = Model;
                }
            }
            catch
            {
                ret = false;
            }


            return ret;
        }
        private void ReadDimDarw(string ModeFlag, string StepNo)
        {
            // Maps the file TimeMode code to DrawTimer and redraws. "1" is traditional with six
            // levels, "0" midnight with the midpoint line, "2" percentage, and "3" step with the
            // step count from the file. Any other code draws nothing.
            switch (ModeFlag)
            {
                case "1":
                    DrawTimer = 0;                    
                    this.InitChartSettingsTimer();                    
                    ClassTradionalTime.ChartStepDim(this.chart2, 6);
                    break;
                case "0":
                    DrawTimer = 1;
                    this.InitChartSettingsMidNightTimer();
                    CommonTimerFun.ClassLib.ClassCommonUnit.DarwMidNightTime(this.chart2, this.StartTime, this.EndTime);
                    CommonTimerFun.ClassLib.ClassCommonUnit.DarwMidTime(this.chart2, comboBoxMidNight.Text);
                      break;
                case "2":
                    DrawTimer = 2;
                    this.InitChartSettingsPercentTimer();                    
                    ClassLib.ClassPercentageTime.DarwChartPercentageTimer(this.chart2);
                    break;
                case "3":
                    DrawTimer = 3;
                    this.InitChartSettingsTimer();                    
                    ClassLib.ClassTradionalTime.ChartStepDim(this.chart2, Convert.ToInt16(StepNo));
                    break;
              
            }
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void btnSaveCFG_Click(object sender, EventArgs e)
        {
            SaveFileDialog myDialog=new SaveFileDialog();
            myDialog.Title = TransCtr.Translate("Please choose a path") ;
            myDialog.FileName = "Default"; 
            myDialog.Filter = "(*.ini)|*.ini";
            string lTimeMode = "";
            IsChangeInitDim = false;
            if (myDialog.ShowDialog()== DialogResult.OK)
            {
                // Deleting the file first keeps keys from an earlier file out of the result,
                // because WritePrivateProfileString only adds or replaces entries.
                if (File.Exists(myDialog.FileName))
                {
                    File.Delete(myDialog.FileName);
                }           
                // BasSetting holds the readable settings that Update restores. The EEPROM section
                // below is a byte image of what a driver write would send.
                ClassRorWINI.WritePrivateProfileString("BasSetting", "SoftwareVer", version, myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "ProductMode", "01", myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DriverSeries", comSeries.Text, myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DriverModel", comModel.Text, myDialog.FileName);
                // Converts the checked radio to the file's TimeMode code, the reverse of the
                // mapping in Update.
                if (radioBtnTimer.Checked)
                {
                    lTimeMode = "1";
                }
                else if (radioBtnMid.Checked)
                {
                    lTimeMode = "0";
                }
                else if (radioBtnPer.Checked)
                {
                    lTimeMode = "2";
                }
                else if (radioBtnStpDim.Checked)
                {
                    lTimeMode = "3";
                }
                else
                {
                    lTimeMode = "4";
                }
                ClassRorWINI.WritePrivateProfileString("BasSetting", "TimeMode", lTimeMode, myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MidNight", SaveMidNight(), myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "TotalTime", SaveTotalTime(), myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "StepDimNo", comboBoxStepNo.Text, myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "PWMLogic", comboBoxPWM.Text, myDialog.FileName);

                ClassRorWINI.WritePrivateProfileString("BasSetting", "InitDim", this.comboBoxInDim.Text, myDialog.FileName);

                ClassRorWINI.WritePrivateProfileString("BasSetting", "InitTim", this.comboBoxHold.Text, myDialog.FileName);
 
                // Hands DrawTimer and the path to ClassFileSaveTimer.FileSaveTimer; when loading,
                // Update passes the file's TimeMode code to FileReadTimer instead.
                ClassFileSaveTimer.FileSaveTimer(DrawTimer,myDialog.FileName);
                // These are the same builders btnWriteDriver_Click uses, reading the current combo
                // boxes and GlobalClass levels, so the image matches what a write would send.
                WritetoDeriveData = WriteUIData();
                WriteSystime = WriteTotalTime();
                WriteDimmerAndPwmINput = DimmerAndPwmInput();
                WriteInit = TradtionalInit();
                // Bytes 0x1D–0x1F come from characters 42–47 of WritetoDeriveData, the series and
                // model code; for example, k = 2 writes characters 46–47 under key Adr0x1F.
                int k = 0;
                for (k = 0; k < 3; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0x1D + k).ToString("X2"),
                        WritetoDeriveData.Substring(42 + k * 2, 2).ToUpper(), myDialog.FileName);
                }
                // The 21 bytes at 0x20–0x34 come from characters 0–41: the mode byte, 18 level and
                // time bytes, and the two on-time bytes.
                for (k = 0; k < 21; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0x20 + k).ToString("X2"),
                        WritetoDeriveData.Substring(k * 2, 2).ToUpper(), myDialog.FileName);
                }
                // The six raw percentage bytes at 0x36–0x3B come from characters 48–59.
                for (k = 0; k < 6; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0x36 + k).ToString("X2"),
                        WritetoDeriveData.Substring(48 + k * 2, 2).ToUpper(), myDialog.FileName);
                }
                // The on-time byte goes to 0x40, with zero bytes at 0x70 and 0xA0. A live write
                // uses the three addresses read from 0x3D instead, which must lie in 0x40–0x6F,
                // 0x70–0x9F and 0xA0–0xCF.
                ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x40", WriteSystime.ToUpper(), myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x70","00", myDialog.FileName);
                ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0xA0", "00", myDialog.FileName);
                // 0xEE–0xEF hold the initial dim and hold; here they are saved in every mode,
                // while the driver write sends them only in traditional mode.
                for (k = 0; k < 2; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0xEE + k).ToString("X2"),
                        WriteInit.Substring(k * 2, 2).ToUpper(), myDialog.FileName);
                }
                // Eight bytes at 0xF0–0xF7: the step count, six analog levels and the PWM logic
                // byte.
                for (k = 0; k < 8; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0xF0 + k).ToString("X2"),
                        WriteDimmerAndPwmINput.Substring(k * 2, 2).ToUpper(), myDialog.FileName);
                }
                // Four bytes at 0xFA–0xFD: VMAX, VMIN, PWMMAX and PWMMIN. XYAxisSave is rebuilt
                // from the current limits on every pass.
                for (k = 0; k < 4; k++)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + (0xFA + k).ToString("X2"),
                        XYAxisSave().Substring(k * 2, 2).ToUpper(), myDialog.FileName);
                }
            }
        }
        /// <summary>
        /// 保存配置文件中月光参数
        /// </summary>
        /// <returns></returns>
        private string SaveMidNight()
        {
            // Stores the midpoint in quarter hours after 15:00. MidTime 24 (00:00) gives 36 and
            // 25.5 (01:30) gives 42; ReadMidNight reverses this.
            int lMidNight = 0;
            lMidNight = (int)((MidTime - 15) * 4);
            return (lMidNight).ToString();
        }
        /// <summary>
        /// 读取配置文件中月光模式串口参数
        /// </summary>
        /// <param name="Value"></param>
        private void ReadMidNight(string Value)
        {
            // For example, 42 gives 42 / 4 + 15 = 25.5, wrapped to 1.5 and shown as "01:30". Only
            // the combo text receives the result; the MidTime field follows through
            // comboBoxMidNight_SelectedIndexChanged when the text matches a list item.
            int lMidNight = Convert.ToInt16(Value);
            double MidTime = lMidNight / 4.0 + 15;
            if (MidTime >= 24)
            {
                MidTime = MidTime - 24;
            }
            int h = (int)MidTime;
            int d = (int)(MidTime * 60 % 60);
            comboBoxMidNight.Text = h.ToString().PadLeft(2, '0') + ":" + d.ToString().PadLeft(2, '0');
        }
        /// <summary>
        /// 读取配置文件中总时间
        /// </summary>
        /// <param name="Value"></param>
        private void ReadTotalTime(string Value)
        {
            // The value is in 5-minute units: 174 gives 174 / 12 = 14 hours and 174 % 12 = 6,
            // times 5 = 30 minutes, shown as "14H" and "30M".
            int lTotalTime = Convert.ToInt16(Value);
            comboBoxTotalTime.Text = (lTotalTime / 12).ToString().PadLeft(2,'0') + "H";
            int m=(int)(lTotalTime % 12.0 * 5);
            comboBoxTotalTimeSecond.Text = m.ToString().PadLeft(2,'0') + "M";
        }
        /// <summary>
        /// 保存配置文件中总时间
        /// </summary>
        /// <returns></returns>
        private string SaveTotalTime()
        {
            int lTotalTime = 0;
            // Inverse of ReadTotalTime: "14H" and "30M" give (14 + 0.5) * 12 = 174. Both combo
            // texts must start with two digits.
            double m = Convert.ToDouble( comboBoxTotalTimeSecond.Text.Substring(0,2)) / 60.0;
            lTotalTime = (int)((Convert.ToInt16(comboBoxTotalTime.Text.Substring(0, 2)) + m) * 12);
            return (lTotalTime).ToString();
        }
        #endregion
        #region RadionClick & Uichanges

        private void radioBtnPWMDim_CheckedChanged(object sender, EventArgs e)
        {
            // PWM mode has no curve, so the first three series are cleared and the hour axis is
            // set up again.
            if (radioBtnPWMDim.Checked)
            {
                DrawTimer = 4;
                SetUIPWMDim();
                this.chart2.Series[0].Points.Clear();
                this.chart2.Series[1].Points.Clear();
                this.chart2.Series[2].Points.Clear();
                InitChartSettingsTimer();
            }
        }

        private void radioBtnTimer_CheckedChanged(object sender, EventArgs e)
        {
            // The CheckedChanged handlers fire for programmatic and user changes alike, and they
            // only switch DrawTimer and the visible panels. The Click handlers below also reload
            // curve values and redraw.
            if (radioBtnTimer.Checked)
            {
                DrawTimer = 0;               
                SetUITradtional();
            }
        }
        private void radioBtnMid_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnMid.Checked)
            {
                DrawTimer = 1;
                // DrawTimer is set before SetComboxMidNight so that the combo events raised there
                // recompute StartTime and EndTime for the midnight mode.
                SetComboxMidNight();
                SetUIMidNight();                                
            }            
        }
        private void radioBtnPer_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnPer.Checked)
            {
                DrawTimer = 2;
                // Same order as the midnight case: DrawTimer becomes 2 first, so the total-time
                // events recompute the span around midnight.
                SetAdaftPer();
                SetUIAdaptPercentage();
            }
        }
        private void radioBtnStpDim_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnStpDim.Checked)
            {
                // Step mode only switches panels here; the chart is drawn by the Click handler or
                // by comboBoxStepNo_SelectedIndexChanged.
                DrawTimer = 3;              
                SetUIStepNoDim();
            }
        }


        /// <summary>
        /// PWM mode reuses groupBoxPWMDim with the logic combo shown and the step count hidden;
        /// SetUIStepNoDim shows the opposite pair.
        /// </summary>
        private void SetUIPWMDim()
        {
            this.groupBoxPWMDim.Visible = true;

            this.comboBoxPWM.Visible = true;
            this.label6.Visible = true;

            this.groupBox8.Visible = false;
            this.groupBoxMidNight.Visible = false;
            this.comboBoxStepNo.Visible = false;
            this.label1.Visible = false;
        }
        /// <summary>
        /// Traditional mode shows only the initial-dim box group.
        /// </summary>
        private void SetUITradtional()
        {                        
            this.groupBox8.Visible = true;            
            this.groupBoxMidNight.Visible = false;
            this.groupBoxPWMDim.Visible = false;
        }
        private void SetUIMidNight()
        {           
            // Midnight mode uses the taller box, which includes the midpoint combo; percentage
            // mode uses height 90 and hides that row.
            this.groupBoxMidNight.Size = new Size(189, 108);            
            this.groupBoxMidNight.Visible = true;
            this.comboBoxMidNight.Visible = true;
            this.label26.Visible = true;
               
            this.groupBoxPWMDim.Visible = false;         
            this.groupBox8.Visible = false;        
        }
        private void SetUIAdaptPercentage()
        {                      
            this.groupBoxMidNight.Size = new Size(189, 90);
            this.groupBoxMidNight.Visible = true;                      
                
            this.groupBox8.Visible = false;
            this.label26.Visible = false;
            this.comboBoxMidNight.Visible = false;
                
            this.groupBoxPWMDim.Visible = false;
        } 
        private void SetUIStepNoDim()
        {            
            this.groupBoxPWMDim.Visible = true;
            this.label1.Visible = true;
            this.comboBoxPWM.Visible = false;
            this.label6.Visible = false;
            this.comboBoxStepNo.Visible = true;

            this.groupBox8.Visible = false;        
            this.groupBoxMidNight.Visible = false;
        }
        #endregion
        #region Sets & DefaultData & Timename2value
        /// <summary>
        /// 恢复 传统模拟调光方式的参数
        /// </summary>
        private void SetTraditionalCombox()
        {          
            // Traditional defaults: initial dim 50 % and hold 0.
            this.comboBoxInDim.Text = "50";
            this.comboBoxHold.Text = "0";
        }

        /// <summary>
        /// 读取月光模拟调光的参数
        /// </summary>
        private void SetComboxMidNight()
        {           
            // Rebuilds the hours list as 07H to 17H and resets the texts to 14H, 00M and midpoint
            // 00:00. With DrawTimer 1 and these texts present in their lists, the combo events
            // raised here end with MidTime 24 and a span of 17 to 31.
            this.comboBoxTotalTime.Items.Clear();
            for (int i = 7; i < 18; i++)
            {
                comboBoxTotalTime.Items.Add(i.ToString().PadLeft(2,'0') + "H");
            }
            this.comboBoxTotalTime.Text = "14H";
            this.comboBoxTotalTimeSecond.Text ="00M";
            this.comboBoxMidNight.Text ="00:00";
            // The read-only actual-time boxes show 14 h 00 min until a driver read fills them
            // through SetAcutalTime.
            this.textBoxActualHours.Text = "14";
            this.textBoxActualMin.Text = "00";

        }
        /// <summary>
        /// 读取按百分比模式的串口参数
        /// </summary>
        private void SetAdaftPer()
        {
            // Same reset as SetComboxMidNight, but the midpoint is left alone; GetStartAndEndTime
            // fixes MidTime at 24 in this mode.
            this.comboBoxTotalTime.Items.Clear();
            for (int i = 7; i < 18; i++)
            {
                comboBoxTotalTime.Items.Add(i.ToString().PadLeft(2,'0') + "H");
            }
            this.comboBoxTotalTime.Text = "14H";
            this.comboBoxTotalTimeSecond.Text = "00M";
            this.textBoxActualHours.Text = "14";
            this.textBoxActualMin.Text = "00";

        }

        /// <summary>
        /// 调节界面时按下恢复默认值的时候
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Restores the defaults of the current mode and redraws; PWM mode (4) has no case, so
            // the button does nothing there.
            switch (DrawTimer)
            {
                case 0:
                    this.InitChartSettingsTimer();
                    ClassTradionalTime.SettingTradionalDefaultValue();
                    this.SetTraditionalCombox();
                    // Allows TDDMain_Activated to copy level 1 into the initial-dim box again.
                    IsChangeInitDim = true;
                    ClassTradionalTime.ChartStepDim(this.chart2, 6);                                       
                    break;
                case 1:
                    this.InitChartSettingsMidNightTimer();
                    ClassCommonUnit.SettingMidDefaultValue();
                    this.SetComboxMidNight();
                    ClassCommonUnit.DarwMidNightTime(this.chart2, this.StartTime, this.EndTime);
                    
                    break;
                case 2:
                    this.InitChartSettingsPercentTimer();                    
                    ClassLib.ClassPercentageTime.SettingPercentagefaultValue();
                    this.SetAdaftPer();
                    ClassLib.ClassPercentageTime.DarwChartPercentageTimer(this.chart2);
                    break;
                case 3:
                    this.InitChartSettingsTimer();                   
                    ClassLib.ClassTradionalTime.SettingStepTimeValue();
                    comboBoxStepNo.Text = "6";
                    ClassTradionalTime.ChartStepDim(this.chart2, 6);                    
                    break;  
            }
        }
        /// <summary>
        /// 当按下调光方式时
        /// </summary>
        private void radioBtnTimer_Click(object sender, EventArgs e)
        {
            // Apart from the direct call in TDDMain_Load, only a user click reaches these Click
            // handlers. Curve values loaded from a file or a driver check radios through code, so
            // these Setting...Value calls do not replace them.
            if (this.radioBtnTimer.Checked == true)
            {
                DrawTimer = 0;
                this.InitChartSettingsTimer();                
                ClassTradionalTime.SettingTradionalTimeValue();
                this.SetTraditionalCombox();
                ClassTradionalTime.ChartStepDim(this.chart2, 6);
            }
        }

        private void radioBtnMid_Click(object sender, EventArgs e)
        {
            // SetComboxMidNight runs first, so the midpoint line is drawn at the reset time.
            if (this.radioBtnMid.Checked == true)
            {
                DrawTimer = 1;
                this.SetComboxMidNight();
                this.InitChartSettingsMidNightTimer();
                ClassCommonUnit.SettingMidValue();
                ClassCommonUnit.DarwMidNightTime(this.chart2, this.StartTime, this.EndTime);
                ClassCommonUnit.DarwMidTime(this.chart2, this.comboBoxMidNight.Text);
            }
        }

        private void radioBtnPer_Click(object sender, EventArgs e)
        {
            // Percentage defaults are applied before SetAdaftPer resets the total-time combos and
            // the chart is drawn.
            if (this.radioBtnPer.Checked == true)
            {
                DrawTimer = 2;
                this.InitChartSettingsPercentTimer();                
                ClassLib.ClassPercentageTime.SettingPercentageValue();
                this.SetAdaftPer();
                ClassLib.ClassPercentageTime.DarwChartPercentageTimer(this.chart2);
            }
        }
        private void radioBtnStpDim_Click(object sender, EventArgs e)
        {
            // The step count returns to 6, matching the six-step chart drawn below.
            if (this.radioBtnStpDim.Checked == true)
            {
                comboBoxStepNo.Text = "6";
                DrawTimer = 3;
                this.InitChartSettingsTimer();
                ClassTradionalTime.SettingStepTimeValue();
                ClassTradionalTime.ChartStepDim(this.chart2, 6);

            }
        }
        #endregion
        #region  DriverFunction Definition
        #region Read && ClearOffset (MF)
        /// <summary>
        /// 读取灯具的信息到界面上
        /// </summary>
        private void btnReadDriver_Click(object sender, EventArgs e)
        {
            // Reading needs a port; comboBoxPort is empty when no VCP port was found.
            if (comboBoxPort.Text == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port found. Please close the software and reopen again with programmer connected to the computer."), "Tip", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }         
            IsChangeInitDim = false;
            // Configures the selected port with spaces removed from its name, then closes it
            // before the task starts.
            modPort.Setcom(comboBoxPort.Text.Replace(" ", ""), 1, 8, 1);
            modPort.Close_port();
            // The form stays disabled until readState closes and readState_Closing re-enables it.
            this.Enabled = false;
            readState = new CommunicationTip();
            readState.Task += readState_Task;
            readState.Closing += readState_Closing;
            // Come shows the progress window and DoTask starts readState_Task, which uses Invoke
            // for every UI access.
            readState.Come();
            readState.DoTask();
        }
        /// <summary>
        /// 供转圈圈Form委托
        /// </summary>
        byte RtnData = 0;
        /// <summary>
        /// Shared by the read, write and clear-offset paths. RtnData holds the reply byte of the
        /// last command and ErrStr the error text, empty meaning success. StepDimmer and DimPercent
        /// hold the 0xF0 block and the 0x36 percentages from the last read. SetDimData needs both,
        /// so ReadDriverData fills them before calling it.
        /// </summary>
        string ErrStr = string.Empty;
        string StepDimmer = "6";
        string DimPercent = "";
        /// <summary>
        /// Resets the shared state first, so a stale error or block from an earlier read cannot
        /// leak into this one.
        /// </summary>
        private void readState_Task()
        {
            RtnData = 0;
            ErrStr = "";
            StepDimmer = "6";
            DimPercent = "";
            try
            {
                ReadDriverData();
            }
            catch
            {
                ErrStr = TransCtr.Translate("Response error");
            }
            // The closing frame differs for success and failure; either one is sent before the
            // result is shown.
            if (ErrStr == "")
            {
                modPort.EndLineFarme();
            }
            else
            {
                modPort.ErrEndLineFarme();
            }
            // After a one-second pause the bar is set to 100, and the result dialog shows ErrStr,
            // which is empty on success.
            Thread.Sleep(1000);
            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(100, true);
            }));
            this.Invoke(new ThreadStart(() =>
                {
                    readState.Close();
                    FormResult myForm = new FormResult(ErrStr, 1);
                    myForm.ShowDialog();
                }));
           
        }
        /// <summary>
        /// 依次读取灯具各段数据，出错时设置ErrStr并返回
        /// </summary>
        private void ReadDriverData()
        {
            // Driver reads use command 35; offline reads of the programmer use F5 with the same
            // addresses.
            string lParmeter = "35";
            
            string SingleString = string.Empty;
            string ProductString = string.Empty;
            // Offline, the programmer must answer 0x55 to "21" and return four bytes to F1 whose
            // first byte is 01. Bytes 3 and 4 of that reply are used later as the mode flag and
            // the actual time.
            if (IsOffLine)
            {
                lParmeter = "F5";
                RtnData = modPort.WritetoDriver("21", 0, "01", ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(5, false);
                }));
                ProductString = modPort.ReadfromDriver("F1", 0, "04", ref ErrStr);
                if (ProductString.Length != 8 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                if (ProductString.Substring(0, 2) != "01")
                {
                    ErrStr = TransCtr.Translate("Products matching failure!");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(5, false);
                }));
               
            }
            else
            {
                // Online, two "21" commands are sent and only the second reply is checked. Then
                // "35" at 0x10 must answer 0x79; any other reply fails the product check.
                RtnData = modPort.WritetoDriver("21", 0, "02", ref ErrStr);
                RtnData = modPort.WritetoDriver("21", 0, "01", ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(2, false);
                }));

                RtnData = modPort.WritetoDriver("35", 0x10, "01", ref ErrStr);
                if (ErrStr == "")
                {
                    if (RtnData != 0x79)
                    {
                        ErrStr = TransCtr.Translate("Response error(Product)");
                        return;
                    }
                }
                else
                {
                    ErrStr = TransCtr.Translate("Response error");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(10, false);
                }));
            } 

            // Reply lengths are counted in hex characters, two per byte, so three bytes from 0x1D
            // give six. The series and model are shown straight away.
            SingleString = modPort.ReadfromDriver(lParmeter, 0x1D, "03", ref ErrStr);
            if (SingleString.Length != 6 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Series)");
                return;
            }
            SetValue(SingleString, 0);

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            // The 21-byte curve block arrives in three reads that are appended to one string, so
            // the checks test running totals of 16, 32 and 42 characters.
            SingleString = modPort.ReadfromDriver(lParmeter, 0x20, "08", ref ErrStr);
            if (SingleString.Length != 16 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            SingleString += modPort.ReadfromDriver(lParmeter, 0x28, "08", ref ErrStr);
            if (SingleString.Length != 32 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            SingleString += modPort.ReadfromDriver(lParmeter, 0x30, "05", ref ErrStr);
            if (SingleString.Length != 42 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            // StepDimmer and DimPercent must both be read before SetValue with flag 1. SetDimData
            // takes the step count and PWM byte from the first and compares each level with the
            // second.
            StepDimmer = modPort.ReadfromDriver(lParmeter, 0xF0, "08", ref ErrStr);
            if (StepDimmer.Length != 16 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            DimPercent = modPort.ReadfromDriver(lParmeter, 0x36, "06", ref ErrStr);
            if (DimPercent.Length != 12 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            // ReadDimData inside SetDimData can set ErrStr when a level does not match, so ErrStr
            // is checked before reading on.
            SetValue(SingleString, 1);
            if (ErrStr != "")
            {
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            SingleString = modPort.ReadfromDriver(lParmeter, 0xFA, "06", ref ErrStr);//读取XY轴及PWM值
            if (SingleString.Length != 12 || ErrStr != "")  
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            // XYAxisChk compares the stored limits with the selected series and sets ErrStr on a
            // mismatch, which ends the read.
            XYAxisChk(SingleString);               
            if (ErrStr != "")
            {
                return;
            }
           
            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(8, false);
            }));
            if (!IsOffLine)
            {
                // Online only: 0x3D holds three addresses. The byte at the first one is the actual
                // on-time; the bytes at the other two are read only to check the response.
                SingleString = modPort.ReadfromDriver("35", 0x3D, "03", ref ErrStr);
                if (SingleString.Length != 6 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(8, false);
                }));

                // The three address bytes are parsed as hex and used directly as read addresses.
                int Addr0 = Convert.ToInt16(SingleString.Substring(0, 2), 16);
                int Addr1 = Convert.ToInt16(SingleString.Substring(2, 2), 16);
                int Addr2 = Convert.ToInt16(SingleString.Substring(4, 2), 16);

                string SingleString2 = modPort.ReadfromDriver("35", Addr0, "01", ref ErrStr);
                if (SingleString2.Length != 2 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(8, false);
                }));
                
                // Shows the on-time immediately through flag 2.
                SetValue(SingleString2, 2);
                SingleString2 = modPort.ReadfromDriver("35", Addr1, "01", ref ErrStr);
                if (SingleString2.Length != 2 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(8, false);
                }));
                string SingleString4 = modPort.ReadfromDriver("35", Addr2, "01", ref ErrStr);
                if (SingleString4.Length != 2 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(8, false);
                }));
            }
            else
            {
                // Offline, characters 4–7 of the F1 reply carry the mode flag and the time byte.
                // The bar jumps by 32, the sum of the four steps of 8 in the online branch.
                SetValue(ProductString.Substring(4, 4), 2);
                this.Invoke(new ThreadStart(() =>
                {
                    readState.SetUpdateProBar(32, false);
                }));
            }
            // The initial dim and hold at 0xEE–0xEF are read in every mode and shown as decimal
            // values.
            SingleString = modPort.ReadfromDriver(lParmeter, 0xEE, "02", ref ErrStr);
            if (SingleString.Length != 4 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            SetValue(SingleString, 4);
        }
        /// <summary>
        /// Lets SetValue call itself again through Invoke.
        /// </summary>
        private delegate void SetValueCallback(string itemValue, int Flag);
        /// <summary>
        ///根据指令返回的值设置ui的值
        /// </summary>
        private void SetValue(string itemValue, int Flag)
        {
            // Called from the read task, so it re-enters itself through Invoke and runs the switch
            // on the UI thread.
            if (this.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetValue);
                this.Invoke(d, new object[] { itemValue, Flag });
            }
            else
            {
                switch (Flag)
                {
                    case 0:
                        this.ReadSeriesModel(itemValue);
                        break;
                    case 1:
                        this.SetDimData(itemValue);
                        break;
                    case 2:
                        // Online, the value is the single time byte. Offline it is two bytes: the
                        // first is "01" for manual mode and anything else for auto, followed by
                        // the time byte.
                        if (IsOffLine == false)
                        {
                            SetAcutalTime(itemValue);
                        }
                        else
                        {
                            string flag = itemValue.Substring(0, 2);
                            if (flag == "01")
                            {
                                textBoxProMode.Text = TransCtr.Translate("Manual Mode");
                            }
                            else
                            {
                                textBoxProMode.Text = TransCtr.Translate("Auto Mode");
                            }
                            SetAcutalTime(itemValue.Substring(2, 2));
                        }
                        break;
                    case 3:
                        break;
                    case 4:
                        // Both bytes are hex and shown as decimal, so "3200" gives 50 and 0;
                        // comboBoxInDim_TextChanged caps the first at 100.
                        comboBoxInDim.Text = Convert.ToString(Convert.ToInt16(itemValue.Substring(0, 2), 16));
                        comboBoxHold.Text = Convert.ToString(Convert.ToInt16(itemValue.Substring(2, 2), 16));
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Converts a hex byte in 5-minute units to hours and minutes: "AE" is 174, and 174 / 12 =
        /// 14.5, shown as "14" and "30".
        /// </summary>
        private void SetAcutalTime(string ActualTime)
        {
            int lActualInt = Convert.ToInt16(ActualTime, 16);
            double lActualDouble = lActualInt / 12f;
            int h = (int)lActualDouble;
            int d = (int)(lActualDouble * 60 % 60);
            textBoxActualHours.Text = h.ToString().PadLeft(2, '0');
            textBoxActualMin.Text = d.ToString().PadLeft(2, '0');
        }
        /// <summary>
        /// Compares only the first, second and fourth bytes: VMAX, VMIN and PwmMin. A byte of 0xFF
        /// passes. Expected values follow XYAxisSave, so with defaults 9.1 × 25.5 = 232.05 rounds
        /// to 232. Each failing check overwrites ErrStr, so when several fail, the VMIN message is
        /// the one reported.
        /// </summary>
        private void XYAxisChk(string XYAxisData)
        {
            ErrStr = "";
            int Vmax = Convert.ToInt16(XYAxisData.Substring(0, 2), 16);
            int Vmin = Convert.ToInt16(XYAxisData.Substring(2, 2), 16);
            int TransLevelL = Convert.ToInt16(XYAxisData.Substring(4, 2), 16);
            int PwmMin = Convert.ToInt16(XYAxisData.Substring(6, 2), 16);
            int TransLevelH = Convert.ToInt16(XYAxisData.Substring(8, 2), 16);
            int Tempo2 = Convert.ToInt16(XYAxisData.Substring(10, 2), 16);
            if ((PwmMin != cPWMMIN) && (PwmMin != 0xFF))
            {
                ErrStr = TransCtr.Translate("Differ:") + PwmMin + "," + cPWMMIN;
            }
            if ((Vmax != Math.Round(cVMAX * 25.5)) && (Vmax != 0xFF))
            {
                ErrStr = TransCtr.Translate("Differ:") + Vmax + "," + Math.Round(cVMAX * 25.5).ToString();
            }
            if ((Vmin != Math.Round(cVMIN * 25.5)) && (Vmin != 0xFF))
            {
                ErrStr = TransCtr.Translate("Differ:") + Vmin + "," + Math.Round(cVMIN * 25.5).ToString();
            }
         
        }
        /// <summary>
        /// 读取Series和Models中的型号指令返回的值转化为ui上的两种型号
        /// </summary>
        /// <param name="SeriesModel">FM值</param>
        private void ReadSeriesModel(string SeriesModel)
        {      
            // Decodes the three 0x1D bytes written by WriteUIData: two series characters, one high
            // character and three model characters. For example, "120150" gives series "12", high
            // "0" and model "150".
            try
            {
                bool is30Flag = true;
                if (!comSeries.Items.Contains("EUC-040S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-060S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-030S_D(T/V)M Series"))
                {
                    if (SeriesModel.ToUpper() == "360000" || SeriesModel.ToUpper() == "370000" || SeriesModel.ToUpper() == "380000")
                    {
                        is30Flag = false;//由于2014年5月，增加30系列，不想更换版本时，指令对应值是以前的值
                    }

                }
                // All-F or all-zero bytes select the Default entries.
                if (SeriesModel.ToUpper() == "FFFFFF" || SeriesModel.ToUpper() == "000000" || !is30Flag)//返回的数据如果是FFFFFF、或000000，
                {
                    comSeries.Text = "Default";
                    comModel.Text = "Default";
                }
                else
                {
                    string serie = SeriesModel.Substring(0, 2);
                    string model = SeriesModel.Substring(3, 3);
                    string modelH = SeriesModel.Substring(2, 1);
                    // A high character of 8 or more marks the other layout. Its value minus 8
                    // becomes a hex digit placed before the series characters, and the first
                    // series name containing that text is selected. For "12A345", A is 10, minus 8
                    // gives 2, so names containing "212" are searched, with model "345". Series
                    // "7FF" or model "FFF" means Reserve.
                    if (Convert.ToInt16(modelH, 16) >= 8)
                    {
                        modelH = (Convert.ToInt16(modelH, 16) - 8).ToString("X");
                        serie = modelH + serie;
                        if (serie.ToUpper() == "7FF" || model == "FFF")
                        {
                            serie = "Reserve";
                            model = "Reserve";
                        }
                        for (int i = 0; i < comSeries.Items.Count; i++)
                        {
                            if (comSeries.Items[i].ToString().Contains( serie))
                            {
                                comSeries.Text = comSeries.Items[i].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the first two characters are the decimal list index written by
                        // WriteUIData. Setting comSeries.Text reloads comModel before the model
                        // search below. Without the three EUC series in the list, WriteUIData wrote
                        // indexes from 36 on three higher, so they come back down here.
                        int j = Convert.ToInt16(serie);
                        if (!comSeries.Items.Contains("EUC-040S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-060S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-030S_D(T/V)M Series"))
                        {
                            if (j >= 36) j = j - 3;
                        }
                        comSeries.Text = comSeries.Items[j].ToString();
                    }

                    if (model == "Reserve" || model.ToUpper() == "FFF")
                    {
                        comModel.Text = "Reserve";
                    }
                    else
                    {
                        // Models match when characters 8–10 of the list entry equal the three
                        // model characters. An entry shorter than 11 characters throws, and the
                        // catch then selects the first series and model.
                        for (int i = 0; i < comModel.Items.Count; i++)
                        {
                            if (comModel.Items[i].ToString().Substring(8, 3) == model)
                            {
                                comModel.Text = comModel.Items[i].ToString();
                                break;
                            }
                        }
                    }
                }             

            }
            catch 
            {
                // Any failure, such as an index past the end of a list, falls back to the first
                // series and model.
                comSeries.Text = comSeries.Items[0].ToString();
                comModel.Text = comModel.Items[0].ToString();
            }
        }
       /// <summary>
       /// Decodes the 21-byte block from 0x20–0x34. The first character of the mode byte selects
       /// the mode, using the codes AOData writes: A traditional, 5 midnight, D percentage, 9 step,
       /// anything else PWM. Each branch checks its radio first, whose CheckedChanged switches the
       /// panels and, for midnight and percentage, resets the time combos; the decoded values are
       /// set afterwards.
       /// </summary>
       private void SetDimData(string itemValue)
        {

            string TimeModeFlag = itemValue.Substring(0, 2).ToUpper();
            if (TimeModeFlag.Substring(0, 1) == "A")//传统调光
            {
                this.radioBtnTimer.Checked = true;
                DrawTimer = 0;
                
                SetTradtionalTime(ref itemValue);
                this.InitChartSettingsTimer();
                ClassLib.ClassTradionalTime.ChartStepDim(this.chart2, 6);
            }             
            else  if (TimeModeFlag.Substring(0, 1) == "5")//月光调光
            {
                // Rebuilding the list here also covers a radio that was already checked, because
                // checking it again raises no event.
                comboBoxTotalTime.Items.Clear();
                for (int i = 7; i < 18; i++)
                {
                    comboBoxTotalTime.Items.Add(i.ToString().PadLeft(2,'0') + "H");
                }
                
                this.radioBtnMid.Checked = true;                
                DrawTimer = 1;
                SetMidNightTime(ref itemValue);
                this.InitChartSettingsMidNightTimer();
                
                ClassCommonUnit.DarwMidNightTime(this.chart2, this.StartTime, this.EndTime);
                ClassLib.ClassCommonUnit.DarwMidTime(this.chart2, this.comboBoxMidNight.Text);
            }       
            else if (TimeModeFlag.Substring(0, 1) == "D")//按百分比计算
            {
                comboBoxTotalTime.Items.Clear();
                for (int i = 7; i < 21; i++)
                {
                    comboBoxTotalTime.Items.Add(i.ToString().PadLeft(2,'0') + "H");
                }              
                this.radioBtnPer.Checked = true;  
                DrawTimer = 2;
                SetPercentage(ref itemValue);
                this.InitChartSettingsPercentTimer();
                ClassLib.ClassPercentageTime.DarwChartPercentageTimer(this.chart2);

            }
            else if (TimeModeFlag.Substring(0, 1) == "9")//步进调光
            {
                this.radioBtnStpDim.Checked = true;
                DrawTimer = 3;
                // The step count comes from the first byte of the 0xF0 block.
                int lDimStepNO = Convert.ToInt16(StepDimmer.Substring (0,2));
                this.comboBoxStepNo.Text = lDimStepNO.ToString();
                SetTradtionalTime(ref itemValue);
                this.InitChartSettingsTimer();
               ClassTradionalTime.ChartStepDim(this.chart2, lDimStepNO);

            }
            else
            {
                this.radioBtnPWMDim.Checked = true;
                // The PWM logic byte is the last one of the 0xF0 block: "01" means "-", anything
                // else "+".
                if (StepDimmer.Substring(14,2) == "01")
                {
                    this.comboBoxPWM.Text = "-";
                }
                else
                {
                    this.comboBoxPWM.Text = "+";
                }
              
            }

        }
        private int ReadDimData(int ldim, int ldimPercent)
        {
            int Data = 0;
            // Turns the analog byte back into a percentage using an offset of 1 and cVMAX. The
            // result only checks the percentage byte read from 0x36, and a difference of one is
            // accepted. With the defaults, 116 gives 49 against a stored 50, which passes. A
            // mismatch stays in ErrStr through the levels decoded after it.
            Data = (int)(Math.Round((Math.Round(ldim / 25.5, 2) - 1) * (100 - cPWMMIN) / (cVMAX - 1) + cPWMMIN, 0));
            // Values above 100 are capped before the comparison.
            if (Data > 100) Data = 100;
            if ((Math.Abs (ldimPercent-Data)>1))//由于驱动的舍位处理，导致比较结果的时候不相等
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return ldimPercent;
            }
            else
            {
                Data = ldimPercent;
            }
            return Data;
        }
        /// <summary>
        /// Traditional and step layout after the mode byte: levels 1–5 each have a dim byte, a hold
        /// byte in quarter hours and a fade byte in minutes, and level 6 has only its dim byte. A
        /// hold of 0x0A is 10 quarters, shown as 2 h and 30 min. Each level's dim is checked
        /// against the byte with the same number in DimPercent.
        /// </summary>
        private void SetTradtionalTime(ref string itemValue)
        {
            ClassLib.GlobalClass.lightLevel1.Dim1 = ReadDimData(Convert.ToInt16(itemValue.Substring(2, 2), 16), Convert.ToInt16(DimPercent.Substring(0, 2), 16));
            ClassLib.GlobalClass.lightLevel1.HoldtimeH1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(4, 2), 16) / 4);
            ClassLib.GlobalClass.lightLevel1.HoldtimeM1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(4, 2), 16) % 4 * 15);
            ClassLib.GlobalClass.lightLevel1.FadtimeM1 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16));

            ClassLib.GlobalClass.lightLevel2.Dim2 = ReadDimData(Convert.ToInt16(itemValue.Substring(8, 2), 16), Convert.ToInt16(DimPercent.Substring(2, 2), 16));
            ClassLib.GlobalClass.lightLevel2.HoldtimeH2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(10, 2), 16) / 4);
            ClassLib.GlobalClass.lightLevel2.HoldtimeM2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(10, 2), 16) % 4 * 15);
            ClassLib.GlobalClass.lightLevel2.FadtimeM2 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16));

            ClassLib.GlobalClass.lightLevel3.Dim3 = ReadDimData(Convert.ToInt16(itemValue.Substring(14, 2), 16), Convert.ToInt16(DimPercent.Substring(4, 2), 16));
            // Dropping 16 characters twice keeps the offsets short. itemValue is passed by ref, so
            // the caller's string is shortened too.
            itemValue = itemValue.Substring(16);
            ClassLib.GlobalClass.lightLevel3.HoldtimeH3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(0, 2), 16) / 4);
            ClassLib.GlobalClass.lightLevel3.HoldtimeM3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(0, 2), 16) % 4 * 15);
            ClassLib.GlobalClass.lightLevel3.FadtimeM3 = Convert.ToString(Convert.ToInt16(itemValue.Substring(2, 2), 16));

            ClassLib.GlobalClass.lightLevel4.Dim4 = ReadDimData(Convert.ToInt16(itemValue.Substring(4, 2), 16), Convert.ToInt16(DimPercent.Substring(6, 2), 16));
            ClassLib.GlobalClass.lightLevel4.HoldtimeH4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16) / 4);
            ClassLib.GlobalClass.lightLevel4.HoldtimeM4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(6, 2), 16) % 4 * 15);
            ClassLib.GlobalClass.lightLevel4.FadtimeM4 = Convert.ToString(Convert.ToInt16(itemValue.Substring(8, 2), 16));

            ClassLib.GlobalClass.lightLevel5.Dim5 = ReadDimData(Convert.ToInt16(itemValue.Substring(10, 2), 16), Convert.ToInt16(DimPercent.Substring(8, 2), 16));
            ClassLib.GlobalClass.lightLevel5.HoldtimeH5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16) / 4);
            ClassLib.GlobalClass.lightLevel5.HoldtimeM5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(12, 2), 16) % 4 * 15);
            ClassLib.GlobalClass.lightLevel5.FadtimeM5 = Convert.ToString(Convert.ToInt16(itemValue.Substring(14, 2), 16));
            itemValue = itemValue.Substring(16);
            ClassLib.GlobalClass.lightLevel6.Dim6 = ReadDimData(Convert.ToInt16(itemValue.Substring(0, 2), 16), Convert.ToInt16(DimPercent.Substring(10, 2), 16));
        }
        /// <summary>
        /// The midnight layout matches the traditional one, except that hold is a signed
        /// quarter-hour offset from MidTime. Characters 38–41 are the start and end bytes written
        /// by OpenLightData.
        /// </summary>
        private void SetMidNightTime(ref string itemValue)
        {
            // GetMidTime runs first. Setting comboBoxMidNight.Text there updates MidTime through
            // its SelectedIndexChanged handler when the text matches a list item, and
            // SetMidNightHoldTime adds its offsets to MidTime.
            GetMidTime(itemValue.Substring(38, 2), itemValue.Substring(40, 2));
            ClassLib.GlobalClass.lightLevelMidNight1.Dim1 = ReadDimData(Convert.ToInt16(itemValue.Substring(2, 2), 16), Convert.ToInt16(DimPercent.Substring(0, 2), 16));
            string ltime1 = itemValue.Substring(4, 2);
            string ltime2 = itemValue.Substring(6, 2);
            SetMidNightHoldTime(ltime1, ltime2,ref ClassLib.GlobalClass.lightLevelMidNight1.StopHoldtimeH1,ref ClassLib.GlobalClass.lightLevelMidNight1.StopHoldtimeM1,ref ClassLib.GlobalClass.lightLevelMidNight1.StopFadtimeH1,ref ClassLib.GlobalClass.lightLevelMidNight1.StopFadtimeM1);
           
            ClassLib.GlobalClass.lightLevelMidNight2.Dim2 = ReadDimData(Convert.ToInt16(itemValue.Substring(8, 2), 16), Convert.ToInt16(DimPercent.Substring(2, 2), 16));
            ltime1 = itemValue.Substring(10, 2);
            ltime2 = itemValue.Substring(12, 2);
            SetMidNightHoldTime(ltime1, ltime2, ref ClassLib.GlobalClass.lightLevelMidNight2.StopHoldtimeH2, ref ClassLib.GlobalClass.lightLevelMidNight2.StopHoldtimeM2, ref ClassLib.GlobalClass.lightLevelMidNight2.StopFadtimeH2, ref ClassLib.GlobalClass.lightLevelMidNight2.StopFadtimeM2);
          
            ClassLib.GlobalClass.lightLevelMidNight3.Dim3 = ReadDimData(Convert.ToInt16(itemValue.Substring(14, 2), 16), Convert.ToInt16(DimPercent.Substring(4, 2), 16));
            itemValue = itemValue.Substring(16);
            ltime1 = itemValue.Substring(0, 2);
            ltime2 = itemValue.Substring(2, 2);            
            SetMidNightHoldTime(ltime1, ltime2, ref ClassLib.GlobalClass.lightLevelMidNight3.StopHoldtimeH3, ref ClassLib.GlobalClass.lightLevelMidNight3.StopHoldtimeM3, ref ClassLib.GlobalClass.lightLevelMidNight3.StopFadtimeH3, ref ClassLib.GlobalClass.lightLevelMidNight3.StopFadtimeM3);
            
            ClassLib.GlobalClass.lightLevelMidNight4.Dim4 = ReadDimData(Convert.ToInt16(itemValue.Substring(4, 2), 16), Convert.ToInt16(DimPercent.Substring(6, 2), 16));
            ltime1 = itemValue.Substring(6, 2);
            ltime2 = itemValue.Substring(8, 2);
            SetMidNightHoldTime(ltime1, ltime2, ref ClassLib.GlobalClass.lightLevelMidNight4.StopHoldtimeH4, ref ClassLib.GlobalClass.lightLevelMidNight4.StopHoldtimeM4, ref ClassLib.GlobalClass.lightLevelMidNight4.StopFadtimeH4, ref ClassLib.GlobalClass.lightLevelMidNight4.StopFadtimeM4);
           
            ClassLib.GlobalClass.lightLevelMidNight5.Dim5 = ReadDimData(Convert.ToInt16(itemValue.Substring(10, 2), 16), Convert.ToInt16(DimPercent.Substring(8, 2), 16));
            ltime1 = itemValue.Substring(12, 2);
            ltime2 = itemValue.Substring(14, 2);            
            SetMidNightHoldTime(ltime1, ltime2, ref ClassLib.GlobalClass.lightLevelMidNight5.StopHoldtimeH5, ref ClassLib.GlobalClass.lightLevelMidNight5.StopHoldtimeM5, ref ClassLib.GlobalClass.lightLevelMidNight5.StopFadtimeH5, ref ClassLib.GlobalClass.lightLevelMidNight5.StopFadtimeM5);
            itemValue = itemValue.Substring(16);
            ClassLib.GlobalClass.lightLevelMidNight6.Dim6 = ReadDimData(Convert.ToInt16(itemValue.Substring(0, 2), 16), Convert.ToInt16(DimPercent.Substring(10, 2), 16));
        }
        /// <summary>
        /// 根据起始与结果时间得到总时间与调光中点
        /// </summary>
        private void GetMidTime(string ReadStartValue, string ReadEndValue)
        {          
            // Start and end are quarter-hour bytes, and times before 12:00 count as the next day.
            // For example, 0x48 is 72, giving 18.0, and 0x18 is 24, giving 6.0, which moves to
            // 30.0. That yields "12H", "00M" and a midpoint of 18 + 6 = 24, shown as "00:00".
            double lOpenTotalTime=0.0;
            int StartValue = Convert.ToInt16(ReadStartValue, 16);
            int EndValue= Convert.ToInt16(ReadEndValue, 16);

            double StartTime = StartValue / 4.0;
            double EndTime = EndValue / 4.0;
            if (StartTime < 12) StartTime += 24;
            if (EndTime < 12) EndTime += 24;

            lOpenTotalTime = EndTime - StartTime;
            int OpenM = (int)(lOpenTotalTime * 60 % 60);
            // Whole hours and the leftover minutes go to the two total-time combos.
            comboBoxTotalTime.Text = ((int)lOpenTotalTime).ToString().PadLeft(2, '0') + "H";
            comboBoxTotalTimeSecond.Text = OpenM.ToString().PadLeft(2, '0') + "M";
            double lMidTime = 0;
            lMidTime = StartTime+ lOpenTotalTime/2;
            if (lMidTime >= 24)
            {
                lMidTime -= 24;
            }
            comboBoxMidNight.Text = ((int)(lMidTime)).ToString().PadLeft(2, '0') + ":" + ((int)(lMidTime * 60 % 60)).ToString().PadLeft(2, '0');
        }
        private void SetMidNightHoldTime(string Holdtime, string FadTime,ref int HoldHours, ref int HoldMinutes, ref int FadHours, ref int FadMintes)
        {
                       
            // Hold is a signed offset in quarter hours from MidTime, and fade is an unsigned
            // minute count after the hold. With MidTime 24, a hold offset of −8 gives 22.0
            // (22:00), and a fade of 60 then gives 23:00. Hours past 23 wrap to the next day.
            int lHoldInt  = ClassCommonUnit.HexStringToNegative(Holdtime);
            int lFadInt = Convert.ToInt32(FadTime, 16);
            double lHoldDouble = (double)lHoldInt / 4 + MidTime;
            HoldHours = (int)(lHoldDouble);
            HoldMinutes = (int)(lHoldDouble * 60 % 60);
            double lFadDouble = lFadInt / 60f + lHoldDouble;
            FadHours = (int)(lFadDouble);
            // The minutes of the fade end are rounded rather than truncated, so a float sum just
            // below a whole minute does not lose that minute.
            FadMintes = (int)Math.Round(lFadDouble * 60) % 60;
            if (HoldHours > 23)
            {
                HoldHours = HoldHours - 24;
            }
            if (FadHours > 23)
            {
                FadHours = FadHours - 24;
            }           
        }
       
        /// <summary>
        /// Percentage layout: each level has a dim byte followed by hold and fade bytes stored
        /// directly as percentages, and level 6 has only its dim byte. The on-time and midpoint
        /// come from characters 38–41, as in midnight mode.
        /// </summary>
        private void SetPercentage(ref string itemValue)
        {
            GetMidTime(itemValue.Substring(38, 2), itemValue.Substring(40, 2));
            ClassLib.GlobalClass.lightLevelPercentage1.Dim1 = ReadDimData(Convert.ToInt16(itemValue.Substring(2, 2), 16), Convert.ToInt16(DimPercent.Substring(0, 2), 16));
            ClassLib.GlobalClass.lightLevelPercentage1.StopHoldPercent1 = Convert.ToInt16(itemValue.Substring(4, 2), 16);
            ClassLib.GlobalClass.lightLevelPercentage1.StopFadPercent1 = Convert.ToInt16(itemValue.Substring(6, 2), 16);

            ClassLib.GlobalClass.lightLevelPercentage2.Dim2 = ReadDimData(Convert.ToInt16(itemValue.Substring(8, 2), 16), Convert.ToInt16(DimPercent.Substring(2, 2), 16));
            ClassLib.GlobalClass.lightLevelPercentage2.StopHoldPercent2 = Convert.ToInt16(itemValue.Substring(10, 2), 16);
            ClassLib.GlobalClass.lightLevelPercentage2.StopFadPercent2 = Convert.ToInt16(itemValue.Substring(12, 2), 16);

            ClassLib.GlobalClass.lightLevelPercentage3.Dim3 = ReadDimData(Convert.ToInt16(itemValue.Substring(14, 2), 16), Convert.ToInt16(DimPercent.Substring(4, 2), 16));
            itemValue = itemValue.Substring(16);
            ClassLib.GlobalClass.lightLevelPercentage3.StopHoldPercent3 = Convert.ToInt16(itemValue.Substring(0, 2), 16);
            ClassLib.GlobalClass.lightLevelPercentage3.StopFadPercent3 = Convert.ToInt16(itemValue.Substring(2, 2), 16);

            ClassLib.GlobalClass.lightLevelPercentage4.Dim4 = ReadDimData(Convert.ToInt16(itemValue.Substring(4, 2), 16), Convert.ToInt16(DimPercent.Substring(6, 2), 16));
            ClassLib.GlobalClass.lightLevelPercentage4.StopHoldPercent4 = Convert.ToInt16(itemValue.Substring(6, 2), 16);
            ClassLib.GlobalClass.lightLevelPercentage4.StopFadPercent4 = Convert.ToInt16(itemValue.Substring(8, 2), 16);

            ClassLib.GlobalClass.lightLevelPercentage5.Dim5 = ReadDimData(Convert.ToInt16(itemValue.Substring(10, 2), 16), Convert.ToInt16(DimPercent.Substring(8, 2), 16));
            ClassLib.GlobalClass.lightLevelPercentage5.StopHoldPercent5 = Convert.ToInt16(itemValue.Substring(12, 2), 16);
            ClassLib.GlobalClass.lightLevelPercentage5.StopFadPercent5 = Convert.ToInt16(itemValue.Substring(14, 2), 16);
            itemValue = itemValue.Substring(16);
            ClassLib.GlobalClass.lightLevelPercentage6.Dim6 = ReadDimData(Convert.ToInt16(itemValue.Substring(0, 2), 16), Convert.ToInt16(DimPercent.Substring(10, 2), 16));
        }
        #endregion
        #region Wirte (MF)
        /// <summary>
        /// 写配置文件参数到灯具中
        /// </summary>
        private void btnWriteDriver_Click(object sender, EventArgs e)
        {

            try
            {


                // The port and, in traditional mode, the initial-dim range are checked before
                // anything is sent.
                if (comboBoxPort.Text == "")
                {
                    MessageBox.Show(TransCtr.Translate("No serial port found. Please close the software and reopen again with programmer connected to the computer."), "Tip", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                     return;
                }
                if (DrawTimer == 0)
                {
                    string lReturnInfo = LimitInputData();
                    if (lReturnInfo != "")
                    {
                        MessageBox.Show(lReturnInfo, "Tip", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // The four data strings are built here on the UI thread, because they read combo
                // boxes; the task only sends them. A non-numeric combo text makes one of them
                // throw, which shows "Data is error!", and nothing is sent.
                IsChangeInitDim = false;
                modPort.Setcom(comboBoxPort.Text.Replace(" ", ""), 1, 8, 1);
                modPort.Close_port();
                WritetoDeriveData = WriteUIData();
                WriteSystime = WriteTotalTime();
                WriteDimmerAndPwmINput = DimmerAndPwmInput();
                WriteInit = TradtionalInit();
            }
            catch
            {
                MessageBox.Show(TransCtr.Translate("Data is error!"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Warning);  
                return;
            }
            // The form stays disabled until writeState closes; readState_Closing serves as its
            // Closing handler too.
            this.Enabled = false;
            writeState = new CommunicationTip();
            writeState.Task += WriteState_Task;
            writeState.Closing += readState_Closing;
            writeState.Come();
            writeState.DoTask();
        }
        /// <summary>
        /// 控制初始等级输入值的范围
        /// </summary>
        private string LimitInputData()
        {

            // Returns an empty string when the initial dim is at least cDIMMIN, otherwise the
            // range message; with cDIMMIN 10, "5" returns the text ending in " 10%~100%".
            // comboBoxInDim_TextChanged keeps the upper limit.
            if (comboBoxInDim.Text == "")
            {
                return TransCtr.ReturnString("Initial Dimming input range", "初始等级范围") +
                    " " + cDIMMIN.ToString() + "%~100%";
            }
            int valueInDim = Convert.ToInt16(comboBoxInDim.Text);
            if (valueInDim < cDIMMIN)
            {
                return TransCtr.ReturnString("Initial Dimming input range", "初始等级范围") + " " + cDIMMIN.ToString() + "%~100%";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same pattern as readState_Task: run the steps, send the closing frame that matches the
        /// result, pause one second, then show ErrStr in the result dialog.
        /// </summary>
        private void WriteState_Task()
        {
            RtnData = 0;
            ErrStr = string.Empty;
            
            try
            {
                WriteDriverData();
            }
            catch
            {
                ErrStr = TransCtr.Translate("Data is error!");
            }
            if (ErrStr == "")
            {
                // A successful offline write ends with EndOffLineFarme; a successful live write
                // resets the frame first and then ends normally.
                if (IsOffLine)
                {
                    modPort.EndOffLineFarme();
                }
                else
                {
                    modPort.ResetFrame();
                    modPort.EndLineFarme();
                }
                
            }
            else
            {
                modPort.ErrEndLineFarme();
            }
            Thread.Sleep(1000);
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(100, false);
            }));
            this.Invoke(new ThreadStart(() =>
            {
                writeState.Close();
                FormResult myForm = new FormResult(ErrStr,0);
                myForm.ShowDialog();
            }));
        }
        /// <summary>
        /// 依次写入灯具各段数据，出错时设置ErrStr并返回
        /// </summary>
        private void WriteDriverData()
        {
            // Driver writes use command 37 and offline writes to the programmer use F7, with the
            // same addresses.
            string lParmeter = "37";
            string SingleString = string.Empty;
            // Offline, the "21" product check is followed by three F3 commands that must each
            // answer 0x55. The third sends WriteSystime to 0x03 instead of using the address
            // lookup of the online path.
            if (IsOffLine)
            {
                lParmeter = "F7";
                RtnData = modPort.WritetoDriver("21", 0, "01", ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(3, false);
                }));
                RtnData = modPort.WritetoDriver("F3", 0, "01", ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(3, false);
                }));
                RtnData = modPort.WritetoDriver("F3", 0x01, "00", ref ErrStr);
                if (ErrStr != "" || RtnData != 0x55)
                {
                    ErrStr = TransCtr.Translate("Response error(OffLine)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(6, false);
                }));
                RtnData = modPort.WritetoDriver("F3", 0x03, WriteSystime, ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(4, false);
                }));
            }
            // Online, the same product handshake as in ReadDriverData is used.
            if (!IsOffLine)
            {
                RtnData = modPort.WritetoDriver("21", 0, "02", ref ErrStr);
                RtnData = modPort.WritetoDriver("21", 0, "01", ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Product)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(2, false);
                }));

                RtnData = modPort.WritetoDriver("35", 0x10, "01", ref ErrStr);
                if (ErrStr == "")
                {
                    if (RtnData != 0x79)
                    {
                        ErrStr = TransCtr.Translate("Response error(Product)");
                        return;
                    }
                }
                else
                {
                    ErrStr = TransCtr.Translate("Response error");
                    return;
                }
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            // WritetoDeriveData goes out in the layout of ReadDriverData: 8, 8 and 5 bytes at
            // 0x20, 0x28 and 0x30, then three bytes at 0x1D and six at 0x36. Each write must be
            // answered with 0x55.
            RtnData = modPort.WritetoDriver(lParmeter, 0x20, WritetoDeriveData.Substring(0, 16), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            RtnData = modPort.WritetoDriver(lParmeter, 0x28, WritetoDeriveData.Substring(16, 16), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            RtnData = modPort.WritetoDriver(lParmeter, 0x30, WritetoDeriveData.Substring(32, 10), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            RtnData = modPort.WritetoDriver(lParmeter, 0x1D, WritetoDeriveData.Substring(42, 6), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Series)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            RtnData = modPort.WritetoDriver(lParmeter, 0x36, WritetoDeriveData.Substring(48, 12), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Series)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            // 0x3D names three addresses, and each must lie in its own window before anything is
            // written to it. The second (0x70–0x9F) and the third (0xA0–0xCF) receive 00, and the
            // first (0x40–0x6F) receives the on-time byte. An address outside its window aborts
            // with a System Time error.
            if (!IsOffLine)//非离线编程时，重写系统时间
            {
                SingleString = modPort.ReadfromDriver("35", 0x3D, "03", ref ErrStr);
                if (SingleString.Length != 6 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(8, false);
                }));
                byte Addr0 = Convert.ToByte(SingleString.Substring(0, 2), 16);
                byte Addr1 = Convert.ToByte(SingleString.Substring(2, 2), 16);
                byte Addr2 = Convert.ToByte(SingleString.Substring(4, 2), 16);
                if ((Addr1 >= 0x70) && (Addr1 <= 0x9F))
                {
                    RtnData = modPort.WritetoDriver("37", Convert.ToInt16(Addr1), "00", ref ErrStr);
                    if (RtnData != 0x55 || ErrStr != "")
                    {
                        ErrStr = TransCtr.Translate("Response error(System Time)");
                        return;
                    }
                }
                else
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(8, false);
                }));
                if ((Addr2 >= 0xA0) && (Addr2 <= 0xCF))
                {
                    RtnData = modPort.WritetoDriver("37", Convert.ToInt16(Addr2), "00", ref ErrStr);
                    if (RtnData != 0x55 || ErrStr != "")
                    {
                        ErrStr = TransCtr.Translate("Response error(System Time)");
                        return;
                    }
                }
                else
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(8, false);
                }));
                if ((Addr0 >= 0x40) && (Addr0 <= 0x6F))
                {
                    RtnData = modPort.WritetoDriver("37", Convert.ToInt16(Addr0), WriteSystime, ref ErrStr);
                    if (RtnData != 0x55 || ErrStr != "")
                    {
                        ErrStr = TransCtr.Translate("Response error(System Time)");
                        return;
                    }
                }
                else
                {
                    ErrStr = TransCtr.Translate("Response error(System Time)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(8, false);
                }));
            }
            else
            {
                // Offline skips these four steps and advances the bar by their total of 32.
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(32, false);
                }));
            }
            // The limits are written, then the 0xF0 block; the initial values at 0xEE are written
            // only in traditional mode.
            RtnData = modPort.WritetoDriver(lParmeter, 0xFA, XYAxisSave(), ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            RtnData = modPort.WritetoDriver(lParmeter, 0xF0, WriteDimmerAndPwmINput, ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                ErrStr = TransCtr.Translate("Response error(Dimming)");
                return;
            }
            this.Invoke(new ThreadStart(() =>
            {
                writeState.SetUpdateProBar(8, false);
            }));
            if (DrawTimer == 0)
            {
                RtnData = modPort.WritetoDriver(lParmeter, 0xEE, WriteInit, ref ErrStr);
                if (RtnData != 0x55 || ErrStr != "")
                {
                    ErrStr = TransCtr.Translate("Response error(Dimming)");
                    return;
                }
                this.Invoke(new ThreadStart(() =>
                {
                    writeState.SetUpdateProBar(2, false);
                }));
            }               
        }
        /// <summary>
        /// Closing handler for all three progress windows; it re-enables the form that was disabled
        /// before each task.
        /// </summary>
        private void readState_Closing(object sender, CancelEventArgs e)
        {
            this.Enabled = true;
        }
        /// <summary>
        ///根据界面信息下发调光设置的部分数据,此字符串写入Series &Model各2个字节，系统参数5个字节，转圈调光42个字节，共51个字节
        /// </summary>
        private string WriteUIData()
        {
            // Builds the 60-character, 30-byte image: the mode byte (AOData), 18 level and time
            // bytes (TimeModeData), two on-time bytes (OpenLightData), three series and model
            // bytes, and six percentage bytes (TimeDimData). Returns an empty string when the
            // model name is shorter than 11 characters.
            String lWriteStr = "";
            string lsecond = "00";
            string model1 = "00";
            string model2 = "00";
            string lttime = "00";
            // The Default series writes zero series and model bytes.
            if (comSeries.Text.ToUpper() == "DEFAULT")//表示界面Series与Models都不能确认
            {
                lsecond = "00";
                lttime = "00";
                model2 = "00";
            }
            else
            {
                bool is30Flag = (comModel.Text.Substring(0, 4).ToUpper() == "RESE");
                string modelstr = comModel.Text;
                // RESERVE models are written as model FFF, which ReadSeriesModel shows as Reserve.
                if (modelstr.Substring(0, 7).ToUpper() == "RESERVE")
                {
                    modelstr = "00000000FFF";
                }
                if (modelstr.Length < 11)
                {
                    MessageBox.Show(TransCtr.Translate("DriverModels Error!"), TransCtr.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                // Characters 8–10 of the model name are split: the first becomes lttime, padded to
                // "0X", and the other two become model1. For "150" the bytes are "01" and "50";
                // "xxx" writes zeros.
                modelstr = modelstr.Substring(8, 3);
                if (modelstr == "xxx" || modelstr == "XXX")
                {
                    model1 = "00";
                    lttime = "00";
                }
                else
                {
                    model1 = modelstr.Substring(1, 2);
                    lttime = modelstr.Substring(0, 1).PadLeft(2, '0');
                }
                // The series byte is the list index as two decimal digits, so index 12 gives "12".
                // Without the three EUC series, indexes from 36 on are written three higher, so
                // index 37 gives "40". Indexes of 100 and above leave "00".
                if (comSeries.SelectedIndex < 100 )
                {
                    int ind = comSeries.SelectedIndex;
                    if (!comSeries.Items.Contains("EUC-040S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-060S_D(T/V)M Series") && !comSeries.Items.Contains("EUC-030S_D(T/V)M Series"))
                    {
                        
                        if (ind >= 36) ind = ind + 3;
                    }
                    lsecond = ind.ToString().PadLeft(2, '0');
                }
            }
            // The concatenation order fixes the character offsets that WriteDriverData and
            // btnSaveCFG_Click cut: 0–41 curve block, 42–47 series and model, 48–59 percentages.
            lWriteStr = AOData() + TimeModeData() + OpenLightData() + lsecond + lttime + model1 + TimeDimData();
            return lWriteStr;
        }
        /// <summary>
        /// 写入总时间，按5分钟为单位转换为十六进制
        /// </summary>
        private string WriteTotalTime()
        {
            // Same value as SaveTotalTime, written as hex: "14H" and "30M" give 174, "ae". Short
            // results are padded to two characters.
            int lTotalTime = 0;
           
            double TimeString =Convert.ToDouble(comboBoxTotalTimeSecond.Text.Substring(0,2)) /60.0;
            lTotalTime = (int)((Convert.ToInt16(comboBoxTotalTime.Text.Substring(0, 2)) + TimeString) * 12);

            return Convert.ToString(Convert.ToInt16(lTotalTime), 16).PadLeft(2, '0');

        }
        /// <summary>
        /// PWMzero=128*2512.4/PWM 2级 pwmzero须在79~90之间
        /// 根据设计方案，灯具曲线，灯的硬件决定XY轴，在实际系列中，一般VMAX设计为9.1，其余3个值固定，只保存VMAX
        /// </summary>
        /// <returns></returns>
        private string XYAxisSave()
        {
            // Four hex bytes: VMAX and VMIN times 25.5, rounded away from zero, then PWMMAX and
            // PWMMIN. The defaults 9.1 and 0.9 give 232 and 23 (E8, 17), followed by 0A and 0A.
            // VMAX is capped at 255 so it stays one byte.
            string XYAxisData = "";
            int lVMAX =(int)Math.Round(cVMAX*25.5,0,MidpointRounding.AwayFromZero);
            if (lVMAX >= 255)
            {              
                lVMAX = 255;
            }
            int lVMIN =(int)Math.Round(cVMIN*25.5,0,MidpointRounding.AwayFromZero);
            XYAxisData = lVMAX.ToString("X").PadLeft(2, '0') + lVMIN.ToString("X").PadLeft(2, '0') + cPWMMAX.ToString("X").PadLeft(2, '0')+cPWMMIN.ToString("X").PadLeft(2, '0');
            return XYAxisData;
        }
        /// <summary>
        /// AO值发送的指令
        /// </summary>
        private string AOData()
        {
            // Mode byte: A0 traditional, 50 midnight, D0 percentage, 90 step, E0 otherwise.
            // SetDimData reads back only its first character.
            string AFunData="";
            if (radioBtnTimer.Checked)
            {
                AFunData = "A0";//传统调光方式
            }
            else if (radioBtnMid.Checked)
            {
                AFunData = "50";
            }
            else if (radioBtnPer.Checked)
            {
                AFunData = "D0";
            }
            else if (radioBtnStpDim.Checked)
            {
                AFunData = "90";
            }
            else
            {
                AFunData = "E0";
            }
            return AFunData;
        }
        /// <summary>
        /// 根据起始点终点时间写入模拟月光的起始点终点时间
        /// </summary>
        private string OpenLightData()
        {
            // Midnight and percentage modes write StartTime and EndTime as quarter-hour bytes
            // after removing a day where needed: 18 and 30 become 18 and 6, written as "48" and
            // "18". Other modes write a fixed pair.
            string OpenLightStr = "";
            if (DrawTimer == 1 || DrawTimer == 2)
            {
                Double OpenStartTime = 0.0, OpenEndTime = 0.0;
                OpenStartTime = StartTime;
                OpenEndTime = EndTime;
                if (OpenStartTime >= 24) OpenStartTime -= 24;
                if (OpenEndTime >= 24) OpenEndTime -= 24;
                OpenLightStr += Convert.ToString((int)(OpenStartTime * 4), 16).PadLeft(2, '0');
                OpenLightStr += Convert.ToString((int)(OpenEndTime * 4), 16).PadLeft(2, '0');
            }
            else
            {
                OpenLightStr = "441C";
            }
            return OpenLightStr;
        }
        /// <summary>
        /// 写灯具等级百分比的指令
        /// </summary>
        private string WriteDimData(int DimData)
        {
            // Maps a percentage linearly from cPWMMIN–100 onto cVMIN–cVMAX volts, then scales by
            // 25.5 per volt. With defaults, 50 % gives ((9.1 − 0.9) × 40 / 90 + 0.9) × 25.5 ≈
            // 115.9, written as 116, "74"; 100 % gives 232 and 10 % gives 23. Results are capped
            // at 255 before rounding.
            double lDimZero = ((cVMAX - cVMIN) * (DimData - cPWMMIN) / (100 - cPWMMIN) + cVMIN) * 25.5;
            if (lDimZero > 255)
            {
                lDimZero = 255;
            }
            int lDimZeroInt =(int)Math.Round(lDimZero, 0, MidpointRounding.AwayFromZero);
            return Convert.ToString(lDimZeroInt, 16).PadLeft(2, '0');
        }
        /// <summary>
        /// 根据调光方式写入相应的EEPROM值
        /// </summary>
        private string DimmerAndPwmInput()
        {
            string ReturnString = "";
            // The step count becomes a hex byte, so "6" gives "06".
            ReturnString += Convert.ToString(Convert.ToInt16(comboBoxStepNo.Text), 16).PadLeft(2, '0');
            switch (DrawTimer)
            {
                // Traditional and step modes share the lightLevel set.
                case 0:
                case 3:
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel1.Dim1);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel2.Dim2);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel3.Dim3);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel4.Dim4);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel5.Dim5);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevel6.Dim6);
                    break;
                case 1:
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight1.Dim1);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight2.Dim2);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight3.Dim3);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight4.Dim4);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight5.Dim5);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelMidNight6.Dim6);
                    break;
                case 2:
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage1.Dim1);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage2.Dim2);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage3.Dim3);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage4.Dim4);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage5.Dim5);
                    ReturnString += WriteDimData(ClassLib.GlobalClass.lightLevelPercentage6.Dim6);
                    break;
                default: 
                    // PWM mode writes a fixed six-byte value in place of the levels.
                    ReturnString += "e874d1d1d1d1";
                    break;
            }
            // PWM logic byte: "-" writes 01 and anything else 00; SetDimData reads it back from
            // the last position.
            if (comboBoxPWM.Text == "-")
            {
                ReturnString += "01";
            }
            else
            {
                ReturnString += "00";
            }

            return ReturnString;
        }
        /// <summary>
        /// 传统模拟调光的指令
        /// </summary>
        private string TradtionalInit()
        {
            // The initial dim and hold become hex bytes, so "50" and "0" give "3200".
            return Convert.ToString(Convert.ToInt16(comboBoxInDim.Text),16).PadLeft(2,'0') + Convert.ToString(Convert.ToInt16(comboBoxHold.Text),16).PadLeft(2,'0');
        }
        /// <summary>
        /// Raw percentages, not analog values, one hex byte each, so 50 gives "32". These are the
        /// bytes at 0x36 that ReadDimData checks each analog byte against.
        /// </summary>
        private string TimeDimData()
        {
            string TimeDimStr = "";
            switch (DrawTimer)
            {
                case 0:
                case 3:
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel1.Dim1, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel2.Dim2, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel3.Dim3, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel4.Dim4, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel5.Dim5, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevel6.Dim6, 16).PadLeft(2, '0');
                    break;
                case 1:
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight1.Dim1, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight2.Dim2, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight3.Dim3, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight4.Dim4, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight5.Dim5, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelMidNight6.Dim6, 16).PadLeft(2, '0');
                    break;
                case 2:
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage1.Dim1, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage2.Dim2, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage3.Dim3, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage4.Dim4, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage5.Dim5, 16).PadLeft(2, '0');
                    TimeDimStr += Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage6.Dim6, 16).PadLeft(2, '0');
                    break;
                default:
                    TimeDimStr = "64503C281432";
                    break;
            }
           


            return TimeDimStr;
        }
        /// <summary>
        ///写入指令中时间模式下的全部值
        /// </summary>
        private string TimeModeData()
        {
            // Every branch yields 36 characters (18 bytes), so the later offsets in WriteUIData
            // hold for all modes.
            string TimeModeStr = "";            
            switch (DrawTimer)
            {
                case 0:
                    TimeModeStr = TradtionalTime(0);
                    break;
                case 3:
                    TimeModeStr = TradtionalTime(3);  
                   break;
                case 1:
                    TimeModeStr = MidNightTime();
                    break;
                case 2:
                   TimeModeStr = SelfPercentage();
                    break;
                default:
                    TimeModeStr = "e81c2d740d28d10000d10000d10000d10000";
                    break;
            }           
            return TimeModeStr;
        }
        /// <summary>
        /// 写入传统调光模式下的参数，需指定具体的调光值及持续时间
        ///DimValue*Levels(X)+TimeMS+TimeXS,时间不写为00
        /// </summary>
        private string TradtionalTime(int flag)
        {
            // Levels 1–5 each get an analog dim byte, the hold in quarter hours and the fade in
            // minutes; level 6 gets its dim byte and two zero bytes. A hold of 2 h 30 min gives 2
            // × 4 + 30 / 15 = 10, "0a"; the integer division drops minutes that do not fill a
            // quarter.
            string TradtionalStr = "";
            string TimeHold1 = Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel1.HoldtimeH1) * 4 + Convert.ToInt16(ClassLib.GlobalClass.lightLevel1.HoldtimeM1) / 15, 16).PadLeft(2, '0');
            string TimeHold2 = Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel2.HoldtimeH2) * 4 + Convert.ToInt16(ClassLib.GlobalClass.lightLevel2.HoldtimeM2) / 15, 16).PadLeft(2, '0');
            string TimeHold3 = Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel3.HoldtimeH3) * 4 + Convert.ToInt16(ClassLib.GlobalClass.lightLevel3.HoldtimeM3) / 15, 16).PadLeft(2, '0');
            string TimeHold4 = Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel4.HoldtimeH4) * 4 + Convert.ToInt16(ClassLib.GlobalClass.lightLevel4.HoldtimeM4) / 15, 16).PadLeft(2, '0');
            string TimeHold5 = Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel5.HoldtimeH5) * 4 + Convert.ToInt16(ClassLib.GlobalClass.lightLevel5.HoldtimeM5) / 15, 16).PadLeft(2, '0');
            TradtionalStr = WriteDimData(ClassLib.GlobalClass.lightLevel1.Dim1) + TimeHold1 + Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel1.FadtimeM1),16).PadLeft(2, '0');
            TradtionalStr += WriteDimData(ClassLib.GlobalClass.lightLevel2.Dim2) + TimeHold2 + Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel2.FadtimeM2), 16).PadLeft(2, '0');
            TradtionalStr += WriteDimData(ClassLib.GlobalClass.lightLevel3.Dim3) + TimeHold3 + Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel3.FadtimeM3), 16).PadLeft(2, '0');
            TradtionalStr += WriteDimData(ClassLib.GlobalClass.lightLevel4.Dim4) + TimeHold4 + Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel4.FadtimeM4), 16).PadLeft(2, '0');
            TradtionalStr += WriteDimData(ClassLib.GlobalClass.lightLevel5.Dim5) + TimeHold5 + Convert.ToString(Convert.ToInt16(ClassLib.GlobalClass.lightLevel5.FadtimeM5), 16).PadLeft(2, '0');
            TradtionalStr += WriteDimData(ClassLib.GlobalClass.lightLevel6.Dim6) + "0000";
            return TradtionalStr;
        }
        private string MidNightTime()
        {
            string ReStr = "";
            // Clock times kept as hours and minutes become decimal hours, so 22 h 30 min is 22.5;
            // RtnMidData turns them into offsets from MidTime.
            double HoldTimeH1 = ClassLib.GlobalClass.lightLevelMidNight1.StopHoldtimeH1 + ClassLib.GlobalClass.lightLevelMidNight1.StopHoldtimeM1 / 60f;
            double FadTimeH1 = ClassLib.GlobalClass.lightLevelMidNight1.StopFadtimeH1 + ClassLib.GlobalClass.lightLevelMidNight1.StopFadtimeM1 / 60f;
            double HoldTimeH2 = ClassLib.GlobalClass.lightLevelMidNight2.StopHoldtimeH2 + ClassLib.GlobalClass.lightLevelMidNight2.StopHoldtimeM2 / 60f;
            double FadTimeH2 = ClassLib.GlobalClass.lightLevelMidNight2.StopFadtimeH2 + ClassLib.GlobalClass.lightLevelMidNight2.StopFadtimeM2 / 60f;
            double HoldTimeH3 = ClassLib.GlobalClass.lightLevelMidNight3.StopHoldtimeH3 + ClassLib.GlobalClass.lightLevelMidNight3.StopHoldtimeM3 / 60f;
            double FadTimeH3 = ClassLib.GlobalClass.lightLevelMidNight3.StopFadtimeH3 + ClassLib.GlobalClass.lightLevelMidNight3.StopFadtimeM3 / 60f;
            double HoldTimeH4 = ClassLib.GlobalClass.lightLevelMidNight4.StopHoldtimeH4 + ClassLib.GlobalClass.lightLevelMidNight4.StopHoldtimeM4 / 60f;
            double FadTimeH4 = ClassLib.GlobalClass.lightLevelMidNight4.StopFadtimeH4 + ClassLib.GlobalClass.lightLevelMidNight4.StopFadtimeM4 / 60f;
            double HoldTimeH5 = ClassLib.GlobalClass.lightLevelMidNight5.StopHoldtimeH5 + ClassLib.GlobalClass.lightLevelMidNight5.StopHoldtimeM5 / 60f;
            double FadTimeH5 = ClassLib.GlobalClass.lightLevelMidNight5.StopFadtimeH5 + ClassLib.GlobalClass.lightLevelMidNight5.StopFadtimeM5 / 60f;

            ReStr = ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight1.Dim1) + RtnMidData(HoldTimeH1, FadTimeH1, MidTime);
            ReStr = ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight2.Dim2) + RtnMidData(HoldTimeH2, FadTimeH2, MidTime);
            ReStr= ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight3.Dim3) + RtnMidData(HoldTimeH3, FadTimeH3, MidTime);
            ReStr = ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight4.Dim4) + RtnMidData(HoldTimeH4, FadTimeH4, MidTime);
            ReStr = ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight5.Dim5) + RtnMidData(HoldTimeH5, FadTimeH5, MidTime);
            // Level 6 passes equal hold and fade times, so its fade byte is 00.
            ReStr = ReStr + WriteDimData(ClassLib.GlobalClass.lightLevelMidNight6.Dim6) + RtnMidData(10, 10, MidTime);
            return ReStr;
        }
        /// <summary>
        /// 由持续时间，渐变时间，中点时间计算持续时间对应的值
        /// </summary>
        /// <param name="MidHoldTime"></param>
        /// <param name="MidFadTime"></param>
        /// <param name="MidTime"></param>
        /// <returns></returns>
        private string RtnMidData(double MidHoldTime, double MidFadTime, double MidTime)
        {
            // Times before 15:00 count as the next day, matching MidTime. The hold becomes a
            // signed quarter-hour offset through NegativeToHexString, and the fade becomes the
            // minutes between the hold and the fade end. With MidTime 24, a hold of 22.0 and a
            // fade end of 23.0 give −8 and 60 minutes; a fade from 22.5 to 23.0 gives 30, "1e".
            string rData = "";
            int HoldTime = 0;
            if (MidHoldTime < 15) MidHoldTime += 24;
            if (MidFadTime < 15) MidFadTime += 24;
            HoldTime = (int)((MidHoldTime - MidTime) * 4);         
             rData+=ClassCommonUnit.NegativeToHexString(HoldTime).PadLeft(2, '0');
            // An exact one-hour gap is written as "3C", which is 60 minutes; other gaps are
            // rounded to the nearest minute by adding 0.5.
            if (MidFadTime - MidHoldTime == 1)
            {
                rData += "3C";
            }
            else
            {
                rData += Convert.ToString((int)((MidFadTime - MidHoldTime) * 60 + 0.5), 16).PadLeft(2, '0');
            }
            
            return rData;
        }
        /// <summary>
        /// 根据输入自调光等级计算应写入的值
        /// </summary>
        /// <returns></returns>
        private string SelfPercentage()
        {
            // Each level, including level 6, gets an analog dim byte followed by its hold and fade
            // percentages as hex bytes.
            string PerStr = "";
            PerStr = WriteDimData(ClassLib.GlobalClass.lightLevelPercentage1.Dim1) +  Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage1.StopHoldPercent1, 16).PadLeft(2, '0') + 
       Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage1.StopFadPercent1, 16).PadLeft(2, '0') + WriteDimData(ClassLib.GlobalClass.lightLevelPercentage2.Dim2) + Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage2.StopHoldPercent2, 16).PadLeft(2, '0') +
      Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage2.StopFadPercent2, 16).PadLeft(2, '0') + WriteDimData(ClassLib.GlobalClass.lightLevelPercentage3.Dim3) + Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage3.StopHoldPercent3, 16).PadLeft(2, '0') +
      Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage3.StopFadPercent3, 16).PadLeft(2, '0') + WriteDimData(ClassLib.GlobalClass.lightLevelPercentage4.Dim4) + Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage4.StopHoldPercent4, 16).PadLeft(2, '0') +
      Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage4.StopFadPercent4, 16).PadLeft(2, '0') + WriteDimData(ClassLib.GlobalClass.lightLevelPercentage5.Dim5) + Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage5.StopHoldPercent5, 16).PadLeft(2, '0') +
      Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage5.StopFadPercent5, 16).PadLeft(2, '0') + WriteDimData(ClassLib.GlobalClass.lightLevelPercentage6.Dim6) + Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage6.StopHoldPercent6, 16).PadLeft(2, '0') +
      Convert.ToString(ClassLib.GlobalClass.lightLevelPercentage6.StopFadPercent6, 16).PadLeft(2, '0');
            return PerStr;
        }
       
        #endregion
        #region TheTimeModeChanged (M-S,M-DF)
        /// <summary>
        /// 月光模式时根据时间下拉框改变
        /// </summary>
        private void comboBoxTotalTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only midnight and percentage modes center the on-time, so other modes ignore
            // total-time changes.
            if (DrawTimer == 1 || DrawTimer == 2)
            {
                GetStartAndEndTime(ref StartTime, ref EndTime);
               if (DrawTimer == 1)//DrawTimer == 1 时，写入等级已经更改，避免画中点的线条
               {
                   double lOpenStartMidTime = 0.0;
                   double lOpenEndMidTime = 0.0;
                   // DrawTotalTimer returns a point value and an hour value for each end, and
                   // DrawGreenMidNight uses both to mark the on-time on the chart.
                   int StartPointData=ClassCommonUnit.DrawTotalTimer(StartTime,ref lOpenStartMidTime);
                   int EndPointData=ClassCommonUnit.DrawTotalTimer(EndTime, ref lOpenEndMidTime);
                   // Times are formatted with a "." separator so the text is the same in every
                   // culture.
                   System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                   numberFormatInfo.NumberDecimalSeparator = ".";
                   ClassCommonUnit.DrawGreenMidNight(this.chart2, StartPointData, EndPointData, StartTime.ToString("0.00",numberFormatInfo), lOpenStartMidTime,EndTime.ToString("0.00",numberFormatInfo), lOpenEndMidTime);
               }
            }
            label2.Focus();
        }
        private void GetStartAndEndTime(ref double Stime,ref double ETime)
        {
            // Centers the on-time on MidTime: 14H with 0 extra minutes and MidTime 24 gives 17 and
            // 31, while 13H plus 30 minutes gives 17.25 and 30.75. Percentage mode always centers
            // on 24.
            int TotalHours = Convert.ToInt16(comboBoxTotalTime.Text.Substring(0, 2));
            HalfTotalHours = TotalHours + TotalTimeMinutes / 60.0f;
            float lHalfTotalHours = HalfTotalHours / 2.0f;
            if (DrawTimer == 2)
            {
                MidTime = 24;
            }
            Stime = 1.0 * (MidTime - lHalfTotalHours);
            ETime = 1.0 * (MidTime + lHalfTotalHours);
        }
        #endregion
        #region KeyChanges 
        /// <summary>
        /// 总时长改变时的控件状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTotalTimeSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DrawTimer == 1 || DrawTimer == 2)
            {
                // "30M" gives 30; the total-time handler then recomputes the span.
                TotalTimeMinutes = Convert.ToInt16(comboBoxTotalTimeSecond.Text.Substring(0, 2));
                comboBoxTotalTime_SelectedIndexChanged(sender, e);
            }
            label2.Focus();
        }
        /// <summary>
        /// 调动峰值点时的改变
        /// </summary>
        private void comboBoxMidNight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "01:30" gives 1.5, which moves to 25.5 because it is before 15:00, while "22:00"
            // stays 22. The handler then redraws the midpoint line and recomputes the span.
            MidTime = Convert.ToInt16(comboBoxMidNight.Text.Substring(0,2)) + Convert.ToDouble(comboBoxMidNight.Text.Substring(3, 2)) / 60.0;
            if (MidTime < 15)
            {
                MidTime += 24;
            }
            ClassLib.ClassCommonUnit.DarwMidTime(this.chart2, comboBoxMidNight.Text);
            comboBoxTotalTime_SelectedIndexChanged(sender, e);
            label2.Focus();
        }
        /// <summary>
        /// 切换步进组数时的改变
        /// </summary>
        private void comboBoxStepNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // StepNo always follows the combo, but the chart is redrawn only in step mode.
            StepNo = Convert.ToInt16(comboBoxStepNo.Text);           
            if (radioBtnStpDim.Checked)
            {
                this.InitChartSettingsTimer();
                ClassLib.ClassTradionalTime.ChartStepDim(this.chart2, StepNo);
            }
        }
        /// <summary>
        /// 调节曲线时的改变
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The two older dialogs reset the initial boxes of the main window on Default; this
            // window has no initial fade box. The series' minimum dim bounds every level.
            ComboBox[] InitBoxes = { comboBoxInDim, comboBoxHold, new ComboBox(), comboBoxTotalTime, comboBoxTotalTimeSecond, comboBoxMidNight };
            GlobalClass.TimerMindim = cDIMMIN;
            switch (DrawTimer)
            {
                case 0:
                    this.IsChangeInitDim = true;
                    TradionalTime FormTradionalTime = new TradionalTime(this.chart2, this, IsOpenDim, InitBoxes);
                    FormTradionalTime.ShowDialog();
                    break;
                case 1:             
                    // The midnight dialog receives the current StartTime and EndTime, and the step
                    // dialog receives StepNo. PWM mode opens nothing. When a dialog closes,
                    // TDDMain_Activated runs.
                    AdaptMidNight FormAdaptMidNight = new AdaptMidNight(chart2,this.StartTime,EndTime,this, IsOpenDim, cDIMMIN);
                    FormAdaptMidNight.ShowDialog();
                    break;
                case 2:
                    AdaptPercentage FormAdaptPercentage = new AdaptPercentage(chart2, this, IsOpenDim, InitBoxes);
                    FormAdaptPercentage.ShowDialog();
                    break;
                case 3:
                    StepDim FormStepDim = new StepDim(chart2, this, IsOpenDim, cDIMMIN,StepNo);
                    FormStepDim.ShowDialog();
                    break;

            }
        }
        #endregion
        #region Clear Offset
        /// <summary>
        /// 清Offset功能
        /// </summary>
        private void buttonClrOffset_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread with the form and its control box disabled, using the port as
            // last configured by Setcom. "21" and then "37" at 0xFE with two zero bytes must both
            // answer 0x55; a failure sends the error frame and restores the form.
            this.Enabled = false; this.ControlBox = false;
            byte RtnData = modPort.WritetoDriver("21", 0, "01", ref ErrStr);
            if (RtnData != 0x55 || ErrStr != "")
            {
                MessageBox.Show(TransCtr.Translate("Response error(Product)"));
                this.Enabled = true; this.ControlBox = true;
                modPort.ErrEndLineFarme();
                return;
            }
            else
            {
                RtnData = modPort.WritetoDriver("37", 0xFE, "0000", ref ErrStr);
                if (RtnData != 0x55||ErrStr!="")
                {
                    MessageBox.Show(TransCtr.Translate("Error in Clearing Offset!"), TransCtr.Translate("Message"),
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Enabled = true; this.ControlBox = true;
                    modPort.ErrEndLineFarme();
                    return;
                }
            }
            // On success the frame is reset and the command end frame is sent.
            modPort.ResetFrame();
            modPort.EndCommandFarme();
           
            this.Enabled = true; this.ControlBox = true;
        }
        #endregion
        #region Comport

        private void label7_Click(object sender, EventArgs e)
        {
            // Rescans the registry and selects the first port. Because the port combo's
            // TextChanged is wired to comboBoxPort_SelectedIndexChanged, this restarts the probe
            // once IsRunOnce is false.
            comboBoxPort.Items.Clear();
            GetRegfile();
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.Text = comboBoxPort.Items[0].ToString();
            }
        }
        private void label7_MouseHover(object sender, EventArgs e)
        {
            // The tooltip tells the user that clicking this label refreshes the port list.
            tooltip.Show(TransCtr.Translate("Refresh the serial port"), this.label7);
        }
        #endregion
        #region IsOffLine

        private void CheckOffLine_CheckedChanged(object sender, EventArgs e)
        {
            // Offline mode needs confirmation. Answering No unchecks the box, which re-enters this
            // handler and restores the driver captions.
            if (CheckOffLine.Checked)
            {
                DialogResult result = MessageBox.Show(TransCtr.Translate("This feature will read/write configuration files to the programmer for offline programming.It will not read/write to the driver. Do you wish to continue?"), TransCtr.Translate("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)//结果为是的时候执行
                {
                    IsOffLine = true;
                    btnReadDriver.Text = TransCtr.Translate("Read Programmer");
                    btnWriteDriver.Text = TransCtr.Translate("Write Programmer");
                }
                else
                {
                    CheckOffLine.Checked = false;
                }

            }
            else
            {
                IsOffLine = false;
                btnReadDriver.Text = TransCtr.Translate("Read Driver");
                btnWriteDriver.Text = TransCtr.Translate("Write to Driver");
            }
        }
        /// <summary>
        /// True from load until the first tm_Tick; while it is set, port changes do not start the
        /// probe.
        /// </summary>
        bool IsRunOnce = false;
        #endregion 

        /// <summary>
        /// Wired to TextChanged of comboBoxPort, so any port change after load arms the 20 ms timer
        /// for a new probe.
        /// </summary>
        private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
        {                     
                if (IsRunOnce == false)
                {
                    tm.Enabled = true;
                }
        }

        /// <summary>
        /// The button caption decides which language to switch to. The culture change makes
        /// ApplyResource load the matching resources; an empty culture name selects the invariant
        /// culture.
        /// </summary>
        private void btnChinese_Click(object sender, EventArgs e)
        {
            if (btnChinese.Text == "中文界面")
            {
                TransCtr.Languageflag = 1;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
            else
            {

                TransCtr.Languageflag = 0;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("");   
            }
            ApplyResource();
            // ApplyResource resets the title from resources, so the version is appended again. The
            // read and write captions are set afterwards so they match the offline state.
            this.Text += version;
            if (IsOffLine)
            {
                btnReadDriver.Text = TransCtr.Translate("Read Programmer");
                btnWriteDriver.Text = TransCtr.Translate("Write Programmer");
            }
            else
            {
                btnReadDriver.Text = TransCtr.Translate("Read Driver");
                btnWriteDriver.Text = TransCtr.Translate("Write to Driver");
            }
        }

        /// <summary>
        /// Applies resources to top-level controls and to the direct children of group boxes only;
        /// controls nested deeper keep their text.
        /// </summary>
        private void ApplyResource()
        {
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDDMain));
                foreach (Control control in this.Controls)
                {
                    resources.ApplyResources(control, control.Name);
                    if (control is GroupBox)
                    { foreach (Control con in control.Controls)
                      { resources.ApplyResources(con, con.Name); }
                    }
                }
                resources.ApplyResources(this, "$this");
            
        }

        /// <summary>
        /// With KeyPreview on, releasing R or W while any control has focus starts a read or a
        /// write, including the port and range checks of those handlers.
        /// </summary>
        private void TDDMain_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.R:
                    btnReadDriver_Click(sender, e);
                    break;
                case Keys.W:
                    btnWriteDriver_Click(sender, e);
                    break;
                default:
                    break;
            }
             
        }

        /// <summary>
        /// One-shot handler: it disables itself and clears IsRunOnce, and when a port is selected
        /// it probes that port in a FormOffline task. The offline box is unchecked first, so each
        /// probe ends offline mode.
        /// </summary>
        private void tm_Tick(object sender, EventArgs e)
        {
            IsRunOnce = false;//用于设定COM
            this.tm.Enabled = false;
            if (this.comboBoxPort.Text == "")
            {
                return;
            }
            // offlineflag stays set for the probe and is cleared on the UI thread when
            // OfflineState_Task finishes.
            modPort.offlineflag = true;
            modPort.Setcom(comboBoxPort.Text.Replace(" ", ""), 1, 8, 1);
            modPort.Close_port();
            this.CheckOffLine.Checked = false;
            this.Enabled = false;
            Writeoffline = new FormOffline();
            Writeoffline.Task += OfflineState_Task;
            Writeoffline.Closing += readState_Closing;
            Writeoffline.Come();
            Writeoffline.DoTask();
        }
        /// <summary>
        /// Sends F0 and treats a reply from 0xA0 to 0xAF as support for offline programming, which
        /// enables the checkbox; any other reply disables it.
        /// </summary>
        private void OfflineState_Task()
        {
            string SingleString = "";
            byte RtnData;
                RtnData = modPort.WritetoDriver("F0", 0, "F0", ref SingleString);
                if ((RtnData >= 0xA0) && (RtnData <= 0xAF))
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.CheckOffLine.Enabled=true;
                    }));
                }
                else
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.CheckOffLine.Enabled = false;
                    }));
                }
                // The port is closed before the window closes; closing the window re-enables the
                // form through readState_Closing.
                modPort.Close_port();            
            this.Invoke(new ThreadStart(() =>
            {
                modPort.offlineflag = false;
                Writeoffline.Close();
            }));
        }

        /// <summary>
        /// Accepts only digits and backspace (character 8).
        /// </summary>
        private void comboBoxInDim_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Values above 100 are replaced by "100"; LimitInputData checks the lower bound before a
        /// write.
        /// </summary>
        private void comboBoxInDim_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxInDim.Text == "")
            {
                return;
            }
            int Indim = Convert.ToInt16(comboBoxInDim.Text);
            if (Indim > 100) comboBoxInDim.Text = "100";
             
        }

        /// <summary>
        /// The write tooltip appears only in offline mode.
        /// </summary>
        private void btnWriteDriver_MouseHover(object sender, EventArgs e)
        {
            if (IsOffLine)
            {
                tooltip.Show(TransCtr.Translate("Write to Programmer"), this.btnWriteDriver);
            }
        }

        private void btnWriteDriver_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(this.btnWriteDriver);
        }

        /// <summary>
        /// Same hover text as btnReadCFG; btnSaveCFG_MouseLeave hides it.
        /// </summary>
        private void btnSaveCFG_MouseHover(object sender, EventArgs e)
        {
            tooltip.Show(TransCtr.Translate("CFG is the configuration file that contains all programmable settings"), this.btnSaveCFG);
        }

        private void comModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            label2.Focus();
        }

        /// <summary>
        /// Opens the web address shown in the tooltip with the system's default handler.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.ledvendor.example/");
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            tooltip.Show("http://www.ledvendor.example/", this.pictureBox2);
        }

        private void btnReadCFG_MouseHover(object sender, EventArgs e)
        {
            tooltip.Show(TransCtr.Translate("CFG is the configuration file that contains all programmable settings"), this.btnReadCFG);
        }

        private void btnReadCFG_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(this.btnReadCFG);
        }

        private void btnSaveCFG_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(this.btnSaveCFG);
        }

        /// <summary>
        /// Runs on every activation, including when a dialog closes. In traditional mode with hold
        /// 0 and a non-zero level 1, the initial dim is set to level 1, unless IsChangeInitDim is
        /// false. Errors, such as an empty hold box, are ignored.
        /// </summary>
        private void TDDMain_Activated(object sender, EventArgs e)
        {
            try
            {
            if (!IsChangeInitDim)
            {
                return;
            }
            if (Convert.ToInt16(comboBoxHold.Text) == 0 && DrawTimer == 0 && ClassLib.GlobalClass.lightLevel1.Dim1 != 0)
            {
                comboBoxInDim.Text = (ClassLib.GlobalClass.lightLevel1.Dim1).ToString();
            }
            }
            catch (Exception err)
            {
            }

        }
        #endregion
        #region LedSeriesListbyDB
        /// <summary>
        /// 加载灯具系列名称
        /// </summary>
        private void GetLEDSeries()
        {
            try
            {
                commdbDao = new CommonDBDao();
                // Lists only enabled series, in ID order.
                string sql = "select *from LEDDriver where IsEnable='1'order by ID";
                DataTable dt = commdbDao.GetDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        comSeries.Items.Add(dt.Rows[i]["LEDDriver"]);
                    }
                    
                    // When the list has a Default entry, selecting it raises
                    // comSeries_SelectedIndexChanged, which loads that entry's models and limits.
                    comSeries.Text = "Default";
                }
                else
                {
                    MessageBox.Show(TransCtr.Translate("Data is null!"));
                }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.ToString());
            }
            
        }
        #endregion
    }
}
