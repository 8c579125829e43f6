namespace TDD_ANPNProgramme
{
    partial class TDDMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDDMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comSeries = new System.Windows.Forms.ComboBox();
            this.comModel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioBtnPWMDim = new System.Windows.Forms.RadioButton();
            this.radioBtnPer = new System.Windows.Forms.RadioButton();
            this.radioBtnStpDim = new System.Windows.Forms.RadioButton();
            this.radioBtnMid = new System.Windows.Forms.RadioButton();
            this.radioBtnTimer = new System.Windows.Forms.RadioButton();
            this.groupBoxPWMDim = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxStepNo = new System.Windows.Forms.ComboBox();
            this.comboBoxPWM = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxMidNight = new System.Windows.Forms.GroupBox();
            this.textBoxActualMin = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxActualHours = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBoxTotalTimeSecond = new System.Windows.Forms.ComboBox();
            this.comboBoxMidNight = new System.Windows.Forms.ComboBox();
            this.comboBoxTotalTime = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnChinese = new System.Windows.Forms.Button();
            this.btnWriteDriver = new System.Windows.Forms.Button();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.buttonDrawCur = new System.Windows.Forms.Button();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.btnReadCFG = new System.Windows.Forms.Button();
            this.btnSaveCFG = new System.Windows.Forms.Button();
            this.buttonClrOffset = new System.Windows.Forms.Button();
            this.CheckOffLine = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxHold = new System.Windows.Forms.ComboBox();
            this.comboBoxInDim = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxProMode = new System.Windows.Forms.TextBox();
            this.tm = new System.Windows.Forms.Timer(this.components);
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReadDriver = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxPWMDim.SuspendLayout();
            this.groupBoxMidNight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comSeries);
            this.groupBox2.Controls.Add(this.comModel);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comSeries
            // 
            this.comSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSeries.FormattingEnabled = true;
            resources.ApplyResources(this.comSeries, "comSeries");
            this.comSeries.Name = "comSeries";
            this.comSeries.SelectedIndexChanged += new System.EventHandler(this.comSeries_SelectedIndexChanged);
            // 
            // comModel
            // 
            this.comModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comModel.FormattingEnabled = true;
            resources.ApplyResources(this.comModel, "comModel");
            this.comModel.Name = "comModel";
            this.comModel.SelectedIndexChanged += new System.EventHandler(this.comModel_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioBtnPWMDim);
            this.groupBox4.Controls.Add(this.radioBtnPer);
            this.groupBox4.Controls.Add(this.radioBtnStpDim);
            this.groupBox4.Controls.Add(this.radioBtnMid);
            this.groupBox4.Controls.Add(this.radioBtnTimer);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioBtnPWMDim
            // 
            resources.ApplyResources(this.radioBtnPWMDim, "radioBtnPWMDim");
            this.radioBtnPWMDim.Name = "radioBtnPWMDim";
            this.radioBtnPWMDim.UseVisualStyleBackColor = true;
            this.radioBtnPWMDim.CheckedChanged += new System.EventHandler(this.radioBtnPWMDim_CheckedChanged);
            // 
            // radioBtnPer
            // 
            resources.ApplyResources(this.radioBtnPer, "radioBtnPer");
            this.radioBtnPer.Name = "radioBtnPer";
            this.radioBtnPer.UseVisualStyleBackColor = true;
            this.radioBtnPer.CheckedChanged += new System.EventHandler(this.radioBtnPer_CheckedChanged);
            this.radioBtnPer.Click += new System.EventHandler(this.radioBtnPer_Click);
            // 
            // radioBtnStpDim
            // 
            resources.ApplyResources(this.radioBtnStpDim, "radioBtnStpDim");
            this.radioBtnStpDim.Name = "radioBtnStpDim";
            this.radioBtnStpDim.UseVisualStyleBackColor = true;
            this.radioBtnStpDim.CheckedChanged += new System.EventHandler(this.radioBtnStpDim_CheckedChanged);
            this.radioBtnStpDim.Click += new System.EventHandler(this.radioBtnStpDim_Click);
            // 
            // radioBtnMid
            // 
            resources.ApplyResources(this.radioBtnMid, "radioBtnMid");
            this.radioBtnMid.Name = "radioBtnMid";
            this.radioBtnMid.UseVisualStyleBackColor = true;
            this.radioBtnMid.CheckedChanged += new System.EventHandler(this.radioBtnMid_CheckedChanged);
            this.radioBtnMid.Click += new System.EventHandler(this.radioBtnMid_Click);
            // 
            // radioBtnTimer
            // 
            this.radioBtnTimer.Checked = true;
            resources.ApplyResources(this.radioBtnTimer, "radioBtnTimer");
            this.radioBtnTimer.Name = "radioBtnTimer";
            this.radioBtnTimer.TabStop = true;
            this.radioBtnTimer.UseVisualStyleBackColor = true;
            this.radioBtnTimer.CheckedChanged += new System.EventHandler(this.radioBtnTimer_CheckedChanged);
            this.radioBtnTimer.Click += new System.EventHandler(this.radioBtnTimer_Click);
            // 
            // groupBoxPWMDim
            // 
            this.groupBoxPWMDim.Controls.Add(this.label1);
            this.groupBoxPWMDim.Controls.Add(this.comboBoxStepNo);
            this.groupBoxPWMDim.Controls.Add(this.comboBoxPWM);
            this.groupBoxPWMDim.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBoxPWMDim, "groupBoxPWMDim");
            this.groupBoxPWMDim.Name = "groupBoxPWMDim";
            this.groupBoxPWMDim.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxStepNo
            // 
            this.comboBoxStepNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStepNo.FormattingEnabled = true;
            this.comboBoxStepNo.Items.AddRange(new object[] {
            resources.GetString("comboBoxStepNo.Items"),
            resources.GetString("comboBoxStepNo.Items1"),
            resources.GetString("comboBoxStepNo.Items2"),
            resources.GetString("comboBoxStepNo.Items3"),
            resources.GetString("comboBoxStepNo.Items4")});
            resources.ApplyResources(this.comboBoxStepNo, "comboBoxStepNo");
            this.comboBoxStepNo.Name = "comboBoxStepNo";
            this.comboBoxStepNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxStepNo_SelectedIndexChanged);
            // 
            // comboBoxPWM
            // 
            this.comboBoxPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPWM.FormattingEnabled = true;
            this.comboBoxPWM.Items.AddRange(new object[] {
            resources.GetString("comboBoxPWM.Items"),
            resources.GetString("comboBoxPWM.Items1")});
            resources.ApplyResources(this.comboBoxPWM, "comboBoxPWM");
            this.comboBoxPWM.Name = "comboBoxPWM";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBoxMidNight
            // 
            this.groupBoxMidNight.Controls.Add(this.textBoxActualMin);
            this.groupBoxMidNight.Controls.Add(this.label37);
            this.groupBoxMidNight.Controls.Add(this.label36);
            this.groupBoxMidNight.Controls.Add(this.textBoxActualHours);
            this.groupBoxMidNight.Controls.Add(this.label35);
            this.groupBoxMidNight.Controls.Add(this.comboBoxTotalTimeSecond);
            this.groupBoxMidNight.Controls.Add(this.comboBoxMidNight);
            this.groupBoxMidNight.Controls.Add(this.comboBoxTotalTime);
            this.groupBoxMidNight.Controls.Add(this.label26);
            this.groupBoxMidNight.Controls.Add(this.label27);
            resources.ApplyResources(this.groupBoxMidNight, "groupBoxMidNight");
            this.groupBoxMidNight.Name = "groupBoxMidNight";
            this.groupBoxMidNight.TabStop = false;
            // 
            // textBoxActualMin
            // 
            resources.ApplyResources(this.textBoxActualMin, "textBoxActualMin");
            this.textBoxActualMin.Name = "textBoxActualMin";
            this.textBoxActualMin.ReadOnly = true;
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // textBoxActualHours
            // 
            resources.ApplyResources(this.textBoxActualHours, "textBoxActualHours");
            this.textBoxActualHours.Name = "textBoxActualHours";
            this.textBoxActualHours.ReadOnly = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // comboBoxTotalTimeSecond
            // 
            this.comboBoxTotalTimeSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTotalTimeSecond.FormattingEnabled = true;
            this.comboBoxTotalTimeSecond.Items.AddRange(new object[] {
            resources.GetString("comboBoxTotalTimeSecond.Items"),
            resources.GetString("comboBoxTotalTimeSecond.Items1")});
            resources.ApplyResources(this.comboBoxTotalTimeSecond, "comboBoxTotalTimeSecond");
            this.comboBoxTotalTimeSecond.Name = "comboBoxTotalTimeSecond";
            this.comboBoxTotalTimeSecond.SelectedIndexChanged += new System.EventHandler(this.comboBoxTotalTimeSecond_SelectedIndexChanged);
            // 
            // comboBoxMidNight
            // 
            this.comboBoxMidNight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMidNight.FormattingEnabled = true;
            this.comboBoxMidNight.Items.AddRange(new object[] {
            resources.GetString("comboBoxMidNight.Items"),
            resources.GetString("comboBoxMidNight.Items1"),
            resources.GetString("comboBoxMidNight.Items2"),
            resources.GetString("comboBoxMidNight.Items3"),
            resources.GetString("comboBoxMidNight.Items4"),
            resources.GetString("comboBoxMidNight.Items5"),
            resources.GetString("comboBoxMidNight.Items6"),
            resources.GetString("comboBoxMidNight.Items7"),
            resources.GetString("comboBoxMidNight.Items8"),
            resources.GetString("comboBoxMidNight.Items9"),
            resources.GetString("comboBoxMidNight.Items10"),
            resources.GetString("comboBoxMidNight.Items11"),
            resources.GetString("comboBoxMidNight.Items12"),
            resources.GetString("comboBoxMidNight.Items13"),
            resources.GetString("comboBoxMidNight.Items14"),
            resources.GetString("comboBoxMidNight.Items15"),
            resources.GetString("comboBoxMidNight.Items16"),
            resources.GetString("comboBoxMidNight.Items17"),
            resources.GetString("comboBoxMidNight.Items18"),
            resources.GetString("comboBoxMidNight.Items19"),
            resources.GetString("comboBoxMidNight.Items20"),
            resources.GetString("comboBoxMidNight.Items21"),
            resources.GetString("comboBoxMidNight.Items22"),
            resources.GetString("comboBoxMidNight.Items23"),
            resources.GetString("comboBoxMidNight.Items24")});
            resources.ApplyResources(this.comboBoxMidNight, "comboBoxMidNight");
            this.comboBoxMidNight.Name = "comboBoxMidNight";
            this.comboBoxMidNight.SelectedIndexChanged += new System.EventHandler(this.comboBoxMidNight_SelectedIndexChanged);
            // 
            // comboBoxTotalTime
            // 
            this.comboBoxTotalTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTotalTime.FormattingEnabled = true;
            this.comboBoxTotalTime.Items.AddRange(new object[] {
            resources.GetString("comboBoxTotalTime.Items"),
            resources.GetString("comboBoxTotalTime.Items1"),
            resources.GetString("comboBoxTotalTime.Items2"),
            resources.GetString("comboBoxTotalTime.Items3"),
            resources.GetString("comboBoxTotalTime.Items4"),
            resources.GetString("comboBoxTotalTime.Items5"),
            resources.GetString("comboBoxTotalTime.Items6"),
            resources.GetString("comboBoxTotalTime.Items7"),
            resources.GetString("comboBoxTotalTime.Items8"),
            resources.GetString("comboBoxTotalTime.Items9"),
            resources.GetString("comboBoxTotalTime.Items10")});
            resources.ApplyResources(this.comboBoxTotalTime, "comboBoxTotalTime");
            this.comboBoxTotalTime.Name = "comboBoxTotalTime";
            this.comboBoxTotalTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxTotalTime_SelectedIndexChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // btnChinese
            // 
            resources.ApplyResources(this.btnChinese, "btnChinese");
            this.btnChinese.Name = "btnChinese";
            this.btnChinese.UseVisualStyleBackColor = true;
            this.btnChinese.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnWriteDriver
            // 
            resources.ApplyResources(this.btnWriteDriver, "btnWriteDriver");
            this.btnWriteDriver.Name = "btnWriteDriver";
            this.btnWriteDriver.UseVisualStyleBackColor = true;
            this.btnWriteDriver.Click += new System.EventHandler(this.btnWriteDriver_Click);
            this.btnWriteDriver.MouseLeave += new System.EventHandler(this.btnWriteDriver_MouseLeave);
            this.btnWriteDriver.MouseHover += new System.EventHandler(this.btnWriteDriver_MouseHover);
            // 
            // chart2
            // 
            this.chart2.BackColor = System.Drawing.Color.Gainsboro;
            this.chart2.BorderlineColor = System.Drawing.Color.Black;
            this.chart2.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart2.BorderlineWidth = 0;
            chartArea1.Area3DStyle.Inclination = 40;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Perspective = 9;
            chartArea1.Area3DStyle.Rotation = 25;
            chartArea1.Area3DStyle.WallWidth = 3;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea1.BackColor = System.Drawing.Color.OldLace;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 82.81575F;
            chartArea1.InnerPlotPosition.Width = 86.56848F;
            chartArea1.InnerPlotPosition.X = 11.19748F;
            chartArea1.InnerPlotPosition.Y = 4.27245F;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 86.01627F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 10.98374F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart2.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chart2, "chart2");
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.White;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            legend1.ShadowColor = System.Drawing.Color.White;
            this.chart2.Legends.Add(legend1);
            this.chart2.Name = "chart2";
            series1.BorderColor = System.Drawing.Color.DarkGray;
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Salmon;
            series1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series1.Legend = "Default";
            series1.MarkerSize = 4;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.White;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.White;
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.FromArgb(220, 65, 140, 240);
            series2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series2.Legend = "Default";
            series2.MarkerSize = 4;
            series2.Name = "Series2";
            series2.ShadowColor = System.Drawing.Color.White;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Blue;
            series3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series3.Legend = "Default";
            series3.Name = "Series3";
            this.chart2.Series.Add(series1);
            this.chart2.Series.Add(series2);
            this.chart2.Series.Add(series3);
            // The ClassLib drawing code clears and fills Series[3] and Series[4] as well.
            this.chart2.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Series4"));
            this.chart2.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Series5"));
            // 
            // buttonDrawCur
            // 
            resources.ApplyResources(this.buttonDrawCur, "buttonDrawCur");
            this.buttonDrawCur.Name = "buttonDrawCur";
            this.buttonDrawCur.UseVisualStyleBackColor = true;
            this.buttonDrawCur.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonDefault
            // 
            resources.ApplyResources(this.buttonDefault, "buttonDefault");
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnReadCFG
            // 
            resources.ApplyResources(this.btnReadCFG, "btnReadCFG");
            this.btnReadCFG.Name = "btnReadCFG";
            this.btnReadCFG.UseVisualStyleBackColor = true;
            this.btnReadCFG.Click += new System.EventHandler(this.btnReadCFG_Click);
            this.btnReadCFG.MouseLeave += new System.EventHandler(this.btnReadCFG_MouseLeave);
            this.btnReadCFG.MouseHover += new System.EventHandler(this.btnReadCFG_MouseHover);
            // 
            // btnSaveCFG
            // 
            resources.ApplyResources(this.btnSaveCFG, "btnSaveCFG");
            this.btnSaveCFG.Name = "btnSaveCFG";
            this.btnSaveCFG.UseVisualStyleBackColor = true;
            this.btnSaveCFG.Click += new System.EventHandler(this.btnSaveCFG_Click);
            this.btnSaveCFG.MouseLeave += new System.EventHandler(this.btnSaveCFG_MouseLeave);
            this.btnSaveCFG.MouseHover += new System.EventHandler(this.btnSaveCFG_MouseHover);
            // 
            // buttonClrOffset
            // 
            resources.ApplyResources(this.buttonClrOffset, "buttonClrOffset");
            this.buttonClrOffset.Name = "buttonClrOffset";
            this.buttonClrOffset.UseVisualStyleBackColor = true;
            this.buttonClrOffset.Click += new System.EventHandler(this.buttonClrOffset_Click);
            // 
            // CheckOffLine
            // 
            resources.ApplyResources(this.CheckOffLine, "CheckOffLine");
            this.CheckOffLine.Name = "CheckOffLine";
            this.CheckOffLine.UseVisualStyleBackColor = true;
            this.CheckOffLine.CheckedChanged += new System.EventHandler(this.CheckOffLine_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.comboBoxHold);
            this.groupBox8.Controls.Add(this.comboBoxInDim);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBoxHold
            // 
            this.comboBoxHold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHold.FormattingEnabled = true;
            this.comboBoxHold.Items.AddRange(new object[] {
            resources.GetString("comboBoxHold.Items"),
            resources.GetString("comboBoxHold.Items1"),
            resources.GetString("comboBoxHold.Items2"),
            resources.GetString("comboBoxHold.Items3"),
            resources.GetString("comboBoxHold.Items4"),
            resources.GetString("comboBoxHold.Items5")});
            resources.ApplyResources(this.comboBoxHold, "comboBoxHold");
            this.comboBoxHold.Name = "comboBoxHold";
            // 
            // comboBoxInDim
            // 
            this.comboBoxInDim.FormattingEnabled = true;
            this.comboBoxInDim.Items.AddRange(new object[] {
            resources.GetString("comboBoxInDim.Items"),
            resources.GetString("comboBoxInDim.Items1"),
            resources.GetString("comboBoxInDim.Items2"),
            resources.GetString("comboBoxInDim.Items3"),
            resources.GetString("comboBoxInDim.Items4"),
            resources.GetString("comboBoxInDim.Items5"),
            resources.GetString("comboBoxInDim.Items6"),
            resources.GetString("comboBoxInDim.Items7"),
            resources.GetString("comboBoxInDim.Items8"),
            resources.GetString("comboBoxInDim.Items9")});
            resources.ApplyResources(this.comboBoxInDim, "comboBoxInDim");
            this.comboBoxInDim.Name = "comboBoxInDim";
            this.comboBoxInDim.TextChanged += new System.EventHandler(this.comboBoxInDim_TextChanged);
            this.comboBoxInDim.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxInDim_KeyPress);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CheckOffLine);
            this.groupBox1.Controls.Add(this.textBoxProMode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBoxProMode
            // 
            resources.ApplyResources(this.textBoxProMode, "textBoxProMode");
            this.textBoxProMode.Name = "textBoxProMode";
            this.textBoxProMode.ReadOnly = true;
            // 
            // tm
            // 
            this.tm.Interval = 20;
            this.tm.Tick += new System.EventHandler(this.tm_Tick);
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPort, "comboBoxPort");
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.TextChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            this.label7.MouseHover += new System.EventHandler(this.label7_MouseHover);
            // 
            // btnReadDriver
            // 
            resources.ApplyResources(this.btnReadDriver, "btnReadDriver");
            this.btnReadDriver.Name = "btnReadDriver";
            this.btnReadDriver.UseVisualStyleBackColor = true;
            this.btnReadDriver.Click += new System.EventHandler(this.btnReadDriver_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox2.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // TDDMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBoxMidNight);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnReadDriver);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnWriteDriver);
            this.Controls.Add(this.buttonClrOffset);
            this.Controls.Add(this.btnSaveCFG);
            this.Controls.Add(this.btnReadCFG);
            this.Controls.Add(this.buttonDrawCur);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.btnChinese);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.groupBoxPWMDim);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TDDMain";
            this.Activated += new System.EventHandler(this.TDDMain_Activated);
            this.Load += new System.EventHandler(this.TDDMain_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TDDMain_KeyUp);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBoxPWMDim.ResumeLayout(false);
            this.groupBoxPWMDim.PerformLayout();
            this.groupBoxMidNight.ResumeLayout(false);
            this.groupBoxMidNight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comModel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioBtnPer;
        private System.Windows.Forms.RadioButton radioBtnStpDim;
        private System.Windows.Forms.RadioButton radioBtnMid;
        private System.Windows.Forms.RadioButton radioBtnTimer;
        private System.Windows.Forms.GroupBox groupBoxPWMDim;
        private System.Windows.Forms.ComboBox comboBoxStepNo;
        private System.Windows.Forms.ComboBox comboBoxPWM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxMidNight;
        private System.Windows.Forms.ComboBox comboBoxTotalTimeSecond;
        private System.Windows.Forms.ComboBox comboBoxMidNight;
        private System.Windows.Forms.ComboBox comboBoxTotalTime;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnChinese;
        private System.Windows.Forms.Button btnWriteDriver;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.Button buttonDrawCur;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button btnReadCFG;
        private System.Windows.Forms.Button btnSaveCFG;
        private System.Windows.Forms.Button buttonClrOffset;
        private System.Windows.Forms.CheckBox CheckOffLine;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxHold;
        private System.Windows.Forms.ComboBox comboBoxInDim;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxActualMin;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBoxActualHours;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxProMode;
        private System.Windows.Forms.Timer tm;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comSeries;
        private System.Windows.Forms.Button btnReadDriver;
        private System.Windows.Forms.RadioButton radioBtnPWMDim;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
