/*
 * Edits a six-stage lighting schedule whose values live in the shared GlobalClass.lightLevel1 to
 * lightLevel6 fields. Each stage has a brightness slider and, when GlobalClass.ColorSgFg is set, a
 * cold-share slider; stages one to five also have a hold time in quarter-hour steps and a fade
 * time in minutes. Every slider's ValueChanged handler writes its value into the globals, runs one
 * or more correction passes (SetDim, ChartTraditionalTimer or SetLimtColdDim) and finally calls
 * ClassTradionalTime.ChartStepDim on the caller's chart. The correction passes write values back
 * into the sliders, and a changed TrackBar value raises ValueChanged again, so handlers re-enter
 * one another until the values stop changing. The form sits beside a main form and drags it along
 * when moved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using CommonTimerFun.ClassLib;
using System.Windows.Forms.DataVisualization.Charting;

namespace DALRIVIK
{
    /// <summary>
    /// Form that owns the sliders; apart from the move flag, the dimming flag and SumTimer it keeps
    /// no schedule state of its own, so every handler reads and writes the same GlobalClass fields.
    /// </summary>
    public class TradionalTime : System.Windows.Forms.Form
    {
        #region 对象引用

        /// <summary>
        /// Chart supplied by the caller; the Chart created here is replaced in the constructor, and
        /// every handler passes the replacement to ClassTradionalTime.ChartStepDim after it has
        /// updated the globals.
        /// </summary>
        public Chart chartTim = new Chart();

        /// <summary>
        /// Main form this window is docked beside; the placeholder is replaced by the constructor
        /// argument, and both TradionalTime_Load and TradionalTime_Move position against it.
        /// </summary>
        private Form frmCDCmain = new Form();
        /// <summary>
        /// Caller's combo boxes, replaced in the constructor by the passed array; the
        /// default-settings button writes indices 0, 1, 2 and, when GlobalClass.ColorSgFg is set,
        /// 6, so the array passed in must then hold at least seven boxes even though this
        /// placeholder has six.
        /// </summary>
        private ComboBox[] ComboxInitTimer = new ComboBox[6];
        /// <summary>
        /// Helper whose LimitColdDim is given a stage's brightness together with that stage's
        /// cold-share slider and cold-share field, both by reference, after brightness or
        /// cold-share changes.
        /// </summary>
        GClassTime GclsTim = new GClassTime();

        #endregion 对象引用

        #region 数值定义

        /// <summary>
        /// Stays false until TradionalTime_Load has placed this form, so the LocationChanged events
        /// raised during construction and the first placement never move the main form.
        /// </summary>
        private bool IsMove = false;
        /// <summary>
        /// Value from the constructor, passed unchanged to ClassFuncation.SetEnDim for every stage
        /// in SetDim.
        /// </summary>
        private bool IsOpenDim = false;
        /// <summary>
        /// Total length of stages one to five in hours, recomputed by ChartTraditionalTimer as hold
        /// hours plus hold and fade minutes divided by 60; for example holds of 10H0M, 8H0M and
        /// 2H0M with no fades give 20.
        /// </summary>
        private float SumTimer = 0;

        #endregion 数值定义

        #region 窗体设计

        /// <summary>
        /// frmCDCmain is assigned before InitializeComponent and the other arguments after it. The
        /// two fonts are set after InitializeComponent so they replace what the resource file
        /// applied, and they are sized in pixels (GraphicsUnit.Pixel) rather than points.
        /// </summary>
        public TradionalTime(Chart chartTimer, Form frmmain, bool IsEn, ComboBox[] CombTimer)
        {
            this.frmCDCmain = frmmain;
            InitializeComponent();
            this.chartTim = chartTimer;
            this.IsOpenDim = IsEn;
            this.ComboxInitTimer = CombTimer;
            toolStripButtonTraDefault.Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
        }

        /// <summary>
        /// Handles LocationChanged: once IsMove is true the main form follows this one, keeping the
        /// same top edge and a left edge 30 pixels to the right, which mirrors the 30-pixel offset
        /// used when the form is placed on load.
        /// </summary>
        private void TradionalTime_Move(object sender, EventArgs e)
        {
            if (IsMove == true)
            {
                frmCDCmain.Top = this.Top;
                frmCDCmain.Left = this.Left + 30;
            }
        }

        /// <summary>
        /// Order matters here: Init pushes the global values into the sliders first, and their
        /// handlers run while IsMove is still false; then the form is placed 30 pixels left of the
        /// main form, and only after that is IsMove set so later moves drag the main form along.
        /// The tooltip text comes from TransCtr.ReturnString, which is given an English and a
        /// Chinese string, and SetColorTempUI chooses the layout last.
        /// </summary>
        private void TradionalTime_Load(object sender, EventArgs e)
        {
            Init();
            this.Location = new Point(frmCDCmain.Location.X - 30, frmCDCmain.Location.Y);
            IsMove = true;
            toolStripButtonTraDefault.ToolTipText = TransCtr.ReturnString("Restore the default settings", "默认曲线设置");
            SetColorTempUI();
        }

        #endregion 窗体设计

        #region 加载数据

        /// <summary>
        /// Chooses one of two fixed layouts by GlobalClass.ColorSgFg. When it is set, the form is
        /// 573 by 734, each stage box is 552 wide and all cold-share sliders and their labels are
        /// shown. When it is not set, the form is 511 by 700, the boxes are 497 wide and the
        /// cold-share controls are hidden. Both branches reposition the brightness, hold and fade
        /// rows of every box, so a control added to a stage box needs coordinates in each branch.
        /// </summary>
        private void SetColorTempUI()
        {
            if (GlobalClass.ColorSgFg)
            {
                // Stage boxes are 120 pixels tall and stacked 120 apart starting at y 25; the
                // sixth box is only 74 tall because it holds brightness and cold share but no hold
                // or fade rows.
                this.Size = new System.Drawing.Size(573, 734);
                groupBox1.Size = new System.Drawing.Size(552, 120);
                groupBox2.Size = new System.Drawing.Size(552, 120);
                groupBox3.Size = new System.Drawing.Size(552, 120);
                groupBox4.Size = new System.Drawing.Size(552, 120);
                groupBox5.Size = new System.Drawing.Size(552, 120);
                groupBox6.Size = new System.Drawing.Size(552, 74);
                groupBox1.Location = new System.Drawing.Point(8, 25);
                groupBox2.Location = new System.Drawing.Point(8, 145);
                groupBox3.Location = new System.Drawing.Point(8, 265);
                groupBox4.Location = new System.Drawing.Point(8, 385);
                groupBox5.Location = new System.Drawing.Point(8, 505);
                groupBox6.Location = new System.Drawing.Point(8, 625);
                // The cold-share sliders and their labels for all six stages are visible only in
                // this layout.
                trackBarColdDim1.Visible = true;
                trackBarColdDim2.Visible = true;
                trackBarColdDim3.Visible = true;
                trackBarColdDim4.Visible = true;
                trackBarColdDim5.Visible = true;
                trackBarColdDim6.Visible = true;
                labelColdDimZ1.Visible = true;
                labelColdDimZ2.Visible = true;
                labelColdDimZ3.Visible = true;
                labelColdDimZ4.Visible = true;
                labelColdDimZ5.Visible = true;
                labelColdDimZ6.Visible = true;
                labelColdDimH1.Visible = true;
                labelColdDimH2.Visible = true;
                labelColdDimH3.Visible = true;
                labelColdDimH4.Visible = true;
                labelColdDimH5.Visible = true;
                labelColdDimH6.Visible = true;
                labelColdDim1.Visible = true;
                labelColdDim2.Visible = true;
                labelColdDim3.Visible = true;
                labelColdDim4.Visible = true;
                labelColdDim5.Visible = true;
                labelColdDim6.Visible = true;
                labelColdDimVa1.Visible = true;
                labelColdDimVa2.Visible = true;
                labelColdDimVa3.Visible = true;
                labelColdDimVa4.Visible = true;
                labelColdDimVa5.Visible = true;
                labelColdDimVa6.Visible = true;
                // In this layout each slider starts at x 29 with its caption to the left of it,
                // and the rows sit at y 18 for brightness, 64 for hold and 87 for fade inside each
                // box, with the value label at x 501.
                label17.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim1.Size = new System.Drawing.Size(339, 20);
                hScrollBarDim1.Location = new System.Drawing.Point(29, 19);
                label14.Location = new System.Drawing.Point(367, 18);
                label.Location = new System.Drawing.Point(417, 18);
                labelDim1.Location = new System.Drawing.Point(501, 18);
                label3.Location = new System.Drawing.Point(6, 64);
                hScrollBarHoldTim1.Location = new System.Drawing.Point(29, 65);
                hScrollBarHoldTim1.Size = new System.Drawing.Size(339, 20);
                label1.Location = new System.Drawing.Point(367, 64);
                label6.Location = new System.Drawing.Point(414, 64);
                labelHoldTim1.Location = new System.Drawing.Point(501, 64);
                label2.Location = new System.Drawing.Point(15, 87);
                hScrollBarFadTim1.Location = new System.Drawing.Point(29, 88);
                hScrollBarFadTim1.Size = new System.Drawing.Size(339, 20);
                label7.Location = new System.Drawing.Point(367, 87);
                label8.Location = new System.Drawing.Point(414, 87);
                labelFadTim1.Location = new System.Drawing.Point(501, 87);
                label25.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim2.Size = new System.Drawing.Size(339, 20);
                hScrollBarDim2.Location = new System.Drawing.Point(29, 19);
                label28.Location = new System.Drawing.Point(367, 18);
                label20.Location = new System.Drawing.Point(417, 18);
                labelDim2.Location = new System.Drawing.Point(501, 18);
                label12.Location = new System.Drawing.Point(6, 64);
                hScrollBarHoldTim2.Size = new System.Drawing.Size(339, 20);
                hScrollBarHoldTim2.Location = new System.Drawing.Point(29, 65);
                label16.Location = new System.Drawing.Point(367, 64);
                label15.Location = new System.Drawing.Point(414, 64);
                labelHoldTim2.Location = new System.Drawing.Point(501, 64);
                label5.Location = new System.Drawing.Point(15, 87);
                hScrollBarFadTim2.Location = new System.Drawing.Point(29, 88);
                hScrollBarFadTim2.Size = new System.Drawing.Size(339, 20);
                label9.Location = new System.Drawing.Point(367, 87);
                label10.Location = new System.Drawing.Point(414, 87);
                labelFadTim2.Location = new System.Drawing.Point(501, 87);
                label39.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim3.Location = new System.Drawing.Point(29, 19);
                hScrollBarDim3.Size = new System.Drawing.Size(339, 20);
                label43.Location = new System.Drawing.Point(367, 18);
                label29.Location = new System.Drawing.Point(417, 18);
                labelDim3.Location = new System.Drawing.Point(501, 18);
                label27.Location = new System.Drawing.Point(6, 64);
                hScrollBarHoldTim3.Location = new System.Drawing.Point(29, 65);
                hScrollBarHoldTim3.Size = new System.Drawing.Size(339, 20);
                label32.Location = new System.Drawing.Point(367, 64);
                label24.Location = new System.Drawing.Point(414, 64);
                labelHoldTim3.Location = new System.Drawing.Point(501, 64);
                label21.Location = new System.Drawing.Point(15, 87);
                hScrollBarFadTim3.Location = new System.Drawing.Point(29, 88);
                hScrollBarFadTim3.Size = new System.Drawing.Size(339, 20);
                label26.Location = new System.Drawing.Point(367, 87);
                label13.Location = new System.Drawing.Point(414, 87);
                labelFadTim3.Location = new System.Drawing.Point(501, 87);
                label49.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim4.Location = new System.Drawing.Point(29, 19);
                hScrollBarDim4.Size = new System.Drawing.Size(339, 20);
                label50.Location = new System.Drawing.Point(367, 18);
                label38.Location = new System.Drawing.Point(417, 18);
                labelDim4.Location = new System.Drawing.Point(501, 18);
                label34.Location = new System.Drawing.Point(6, 64);
                hScrollBarHoldTim4.Location = new System.Drawing.Point(29, 65);
                hScrollBarHoldTim4.Size = new System.Drawing.Size(339, 20);
                label45.Location = new System.Drawing.Point(367, 64);
                label33.Location = new System.Drawing.Point(414, 64);
                labelHoldTim4.Location = new System.Drawing.Point(501, 64);
                label23.Location = new System.Drawing.Point(15, 87);
                hScrollBarFadTim4.Location = new System.Drawing.Point(29, 88);
                hScrollBarFadTim4.Size = new System.Drawing.Size(339, 20);
                label30.Location = new System.Drawing.Point(367, 87);
                label22.Location = new System.Drawing.Point(414, 87);
                labelFadTim4.Location = new System.Drawing.Point(501, 87);
                label54.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim5.Location = new System.Drawing.Point(29, 19);
                hScrollBarDim5.Size = new System.Drawing.Size(339, 20);
                label55.Location = new System.Drawing.Point(367, 18);
                label47.Location = new System.Drawing.Point(417, 18);
                labelDim5.Location = new System.Drawing.Point(501, 18);
                label41.Location = new System.Drawing.Point(6, 64);
                hScrollBarHoldTim5.Location = new System.Drawing.Point(29, 65);
                hScrollBarHoldTim5.Size = new System.Drawing.Size(339, 20);
                label51.Location = new System.Drawing.Point(367, 64);
                label42.Location = new System.Drawing.Point(414, 64);
                labelHoldTim5.Location = new System.Drawing.Point(501, 64);
                label37.Location = new System.Drawing.Point(15, 87);
                hScrollBarFadTim5.Location = new System.Drawing.Point(29, 88);
                hScrollBarFadTim5.Size = new System.Drawing.Size(339, 20);
                label40.Location = new System.Drawing.Point(367, 87);
                label31.Location = new System.Drawing.Point(414, 87);
                labelFadTim5.Location = new System.Drawing.Point(501, 87);
                // Stage six gets only a brightness row because it has no hold or fade controls.
                label57.Location = new System.Drawing.Point(4, 18);
                hScrollBarDim6.Location = new System.Drawing.Point(29, 19);
                hScrollBarDim6.Size = new System.Drawing.Size(339, 20);
                label44.Location = new System.Drawing.Point(367, 18);
                label56.Location = new System.Drawing.Point(417, 18);
                labelDim6.Location = new System.Drawing.Point(501, 18);
            }
            else
            {
                // Compact layout: the boxes are 116 tall (55 for stage six) and placed at y 25,
                // 142, 259, 377, 493 and 610.
                this.Size = new System.Drawing.Size(511, 700);
                groupBox1.Size = new System.Drawing.Size(497, 116);
                groupBox2.Size = new System.Drawing.Size(497, 116);
                groupBox3.Size = new System.Drawing.Size(497, 116);
                groupBox4.Size = new System.Drawing.Size(497, 116);
                groupBox5.Size = new System.Drawing.Size(497, 116);
                groupBox6.Size = new System.Drawing.Size(497, 55);
                groupBox1.Location = new System.Drawing.Point(4, 25);
                groupBox2.Location = new System.Drawing.Point(4, 142);
                groupBox3.Location = new System.Drawing.Point(4, 259);
                groupBox4.Location = new System.Drawing.Point(4, 377);
                groupBox5.Location = new System.Drawing.Point(4, 493);
                groupBox6.Location = new System.Drawing.Point(4, 610);
                // The cold-share controls are hidden here but remain wired, so any code that sets
                // their Value still runs the trackBarColdDim handlers.
                trackBarColdDim1.Visible = false;
                trackBarColdDim2.Visible = false;
                trackBarColdDim3.Visible = false;
                trackBarColdDim4.Visible = false;
                trackBarColdDim5.Visible = false;
                trackBarColdDim6.Visible = false;
                labelColdDimZ1.Visible = false;
                labelColdDimZ2.Visible = false;
                labelColdDimZ3.Visible = false;
                labelColdDimZ4.Visible = false;
                labelColdDimZ5.Visible = false;
                labelColdDimZ6.Visible = false;
                labelColdDimH1.Visible = false;
                labelColdDimH2.Visible = false;
                labelColdDimH3.Visible = false;
                labelColdDimH4.Visible = false;
                labelColdDimH5.Visible = false;
                labelColdDimH6.Visible = false;
                labelColdDim1.Visible = false;
                labelColdDim2.Visible = false;
                labelColdDim3.Visible = false;
                labelColdDim4.Visible = false;
                labelColdDim5.Visible = false;
                labelColdDim6.Visible = false;
                labelColdDimVa1.Visible = false;
                labelColdDimVa2.Visible = false;
                labelColdDimVa3.Visible = false;
                labelColdDimVa4.Visible = false;
                labelColdDimVa5.Visible = false;
                labelColdDimVa6.Visible = false;
                // Here the sliders start at x 7 and are 348 wide, the rows sit at y 17, 48 and 81,
                // and the captions move below their sliders to y 35, 68 and 99.
                label17.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim1.Location = new System.Drawing.Point(7, 17);
                hScrollBarDim1.Size = new System.Drawing.Size(348, 20);
                label14.Location = new System.Drawing.Point(310, 35);
                label.Location = new System.Drawing.Point(353, 15);
                labelDim1.Location = new System.Drawing.Point(444, 15);
                label3.Location = new System.Drawing.Point(9, 68);
                hScrollBarHoldTim1.Location = new System.Drawing.Point(7, 48);
                hScrollBarHoldTim1.Size = new System.Drawing.Size(348, 20);
                label1.Location = new System.Drawing.Point(319, 68);
                label6.Location = new System.Drawing.Point(353, 47);
                labelHoldTim1.Location = new System.Drawing.Point(441, 47);
                label2.Location = new System.Drawing.Point(9, 99);
                hScrollBarFadTim1.Location = new System.Drawing.Point(7, 81);
                hScrollBarFadTim1.Size = new System.Drawing.Size(348, 20);
                label7.Location = new System.Drawing.Point(328, 99);
                label8.Location = new System.Drawing.Point(353, 79);
                labelFadTim1.Location = new System.Drawing.Point(438, 79);
                label25.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim2.Size = new System.Drawing.Size(348, 20);
                hScrollBarDim2.Location = new System.Drawing.Point(7, 17);
                label28.Location = new System.Drawing.Point(310, 35);
                label20.Location = new System.Drawing.Point(353, 15);
                labelDim2.Location = new System.Drawing.Point(444, 15);
                label12.Location = new System.Drawing.Point(9, 68);
                hScrollBarHoldTim2.Size = new System.Drawing.Size(348, 20);
                hScrollBarHoldTim2.Location = new System.Drawing.Point(7, 48);
                label16.Location = new System.Drawing.Point(319, 68);
                label15.Location = new System.Drawing.Point(353, 47);
                labelHoldTim2.Location = new System.Drawing.Point(441, 47);
                label5.Location = new System.Drawing.Point(9, 99);
                hScrollBarFadTim2.Location = new System.Drawing.Point(7, 81);
                hScrollBarFadTim2.Size = new System.Drawing.Size(348, 20);
                label9.Location = new System.Drawing.Point(328, 99);
                label10.Location = new System.Drawing.Point(353, 79);
                labelFadTim2.Location = new System.Drawing.Point(438, 79);
                label39.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim3.Location = new System.Drawing.Point(7, 17);
                hScrollBarDim3.Size = new System.Drawing.Size(348, 20);
                label43.Location = new System.Drawing.Point(310, 35);
                label29.Location = new System.Drawing.Point(353, 15);
                labelDim3.Location = new System.Drawing.Point(444, 15);
                label27.Location = new System.Drawing.Point(9, 68);
                hScrollBarHoldTim3.Location = new System.Drawing.Point(7, 48);
                hScrollBarHoldTim3.Size = new System.Drawing.Size(348, 20);
                label32.Location = new System.Drawing.Point(319, 68);
                label24.Location = new System.Drawing.Point(353, 47);
                labelHoldTim3.Location = new System.Drawing.Point(441, 47);
                label21.Location = new System.Drawing.Point(9, 99);
                hScrollBarFadTim3.Location = new System.Drawing.Point(7, 81);
                hScrollBarFadTim3.Size = new System.Drawing.Size(348, 20);
                label26.Location = new System.Drawing.Point(328, 99);
                label13.Location = new System.Drawing.Point(353, 79);
                labelFadTim3.Location = new System.Drawing.Point(438, 79);
                label49.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim4.Location = new System.Drawing.Point(7, 17);
                hScrollBarDim4.Size = new System.Drawing.Size(348, 20);
                label50.Location = new System.Drawing.Point(310, 35);
                label38.Location = new System.Drawing.Point(353, 15);
                labelDim4.Location = new System.Drawing.Point(444, 15);
                label34.Location = new System.Drawing.Point(9, 68);
                hScrollBarHoldTim4.Location = new System.Drawing.Point(7, 48);
                hScrollBarHoldTim4.Size = new System.Drawing.Size(348, 20);
                label45.Location = new System.Drawing.Point(319, 68);
                label33.Location = new System.Drawing.Point(353, 47);
                labelHoldTim4.Location = new System.Drawing.Point(441, 47);
                label23.Location = new System.Drawing.Point(9, 99);
                hScrollBarFadTim4.Location = new System.Drawing.Point(7, 81);
                hScrollBarFadTim4.Size = new System.Drawing.Size(348, 20);
                label30.Location = new System.Drawing.Point(328, 99);
                label22.Location = new System.Drawing.Point(353, 79);
                labelFadTim4.Location = new System.Drawing.Point(438, 79);
                label54.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim5.Location = new System.Drawing.Point(7, 17);
                hScrollBarDim5.Size = new System.Drawing.Size(348, 20);
                label55.Location = new System.Drawing.Point(310, 35);
                label47.Location = new System.Drawing.Point(353, 15);
                labelDim5.Location = new System.Drawing.Point(444, 15);
                label41.Location = new System.Drawing.Point(9, 68);
                hScrollBarHoldTim5.Location = new System.Drawing.Point(7, 48);
                hScrollBarHoldTim5.Size = new System.Drawing.Size(348, 20);
                label51.Location = new System.Drawing.Point(319, 68);
                label42.Location = new System.Drawing.Point(353, 47);
                labelHoldTim5.Location = new System.Drawing.Point(441, 47);
                label37.Location = new System.Drawing.Point(9, 99);
                hScrollBarFadTim5.Location = new System.Drawing.Point(7, 81);
                hScrollBarFadTim5.Size = new System.Drawing.Size(348, 20);
                label40.Location = new System.Drawing.Point(328, 99);
                label31.Location = new System.Drawing.Point(353, 79);
                labelFadTim5.Location = new System.Drawing.Point(438, 79);
                label57.Location = new System.Drawing.Point(9, 35);
                hScrollBarDim6.Location = new System.Drawing.Point(7, 17);
                hScrollBarDim6.Size = new System.Drawing.Size(348, 20);
                label44.Location = new System.Drawing.Point(310, 35);
                label56.Location = new System.Drawing.Point(353, 15);
                labelDim6.Location = new System.Drawing.Point(444, 15);
            }
        }
        /// <summary>
        /// Reapplies the form's resource values, keyed by control name, to each top-level control
        /// and to the direct children of every GroupBox. Controls nested more deeply are not
        /// visited, and the toolstrip buttons are not in any Controls collection, so they are not
        /// reached either.
        /// </summary>
        private void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(TradionalTime));
            foreach (Control item in this.Controls)
            {
                Resources.ApplyResources(item, item.Name);
                if (item is GroupBox)
                {
                    foreach (Control item2 in item.Controls)
                    {
                        Resources.ApplyResources(item2, item2.Name);
                    }
                }
            }
        }
        /// <summary>
        /// Copies every stage's stored values from GlobalClass into its sliders and value labels.
        /// Each Value assignment that changes a slider raises ValueChanged, so the wired handlers
        /// run in the middle of Init and may write corrected values back into the globals before
        /// later lines read them. Stored values must lie inside each slider's range (0 to 100, 0 to
        /// 72 or 0 to 60), because a TrackBar throws on an out-of-range Value and Init has no
        /// catch.
        /// </summary>
        private void Init()
        {
            hScrollBarDim1.Value = Convert.ToInt16(GlobalClass.lightLevel1.Dim1);
            labelDim1.Text = GlobalClass.lightLevel1.Dim1 + "%";
            trackBarColdDim1.Value = Convert.ToInt16(GlobalClass.lightLevel1.ColdDim1);
            labelColdDimVa1.Text = GlobalClass.lightLevel1.ColdDim1 + "%";
            // Each hold slider takes four steps per hour plus the quarter index from
            // SwitchHoldTime; for example HoldtimeH1 "2" with HoldtimeM1 "15" gives 4 * 2 + 1 = 9.
            hScrollBarHoldTim1.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1) + SwitchHoldTime(GlobalClass.lightLevel1.HoldtimeM1);
            labelHoldTim1.Text = GlobalClass.lightLevel1.HoldtimeH1 + "H" + GlobalClass.lightLevel1.HoldtimeM1 + "M";
            hScrollBarFadTim1.Value = Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1);
            // The fade label always shows zero hours, because fade times are kept as minutes from
            // 0 to 60.
            labelFadTim1.Text ="0H" + GlobalClass.lightLevel1.FadtimeM1 + "M";
            hScrollBarDim2.Value = Convert.ToInt16(GlobalClass.lightLevel2.Dim2);
            labelDim2.Text = GlobalClass.lightLevel2.Dim2 + "%";
            trackBarColdDim2.Value = Convert.ToInt16(GlobalClass.lightLevel2.ColdDim2);
            labelColdDimVa2.Text = GlobalClass.lightLevel2.ColdDim2 + "%";
            hScrollBarHoldTim2.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + SwitchHoldTime(GlobalClass.lightLevel2.HoldtimeM2);
            labelHoldTim2.Text = GlobalClass.lightLevel2.HoldtimeH2 + "H" + GlobalClass.lightLevel2.HoldtimeM2 + "M";
            hScrollBarFadTim2.Value = Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2);
            labelFadTim2.Text = "0H" + GlobalClass.lightLevel2.FadtimeM2 + "M";
            hScrollBarDim3.Value = Convert.ToInt16(GlobalClass.lightLevel3.Dim3);
            labelDim3.Text = GlobalClass.lightLevel3.Dim3 + "%";
            trackBarColdDim3.Value = Convert.ToInt16(GlobalClass.lightLevel3.ColdDim3);
            labelColdDimVa3.Text = GlobalClass.lightLevel3.ColdDim3 + "%";
            hScrollBarHoldTim3.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + SwitchHoldTime(GlobalClass.lightLevel3.HoldtimeM3);
            labelHoldTim3.Text = GlobalClass.lightLevel3.HoldtimeH3 + "H" + GlobalClass.lightLevel3.HoldtimeM3 + "M";
            hScrollBarFadTim3.Value = Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3);
            labelFadTim3.Text = "0H" + GlobalClass.lightLevel3.FadtimeM3 + "M";
            hScrollBarDim4.Value = Convert.ToInt16(GlobalClass.lightLevel4.Dim4);
            labelDim4.Text = GlobalClass.lightLevel4.Dim4 + "%";
            trackBarColdDim4.Value = Convert.ToInt16(GlobalClass.lightLevel4.ColdDim4);
            labelColdDimVa4.Text = GlobalClass.lightLevel4.ColdDim4 + "%";
            hScrollBarHoldTim4.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) + SwitchHoldTime(GlobalClass.lightLevel4.HoldtimeM4);
            labelHoldTim4.Text = GlobalClass.lightLevel4.HoldtimeH4 + "H" + GlobalClass.lightLevel4.HoldtimeM4 + "M";
            hScrollBarFadTim4.Value = Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4);
            labelFadTim4.Text = "0H" + GlobalClass.lightLevel4.FadtimeM4 + "M";
            hScrollBarDim5.Value = Convert.ToInt16(GlobalClass.lightLevel5.Dim5);
            labelDim5.Text = GlobalClass.lightLevel5.Dim5 + "%";
            trackBarColdDim5.Value = Convert.ToInt16(GlobalClass.lightLevel5.ColdDim5);
            labelColdDimVa5.Text = GlobalClass.lightLevel5.ColdDim5 + "%";
            hScrollBarHoldTim5.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + SwitchHoldTime(GlobalClass.lightLevel5.HoldtimeM5);
            labelHoldTim5.Text = GlobalClass.lightLevel5.HoldtimeH5 + "H" + GlobalClass.lightLevel5.HoldtimeM5 + "M";
            hScrollBarFadTim5.Value = Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5);
            labelFadTim5.Text = "0H" + GlobalClass.lightLevel5.FadtimeM5 + "M";
            // Stage 6 has a brightness level and a cold share, but no hold or fade time.
            hScrollBarDim6.Value = Convert.ToInt16(GlobalClass.lightLevel6.Dim6);
            labelDim6.Text = GlobalClass.lightLevel6.Dim6 + "%";
            trackBarColdDim6.Value = Convert.ToInt16(GlobalClass.lightLevel6.ColdDim6);
            labelColdDimVa6.Text = GlobalClass.lightLevel6.ColdDim6 + "%";
        }
        /// <summary>
        /// 滚动条当前时间
        /// </summary>
        private int SwitchHoldTime(string ss)
        {
            // Maps a stored hold-minute string to its quarter-hour index: "0" gives 0, "15" gives
            // 1, "30" gives 2 and "45" gives 3. Any other text, including the "00" that
            // ChartTrditionalHoldTime writes, falls to the default and gives 0, which is the same
            // index as zero minutes.
            int returnint = 0;
            switch (ss)
            {
                case "0":
                    returnint = 0;
                    break;
                case "15":
                    returnint = 1;
                    break;
                case "30":
                    returnint = 2;
                    break;
                case "45":
                    returnint = 3;
                    break;
                default: break;
            }
            return returnint;
        }
        #endregion 加载数据

        /// <summary>
        /// 曲线显示传统静态时间
        /// </summary>
        private void ChartTrditionalHoldTime(float SumTimer, double HoldtimeTotal, ref string HoldHours, ref string HoldMinutes)
        {
            // Shortens a stage's hold to what remains after removing the overrun SumTimer - 19
            // hours, writing the whole hours and the minutes rounded down to a quarter hour.
            // Example: HoldtimeTotal 2.5 and SumTimer 20.25 leave 2.5 - 1.25 = 1.25 hours, so
            // HoldHours becomes "1" and 75 % 60 = 15 minutes gives HoldMinutes "15". The SumTimer
            // parameter hides the field of the same name. The caller uses this only when the
            // overrun is no larger than HoldtimeTotal.
            HoldHours = ((int)(HoldtimeTotal - (SumTimer - 19))).ToString();
            int DiffM = (int)(((HoldtimeTotal - (SumTimer - 19)) * 60) % 60.0);
            // Rounds the minute remainder down to a quarter hour: 14 becomes "00", 29 becomes "15"
            // and 44 becomes "30".
            if (DiffM < 15)
            {
                HoldMinutes = "00";
            }
            else if (DiffM < 30)
            {
                HoldMinutes = "15";
            }
            else if (DiffM < 45)
            {
                HoldMinutes = "30";
            }
            else
            {
                HoldMinutes = "45";
            }
        }
        /// <summary>
        /// 总开班时间
        /// </summary>
        private void ChartTraditionalTimer()
        {
            // Enforces a 19-hour cap on stages one to five. It adds the hold hours and the hold
            // and fade minutes into SumTimer, and when the sum is above 19 it clamps every stage
            // with SetSlideMax and then trims only the highest-numbered stage, checked from five
            // down to two, that still has a fade or a hold: its fade first, otherwise its hold,
            // otherwise it clears the stage. Stage one is never trimmed. Afterwards stages two to
            // five are written back into their sliders, whose handlers call this method again, so
            // an overrun left after one pass can be trimmed on the next.
            try
            {
                // Hours and minutes are stored as strings, so Convert.ToInt16 throws on
                // non-numeric text and control passes to the catch below; the minute sum covers
                // both hold and fade minutes of every stage.
                int Hoursshow1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeH1)
                               + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2)
                               + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3)
                               + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4)
                               + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5);

                int Minshow1 = Convert.ToInt16(GlobalClass.lightLevel1.HoldtimeM1)
                             + Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1)
                             + Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeM2)
                             + Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2)
                             + Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeM3)
                             + Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3)
                             + Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeM4)
                             + Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4)
                             + Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeM5)
                             + Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5);
                // Example: holds of 10H0M, 8H0M and 2H30M with a 30-minute fade on stage three
                // give 20 + 60 / 60 = 21 hours.
                SumTimer = Hoursshow1 + ((float)Minshow1 / 60);
                if (SumTimer > 19)
                {
                    // The overrun is split into whole hours and rounded minutes: 21 hours gives
                    // DiffHours 2 and DiffMinutes Math.Round(120 % 60) = 0, while 19.25 hours
                    // gives DiffHours 0 and DiffMinutes 15.
                    int DiffHours = (int)(SumTimer - 19);
                    double DiffM = (SumTimer - 19) * 60;
                    int DiffMinutes = (int)Math.Round(DiffM % 60);
                    // Each stage's fade minutes and total hold in hours are read here, before
                    // SetSlideMax runs, and the branches below work from these values.
                    int Fadtime5 = Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5);
                    double Holdtime5= Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeM5) / 60;
                    double HoldtimeTotal5 = Convert.ToDouble(GlobalClass.lightLevel5.HoldtimeH5) + Holdtime5;
                    
                    int Fadtime4 = Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4);
                    double Holdtime4 = Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeM4) / 60;
                    double HoldtimeTotal4 = Convert.ToDouble(GlobalClass.lightLevel4.HoldtimeH4) + Holdtime4;

                    int Fadtime3 = Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3);
                    double Holdtime3 = Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeM3) / 60;
                    double HoldtimeTotal3 = Convert.ToDouble(GlobalClass.lightLevel3.HoldtimeH3) + Holdtime3;

                    int Fadtime2 = Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2);
                    double Holdtime2 = Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeM2) / 60;
                    double HoldtimeTotal2 = Convert.ToDouble(GlobalClass.lightLevel2.HoldtimeH2) + Holdtime2;

                    int Fadtime1 = Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1);
                    double Holdtime1 = Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeM1) / 60;
                    double HoldtimeTotal1 = Convert.ToDouble(GlobalClass.lightLevel1.HoldtimeH1) + Holdtime1;

                    // Clamps each stage's stored strings to at most 18 hold hours and 60 fade
                    // minutes.
                    SetSlideMax(HoldtimeTotal1, Fadtime1, ref GlobalClass.lightLevel1.HoldtimeH1, ref GlobalClass.lightLevel1.HoldtimeM1, ref GlobalClass.lightLevel1.FadtimeM1);
                    SetSlideMax(HoldtimeTotal2, Fadtime2, ref GlobalClass.lightLevel2.HoldtimeH2, ref GlobalClass.lightLevel2.HoldtimeM2, ref GlobalClass.lightLevel2.FadtimeM2);
                    SetSlideMax(HoldtimeTotal3, Fadtime3, ref GlobalClass.lightLevel3.HoldtimeH3, ref GlobalClass.lightLevel3.HoldtimeM3, ref GlobalClass.lightLevel3.FadtimeM3);
                    SetSlideMax(HoldtimeTotal4, Fadtime4, ref GlobalClass.lightLevel4.HoldtimeH4, ref GlobalClass.lightLevel4.HoldtimeM4, ref GlobalClass.lightLevel4.FadtimeM4);
                    SetSlideMax(HoldtimeTotal5, Fadtime5, ref GlobalClass.lightLevel5.HoldtimeH5, ref GlobalClass.lightLevel5.HoldtimeM5, ref GlobalClass.lightLevel5.FadtimeM5);

                    // Only the first stage found, counting down from five, is changed, and its
                    // fade is reduced before its hold. Example: stage five with a 30-minute fade
                    // and an overrun of 0.25 hours keeps a 15-minute fade through
                    // ChartTradtionalFadTime.
                    if (Fadtime5 > 0 || HoldtimeTotal5 > 0)
                    {
                        if (Fadtime5 > 0)
                        {
                            ChartTradtionalFadTime(DiffHours, Fadtime5,DiffMinutes, ref GlobalClass.lightLevel5.FadtimeM5);
                        }
                        else if ((SumTimer - 19)<=HoldtimeTotal5)
                        {
                            ChartTrditionalHoldTime(SumTimer, HoldtimeTotal5, ref GlobalClass.lightLevel5.HoldtimeH5, ref GlobalClass.lightLevel5.HoldtimeM5);
                        }
                        else
                        {
                            // The overrun is longer than this stage's whole hold, so the stage is
                            // cleared, and any remaining overrun is left for the next pass through
                            // the slider handlers.
                            GlobalClass.lightLevel5.FadtimeM5 = "0";
                            GlobalClass.lightLevel5.HoldtimeH5 = "0";
                            GlobalClass.lightLevel5.HoldtimeM5 = "0";
                        }
                    }
                    else if (Fadtime4 > 0 || HoldtimeTotal4 > 0)
                    {
                        if (Fadtime4 > 0)
                        {
                            ChartTradtionalFadTime(DiffHours, Fadtime4,DiffMinutes , ref GlobalClass.lightLevel4.FadtimeM4);
                        }
                        else if ((SumTimer - 19) <= HoldtimeTotal4)
                        {
                            ChartTrditionalHoldTime(SumTimer, HoldtimeTotal4, ref GlobalClass.lightLevel4.HoldtimeH4, ref GlobalClass.lightLevel4.HoldtimeM4);
                        }
                        else
                        {
                            GlobalClass.lightLevel4.FadtimeM4 = "0";
                            GlobalClass.lightLevel4.HoldtimeH4 = "0";
                            GlobalClass.lightLevel4.HoldtimeM4 = "0";
                        }
                    }
                    else if (Fadtime3 > 0 || HoldtimeTotal3 > 0)
                    {
                        if (Fadtime3 > 0)
                        {
                            ChartTradtionalFadTime(DiffHours, Fadtime3,DiffMinutes, ref GlobalClass.lightLevel3.FadtimeM3);
                        }
                        else if ((SumTimer - 19) <= HoldtimeTotal3)
                        {
                            ChartTrditionalHoldTime(SumTimer, HoldtimeTotal3, ref GlobalClass.lightLevel3.HoldtimeH3, ref GlobalClass.lightLevel3.HoldtimeM3);
                        }
                        else
                        {
                            GlobalClass.lightLevel3.FadtimeM3 = "0";
                            GlobalClass.lightLevel3.HoldtimeH3 = "0";
                            GlobalClass.lightLevel3.HoldtimeM3 = "0";
                        }
                    }
                    else if (Fadtime2 > 0 || HoldtimeTotal2 > 0)
                    {
                        if (Fadtime2 > 0)
                        {
                            ChartTradtionalFadTime(DiffHours, Fadtime2,DiffMinutes, ref GlobalClass.lightLevel2.FadtimeM2);
                        }
                        else if ((SumTimer - 19) <= HoldtimeTotal2)
                        {
                            ChartTrditionalHoldTime(SumTimer, HoldtimeTotal2, ref GlobalClass.lightLevel2.HoldtimeH2, ref GlobalClass.lightLevel2.HoldtimeM2);
                        }
                        else
                        {
                            GlobalClass.lightLevel2.FadtimeM2 = "0";
                            GlobalClass.lightLevel2.HoldtimeH2 = "0";
                            GlobalClass.lightLevel2.HoldtimeM2 = "0";
                        }
                    }

                    // Stage one's sliders are not refreshed here. Each assignment that changes a
                    // slider raises its ValueChanged handler, which rewrites the stage's globals
                    // from the slider and re-enters this method.
                    hScrollBarFadTim2.Value = Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2);
                    hScrollBarHoldTim2.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel2.HoldtimeH2) + SwitchHoldTime(GlobalClass.lightLevel2.HoldtimeM2);
                    hScrollBarFadTim3.Value = Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3);
                    hScrollBarHoldTim3.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel3.HoldtimeH3) + SwitchHoldTime(GlobalClass.lightLevel3.HoldtimeM3);
                    hScrollBarFadTim4.Value = Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4);
                    hScrollBarHoldTim4.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel4.HoldtimeH4) + SwitchHoldTime(GlobalClass.lightLevel4.HoldtimeM4);
                    hScrollBarFadTim5.Value = Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5);
                    hScrollBarHoldTim5.Value = 4 * Convert.ToInt16(GlobalClass.lightLevel5.HoldtimeH5) + SwitchHoldTime(GlobalClass.lightLevel5.HoldtimeM5);
                }
            }
            catch (Exception ae)
            {
                // Any failure, such as a non-numeric stored string or a slider value outside its
                // range, is shown as the full exception text and the rest of the pass is skipped;
                // the finally block still moves focus to the first stage box.
                MessageBox.Show(ae.ToString());
            }
            finally
            {
                groupBox1.Focus();
            }
        }

        #region 时间跳转
        /// <summary>
        /// 超过时间上线设置显示左值右值
        /// </summary>
        /// <param name="Holdtime">保持时间</param>
        /// <param name="Fadtime">渐变时间</param>
        /// <param name="HoldHours">重新算出保持时间小时数</param>
        /// <param name="HoldMinutes">重新算出保持时间分钟数</param>
        /// <param name="FadMinutes">重新算出渐变时间分钟数</param>
        private void SetSlideMax(double Holdtime, int Fadtime, ref string HoldHours, ref string HoldMinutes, ref string FadMinutes)
        {
            // Clamps a stage's hold and fade independently: a hold above 18 hours becomes "18"
            // hours and "0" minutes, matching the hold slider's maximum of 72 quarter hours, and a
            // fade above 60 becomes "60", the fade slider's maximum. Values at or below the limits
            // are left as they are.
            if (Holdtime > 18)
            {
                HoldHours = "18";
                HoldMinutes = "0";
            }
            if (Fadtime > 60)
            {
                FadMinutes = "60";
            }
        }
        /// <summary>
        /// 渐变时间计算
        /// </summary>
        private void ChartTradtionalFadTime(int DiffHours, int Fadtime, int DiffMinutes, ref string FadTimeM)
        {
            // Takes the overrun out of a fade. If the overrun is an hour or more, or its minutes
            // exceed the fade, the fade becomes "00"; otherwise it is reduced by the overrun
            // minutes. Example: fade 30 with DiffHours 0 and DiffMinutes 15 gives "15",
            // DiffMinutes 40 gives "00", and DiffMinutes exactly 30 takes the else branch and
            // gives "0".
            if (DiffHours >= 1 || (DiffHours < 1 && DiffMinutes > Fadtime))
            {
                FadTimeM = "00";
            }
            else
            {
                Fadtime = Fadtime - DiffMinutes;
                FadTimeM = Fadtime.ToString();
            }
        }

        #endregion

        #region 滚动条

        /// <summary>
        /// Turns a hold slider position counted in quarter hours into the label text "hHmM": k / 4
        /// gives the hours and k % 4 selects 0, 15, 30 or 45 minutes. Example: 9 gives "2H15M", and
        /// the maximum of 72 gives "18H0M". The hold handlers parse this text back into the
        /// globals, so the "H" and "M" markers must remain in the output.
        /// </summary>
        private string ReturnHodeTim(int k)
        {
            string TimeValue = string.Empty;
            int SwithKey = k % 4;
            switch (SwithKey)
            {
                case 0:
                    int numZero = k / 4;
                    TimeValue = numZero.ToString() + "H" + "0" + "M";
                    break;
                case 1:
                    int numOne = k / 4;
                    TimeValue = numOne.ToString() + "H" + "15" + "M";
                    break;
                case 2:
                    int numTwo = k / 4;
                    TimeValue = numTwo.ToString() + "H" + "30" + "M";
                    break;
                case 3:
                    int numThree = k / 4;
                    TimeValue = numThree.ToString() + "H" + "45" + "M";
                    break;
                default:
                    break;
            }
            return TimeValue;
        }
        #region 第一周期

        /// <summary>
        /// 第一周期亮度条
        /// </summary>
        private void hScrollBarDim1_Scroll(object sender, EventArgs e)
        {
            // Wired to ValueChanged, so it also runs when SetDim, Init or the reset button set the
            // slider. It stores the brightness, lets SetDim adjust every stage and push the
            // results back into the sliders, and then has LimitColdDim check this stage's cold
            // share against the brightness as it stands after SetDim. ChartStepDim is called last,
            // after every global for this change has been written.
            GlobalClass.lightLevel1.Dim1 = hScrollBarDim1.Value;
            labelDim1.Text = hScrollBarDim1.Value.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevel1.Dim1, ref trackBarColdDim1, ref GlobalClass.lightLevel1.ColdDim1);
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第一周期保持时间
        /// </summary>
        private void hScrollBarHoldTim1_Scroll(object sender, EventArgs e)
        {
            // Wired to ValueChanged in InitializeComponent despite its _Scroll name. The label is
            // built first and the global hours and minutes are parsed from it: "2H15M" gives "2"
            // from before the H and "15" from between the H and the M. ChartTraditionalTimer then
            // applies the 19-hour cap, which may change the sliders of other stages.
            labelHoldTim1.Text = ReturnHodeTim(hScrollBarHoldTim1.Value);
            GlobalClass.lightLevel1.HoldtimeH1 = labelHoldTim1.Text.Substring(0, labelHoldTim1.Text.IndexOf("H"));
            GlobalClass.lightLevel1.HoldtimeM1 = labelHoldTim1.Text.Substring(labelHoldTim1.Text.IndexOf("H") + 1, labelHoldTim1.Text.IndexOf("M") - labelHoldTim1.Text.IndexOf("H") - 1);
            ChartTraditionalTimer();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第一周期渐变时间
        /// </summary>
        private void hScrollBarFadTim1_Scroll(object sender, EventArgs e)
        {
            // Fade hours are always stored as "0" and the minutes as the slider value from 0 to
            // 60. The cap runs before SetDim, and when GlobalClass.ColorSgFg is set SetLimtColdDim
            // also runs, because both of those passes link a stage to the next one only while its
            // fade minutes are above zero.
            labelFadTim1.Text = "0H" + hScrollBarFadTim1.Value.ToString() + "M";
            GlobalClass.lightLevel1.FadtimeH1 = "0";
            GlobalClass.lightLevel1.FadtimeM1 = hScrollBarFadTim1.Value.ToString();
            ChartTraditionalTimer();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion 第一周期
        #region 第二周期
        /// <summary>
        /// 第二周期亮度条
        /// </summary>
        private void hScrollBarDim2_Scroll(object sender, EventArgs e)
        {
            // Same steps as stage one's brightness handler, except that the label is updated
            // before the global value.
            labelDim2.Text = hScrollBarDim2.Value.ToString() + "%";
            GlobalClass.lightLevel2.Dim2 = hScrollBarDim2.Value;
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevel2.Dim2, ref trackBarColdDim2, ref GlobalClass.lightLevel2.ColdDim2);
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第二周期保持时间
        /// </summary>
        private void hScrollBarHoldTim2_ValueChanged(object sender, EventArgs e)
        {
            // Same label parsing and cap as stage one; stage two is the lowest stage the cap can
            // trim, and only when stages three to five have neither fade nor hold.
            labelHoldTim2.Text = ReturnHodeTim(hScrollBarHoldTim2.Value);
            GlobalClass.lightLevel2.HoldtimeH2 = labelHoldTim2.Text.Substring(0, labelHoldTim2.Text.IndexOf("H"));
            GlobalClass.lightLevel2.HoldtimeM2 = labelHoldTim2.Text.Substring(labelHoldTim2.Text.IndexOf("H") + 1, labelHoldTim2.Text.IndexOf("M") - labelHoldTim2.Text.IndexOf("H") - 1);
            ChartTraditionalTimer();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第二周期渐变时间
        /// </summary>
        private void hScrollBarFadTim2_ValueChanged(object sender, EventArgs e)
        {
            // A fade above zero here pairs stage two's brightness and cold share with stage
            // three's in SetDim and SetLimtColdDim.
            labelFadTim2.Text = "0H" + hScrollBarFadTim2.Value.ToString() + "M";
            GlobalClass.lightLevel2.FadtimeH2 = "0";
            GlobalClass.lightLevel2.FadtimeM2 = hScrollBarFadTim2.Value.ToString();
            ChartTraditionalTimer();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion 第二周期
        #region 第三周期
        /// <summary>
        /// 第三周期亮度条
        /// </summary>
        private void hScrollBarDim3_Scroll(object sender, EventArgs e)
        {
            // Stage three's brightness can be changed again by SetDim through SetgradualDim when
            // stage two or stage three has a fade.
            labelDim3.Text = hScrollBarDim3.Value.ToString() + "%";
            GlobalClass.lightLevel3.Dim3 = hScrollBarDim3.Value;
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevel3.Dim3, ref trackBarColdDim3, ref GlobalClass.lightLevel3.ColdDim3);
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第三周期保持时间
        /// </summary>
        private void hScrollBarHoldTim3_ValueChanged(object sender, EventArgs e)
        {
            // A slider position of 72 gives "18H0M", the longest hold the slider allows; the cap
            // trims stage three only when stages four and five have neither fade nor hold.
            labelHoldTim3.Text = ReturnHodeTim(hScrollBarHoldTim3.Value);
            GlobalClass.lightLevel3.HoldtimeH3 = labelHoldTim3.Text.Substring(0, labelHoldTim3.Text.IndexOf("H"));
            GlobalClass.lightLevel3.HoldtimeM3 = labelHoldTim3.Text.Substring(labelHoldTim3.Text.IndexOf("H") + 1, labelHoldTim3.Text.IndexOf("M") - labelHoldTim3.Text.IndexOf("H") - 1);
            ChartTraditionalTimer();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第三周期渐变时间
        /// </summary>
        private void hScrollBarFadTim3_ValueChanged(object sender, EventArgs e)
        {
            // A fade above zero here pairs stage three's brightness and cold share with stage
            // four's.
            labelFadTim3.Text = "0H" + hScrollBarFadTim3.Value.ToString() + "M";
            GlobalClass.lightLevel3.FadtimeH3 = "0";
            GlobalClass.lightLevel3.FadtimeM3 = hScrollBarFadTim3.Value.ToString();
            ChartTraditionalTimer();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion 第三周期
        #region 第四周期
        /// <summary>
        /// 第四周期亮度条
        /// </summary>
        private void hScrollBarDim4_Scroll(object sender, EventArgs e)
        {
            // Stage four's brightness can be changed again by SetDim when stage three or stage
            // four has a fade.
            labelDim4.Text = hScrollBarDim4.Value.ToString() + "%";
            GlobalClass.lightLevel4.Dim4 = hScrollBarDim4.Value;
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevel4.Dim4, ref trackBarColdDim4, ref GlobalClass.lightLevel4.ColdDim4);
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第四周期保持时间
        /// </summary>
        private void hScrollBarHoldTim4_ValueChanged(object sender, EventArgs e)
        {
            // The cap trims stage four only when stage five has neither a fade nor a hold.
            labelHoldTim4.Text = ReturnHodeTim(hScrollBarHoldTim4.Value);
            GlobalClass.lightLevel4.HoldtimeH4 = labelHoldTim4.Text.Substring(0, labelHoldTim4.Text.IndexOf("H"));
            GlobalClass.lightLevel4.HoldtimeM4 = labelHoldTim4.Text.Substring(labelHoldTim4.Text.IndexOf("H") + 1, labelHoldTim4.Text.IndexOf("M") - labelHoldTim4.Text.IndexOf("H") - 1);
            ChartTraditionalTimer();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第四周期渐变时间
        /// </summary>
        private void hScrollBarFadTim4_ValueChanged(object sender, EventArgs e)
        {
            // A fade above zero here pairs stage four's brightness and cold share with stage
            // five's.
            labelFadTim4.Text = "0H" + hScrollBarFadTim4.Value.ToString() + "M";
            GlobalClass.lightLevel4.FadtimeH4 = "0";
            GlobalClass.lightLevel4.FadtimeM4 = hScrollBarFadTim4.Value.ToString();
            ChartTraditionalTimer();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion 第四周期
        #region 第五周期
        /// <summary>
        /// 第五周期亮度条
        /// </summary>
        private void hScrollBarDim5_Scroll(object sender, EventArgs e)
        {
            // Stage five's brightness can be changed again by SetDim when stage four or stage five
            // has a fade.
            labelDim5.Text = hScrollBarDim5.Value.ToString() + "%";
            GlobalClass.lightLevel5.Dim5 = hScrollBarDim5.Value;
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevel5.Dim5, ref trackBarColdDim5, ref GlobalClass.lightLevel5.ColdDim5);
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第五周期保持时间
        /// </summary>
        private void hScrollBarHoldTim5_ValueChanged(object sender, EventArgs e)
        {
            // Stage five is the first stage the cap checks, so any fade or hold here is trimmed
            // before the earlier stages are touched.
            labelHoldTim5.Text = ReturnHodeTim(hScrollBarHoldTim5.Value);
            GlobalClass.lightLevel5.HoldtimeH5 = labelHoldTim5.Text.Substring(0, labelHoldTim5.Text.IndexOf("H"));
            GlobalClass.lightLevel5.HoldtimeM5 = labelHoldTim5.Text.Substring(labelHoldTim5.Text.IndexOf("H") + 1, labelHoldTim5.Text.IndexOf("M") - labelHoldTim5.Text.IndexOf("H") - 1);
            ChartTraditionalTimer();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第五周期渐变时间
        /// </summary>
        private void hScrollBarFadTim5_ValueChanged(object sender, EventArgs e)
        {
            // A fade above zero on stage five pairs its brightness and cold share with stage
            // six's, the only link that reaches stage six.
            labelFadTim5.Text = "0H" + hScrollBarFadTim5.Value.ToString() + "M";
            GlobalClass.lightLevel5.FadtimeH5 = "0";
            GlobalClass.lightLevel5.FadtimeM5 = hScrollBarFadTim5.Value.ToString();
            ChartTraditionalTimer();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion 第五周期
        #region 第六周期
        /// <summary>
        /// 第六周期亮度条
        /// </summary>
        private void hScrollBarDim6_Scroll(object sender, EventArgs e)
        {
            // Unlike stages one to five, this handler does not call LimitColdDim; for stage six
            // that call is made only from trackBarColdDim6_ValueChanged.
            labelDim6.Text = hScrollBarDim6.Value.ToString() + "%";
            GlobalClass.lightLevel6.Dim6 = hScrollBarDim6.Value;
            SetDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }

        #endregion 第六周期

        #endregion 滚动条

        #region 计算冷色温值
        /// <summary>
        /// For each of stages one to five whose fade minutes are above zero, passes that stage's
        /// cold share and the next stage's to ClassFuncation.SetgradualDim by reference, going in
        /// order from stage one, so any change to a later stage's value is already in place when
        /// that stage is paired with the one after it. All six cold sliders are then set from the
        /// globals, which re-enters the cold-share handlers for any slider whose value changed.
        /// </summary>
        private void SetLimtColdDim()
        {
            if (Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel1.ColdDim1, ref GlobalClass.lightLevel2.ColdDim2);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel2.ColdDim2, ref GlobalClass.lightLevel3.ColdDim3);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel3.ColdDim3, ref GlobalClass.lightLevel4.ColdDim4);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel4.ColdDim4, ref GlobalClass.lightLevel5.ColdDim5);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel5.ColdDim5, ref GlobalClass.lightLevel6.ColdDim6);
            }
            // Each ColdDim value must lie between 0 and 100, or the TrackBar throws on assignment.
            trackBarColdDim1.Value =GlobalClass.lightLevel1.ColdDim1;
            trackBarColdDim2.Value =GlobalClass.lightLevel2.ColdDim2;
            trackBarColdDim3.Value =GlobalClass.lightLevel3.ColdDim3;
            trackBarColdDim4.Value =GlobalClass.lightLevel4.ColdDim4;
            trackBarColdDim5.Value =GlobalClass.lightLevel5.ColdDim5;
            trackBarColdDim6.Value =GlobalClass.lightLevel6.ColdDim6;
            
            groupBox1.Focus();
        }
        #endregion
        /// <summary>
        /// 当前色温值
        /// </summary>
        private void SetDim()
        {
            // First passes each stage's brightness through ClassFuncation.SetEnDim with IsOpenDim,
            // with the last argument true only for stage six. Then, as in SetLimtColdDim, it pairs
            // each stage that has a fade with the next stage through SetgradualDim. Finally it
            // writes all six brightness values back to the sliders, which re-enters the brightness
            // handlers for sliders whose value changed.
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel1.Dim1,false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel2.Dim2,false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel3.Dim3,false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel4.Dim4,false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel5.Dim5,false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevel6.Dim6,true);

            // A stage with zero fade minutes is not paired, so its brightness keeps whatever value
            // it had after SetEnDim.
            if (Convert.ToInt16(GlobalClass.lightLevel1.FadtimeM1) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel1.Dim1, ref GlobalClass.lightLevel2.Dim2);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel2.FadtimeM2) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel2.Dim2, ref GlobalClass.lightLevel3.Dim3);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel3.FadtimeM3) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel3.Dim3, ref GlobalClass.lightLevel4.Dim4);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel4.FadtimeM4) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel4.Dim4, ref GlobalClass.lightLevel5.Dim5);
            }
            if (Convert.ToInt16(GlobalClass.lightLevel5.FadtimeM5) > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevel5.Dim5, ref GlobalClass.lightLevel6.Dim6);
            }

            // These values must lie between 0 and 100 for the assignment to succeed; focus then
            // moves to the first stage box.
            hScrollBarDim1.Value = GlobalClass.lightLevel1.Dim1;
            hScrollBarDim2.Value = GlobalClass.lightLevel2.Dim2;
            hScrollBarDim3.Value = GlobalClass.lightLevel3.Dim3;
            hScrollBarDim4.Value = GlobalClass.lightLevel4.Dim4;
            hScrollBarDim5.Value = GlobalClass.lightLevel5.Dim5;
            hScrollBarDim6.Value = GlobalClass.lightLevel6.Dim6;
            groupBox1.Focus();
        }

        #region 默认曲线
        /// <summary>
        /// Resets the schedule through ClassTradionalTime.SettingTradionalDefaultValue, sets the
        /// caller's combo boxes 0, 1 and 2 to "100", "0" and "0" (and box 6 to "100" in the
        /// cold-share layout), and then calls Init, which copies the new globals into the sliders
        /// and fires their handlers.
        /// </summary>
        private void toolStripButtonTraDefault_Click(object sender, EventArgs e)//默认值设置
        {
            ClassTradionalTime.SettingTradionalDefaultValue();
            if (GlobalClass.ColorSgFg)
            {
                ComboxInitTimer[6].Text = "100";
            }
            ComboxInitTimer[0].Text = "100";
            ComboxInitTimer[1].Text = "0";
            ComboxInitTimer[2].Text = "0";
            Init();
        }
        #endregion 默认曲线

        #region 一键复位
        /// <summary>
        /// Sets every stage's brightness to 100 and reloads the sliders with Init; hold, fade and
        /// cold-share values are not reset here, although the handlers that Init triggers may still
        /// adjust them.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)//复位
        {
            GlobalClass.lightLevel1.Dim1 = 100;
            GlobalClass.lightLevel2.Dim2 = 100;
            GlobalClass.lightLevel3.Dim3 = 100;
            GlobalClass.lightLevel4.Dim4 = 100;
            GlobalClass.lightLevel5.Dim5 = 100;
            GlobalClass.lightLevel6.Dim6 = 100;
            Init();
        }
        #endregion

        #region 冷色温滚动条
        /// <summary>
        /// 第一周期冷色温
        /// </summary>
        private void trackBarColdDim1_ValueChanged(object sender, EventArgs e)
        {
            // The slider value is stored before LimitColdDim runs, so the call sees the new value;
            // LimitColdDim receives this slider and this field by reference together with the
            // stage's brightness. SetLimtColdDim then links stages that have fades and rewrites
            // every cold slider, which can re-enter this handler.
            labelColdDimVa1.Text = trackBarColdDim1.Value.ToString() + "%";
            GlobalClass.lightLevel1.ColdDim1 = trackBarColdDim1.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel1.Dim1, ref trackBarColdDim1, ref GlobalClass.lightLevel1.ColdDim1);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第二周期冷色温
        /// </summary>
        private void trackBarColdDim2_ValueChanged(object sender, EventArgs e)
        {
            // Same steps as stage one's cold-share handler; stage two is linked to stage one when
            // stage one has a fade and to stage three when stage two has one.
            labelColdDimVa2.Text = trackBarColdDim2.Value.ToString() + "%";
            GlobalClass.lightLevel2.ColdDim2 = trackBarColdDim2.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel2.Dim2, ref trackBarColdDim2, ref GlobalClass.lightLevel2.ColdDim2);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第三周期冷色温
        /// </summary>
        private void trackBarColdDim3_ValueChanged(object sender, EventArgs e)
        {
            // Same steps as stage one's cold-share handler, applied to stage three's slider and
            // field.
            labelColdDimVa3.Text = trackBarColdDim3.Value.ToString() + "%";
            GlobalClass.lightLevel3.ColdDim3 = trackBarColdDim3.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel3.Dim3, ref trackBarColdDim3, ref GlobalClass.lightLevel3.ColdDim3);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第四周期冷色温
        /// </summary>
        private void trackBarColdDim4_ValueChanged(object sender, EventArgs e)
        {
            // Same steps as stage one's cold-share handler, applied to stage four's slider and
            // field.
            labelColdDimVa4.Text = trackBarColdDim4.Value.ToString() + "%";
            GlobalClass.lightLevel4.ColdDim4 = trackBarColdDim4.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel4.Dim4, ref trackBarColdDim4, ref GlobalClass.lightLevel4.ColdDim4);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第五周期冷色温
        /// </summary>
        private void trackBarColdDim5_ValueChanged(object sender, EventArgs e)
        {
            // Same steps as stage one's cold-share handler; stage five's value is also paired with
            // stage six when stage five has a fade.
            labelColdDimVa5.Text = trackBarColdDim5.Value.ToString() + "%";
            GlobalClass.lightLevel5.ColdDim5 = trackBarColdDim5.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel5.Dim5, ref trackBarColdDim5, ref GlobalClass.lightLevel5.ColdDim5);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        /// <summary>
        /// 第六周期冷色温
        /// </summary>
        private void trackBarColdDim6_ValueChanged(object sender, EventArgs e)
        {
            // Stage six has no fade of its own, so in SetLimtColdDim it takes part only as the
            // receiving end of stage five's fade.
            labelColdDimVa6.Text = trackBarColdDim6.Value.ToString() + "%";
            GlobalClass.lightLevel6.ColdDim6 = trackBarColdDim6.Value;
            GclsTim.LimitColdDim(GlobalClass.lightLevel6.Dim6, ref trackBarColdDim6, ref GlobalClass.lightLevel6.ColdDim6);
            SetLimtColdDim();
            ClassTradionalTime.ChartStepDim(chartTim, 6);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelHoldTim4;
        private System.Windows.Forms.Label labelFadTim3;
        private System.Windows.Forms.Label labelDim4;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelFadTim4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labelHoldTim3;
        private System.Windows.Forms.Label labelDim3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelFadTim5;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label labelDim6;
        private System.Windows.Forms.Label labelHoldTim5;
        private System.Windows.Forms.Label labelDim5;
        /// <summary>
        /// Stage six box, holding only brightness and cold-share controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label labelFadTim1;
        private System.Windows.Forms.Label labelFadTim2;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label labelHoldTim1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelHoldTim2;
        private System.Windows.Forms.Label labelDim2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Despite the hScrollBar prefix, the brightness, hold and fade controls are TrackBars, so
        /// a Value outside the slider's range throws and a changed Value raises ValueChanged.
        /// </summary>
        private System.Windows.Forms.TrackBar hScrollBarDim1;
        private System.Windows.Forms.Label labelDim1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar hScrollBarFadTim1;
        private System.Windows.Forms.TrackBar hScrollBarDim6;
        private System.Windows.Forms.TrackBar hScrollBarFadTim5;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim5;
        private System.Windows.Forms.TrackBar hScrollBarDim5;
        private System.Windows.Forms.TrackBar hScrollBarFadTim4;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim4;
        private System.Windows.Forms.TrackBar hScrollBarDim4;
        private System.Windows.Forms.TrackBar hScrollBarDim2;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim3;
        private System.Windows.Forms.TrackBar hScrollBarDim3;
        private System.Windows.Forms.TrackBar hScrollBarFadTim2;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonTraDefault;
        /// <summary>
        /// Reset button, handled by toolStripButton1_Click, which sets every stage's brightness to
        /// 100.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.TrackBar trackBarColdDim1;
        private System.Windows.Forms.Label labelColdDimVa1;
        private System.Windows.Forms.Label labelColdDim1;
        private System.Windows.Forms.Label labelColdDimVa2;
        private System.Windows.Forms.Label labelColdDim2;
        private System.Windows.Forms.TrackBar trackBarColdDim2;
        private System.Windows.Forms.TrackBar hScrollBarFadTim3;
        private System.Windows.Forms.Label labelColdDimVa4;
        private System.Windows.Forms.Label labelColdDim4;
        private System.Windows.Forms.TrackBar trackBarColdDim4;
        private System.Windows.Forms.Label labelColdDimVa3;
        private System.Windows.Forms.Label labelColdDim3;
        private System.Windows.Forms.TrackBar trackBarColdDim3;
        private System.Windows.Forms.Label labelColdDimVa5;
        private System.Windows.Forms.Label labelColdDim5;
        private System.Windows.Forms.TrackBar trackBarColdDim5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelColdDimH2;
        private System.Windows.Forms.Label labelColdDimZ2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label labelColdDimH5;
        private System.Windows.Forms.Label labelColdDimZ5;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label labelColdDimH4;
        private System.Windows.Forms.Label labelColdDimZ4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label labelColdDimH3;
        private System.Windows.Forms.Label labelColdDimZ3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelColdDimH1;
        private System.Windows.Forms.Label labelColdDimZ1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim1;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label labelColdDimVa6;
        private System.Windows.Forms.Label labelColdDim6;
        private System.Windows.Forms.Label labelColdDimH6;
        private System.Windows.Forms.TrackBar trackBarColdDim6;
        private System.Windows.Forms.Label labelColdDimZ6;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base Form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, applies sizes, positions and texts from the form's resources by
        /// control name, and sets the ranges the logic relies on: brightness and cold-share sliders
        /// 0 to 100, hold sliders 0 to 72 quarter hours, fade sliders 0 to 60 minutes. Every
        /// slider's ValueChanged is wired to its handler, Load to TradionalTime_Load and
        /// LocationChanged to TradionalTime_Move. The starting Values set here are replaced when
        /// Init runs on load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradionalTime));
            this.labelHoldTim4 = new System.Windows.Forms.Label();
            this.labelFadTim3 = new System.Windows.Forms.Label();
            this.labelDim4 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelFadTim4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelHoldTim3 = new System.Windows.Forms.Label();
            this.labelDim3 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelFadTim5 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.labelDim6 = new System.Windows.Forms.Label();
            this.labelHoldTim5 = new System.Windows.Forms.Label();
            this.labelDim5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelColdDimVa6 = new System.Windows.Forms.Label();
            this.labelColdDim6 = new System.Windows.Forms.Label();
            this.labelColdDimH6 = new System.Windows.Forms.Label();
            this.trackBarColdDim6 = new System.Windows.Forms.TrackBar();
            this.labelColdDimZ6 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.hScrollBarDim6 = new System.Windows.Forms.TrackBar();
            this.label56 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.labelColdDimH5 = new System.Windows.Forms.Label();
            this.labelColdDimZ5 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.labelColdDimVa5 = new System.Windows.Forms.Label();
            this.labelColdDim5 = new System.Windows.Forms.Label();
            this.trackBarColdDim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim5 = new System.Windows.Forms.TrackBar();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelColdDimH4 = new System.Windows.Forms.Label();
            this.labelColdDimZ4 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.labelColdDimVa4 = new System.Windows.Forms.Label();
            this.labelColdDim4 = new System.Windows.Forms.Label();
            this.trackBarColdDim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim4 = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelFadTim1 = new System.Windows.Forms.Label();
            this.labelFadTim2 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.labelHoldTim1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.labelColdDimH2 = new System.Windows.Forms.Label();
            this.labelColdDimZ2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelColdDimVa2 = new System.Windows.Forms.Label();
            this.labelColdDim2 = new System.Windows.Forms.Label();
            this.trackBarColdDim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim2 = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.labelHoldTim2 = new System.Windows.Forms.Label();
            this.labelDim2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelColdDimH1 = new System.Windows.Forms.Label();
            this.labelColdDimZ1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelColdDimVa1 = new System.Windows.Forms.Label();
            this.labelColdDim1 = new System.Windows.Forms.Label();
            this.trackBarColdDim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim1 = new System.Windows.Forms.TrackBar();
            this.labelDim1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelColdDimH3 = new System.Windows.Forms.Label();
            this.labelColdDimZ3 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelColdDimVa3 = new System.Windows.Forms.Label();
            this.labelColdDim3 = new System.Windows.Forms.Label();
            this.trackBarColdDim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim3 = new System.Windows.Forms.TrackBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonTraDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim6)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim3)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.labelHoldTim4, "labelHoldTim4");
            this.labelHoldTim4.Name = "labelHoldTim4";
            resources.ApplyResources(this.labelFadTim3, "labelFadTim3");
            this.labelFadTim3.Name = "labelFadTim3";
            resources.ApplyResources(this.labelDim4, "labelDim4");
            this.labelDim4.Name = "labelDim4";
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            resources.ApplyResources(this.labelFadTim4, "labelFadTim4");
            this.labelFadTim4.Name = "labelFadTim4";
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            resources.ApplyResources(this.labelHoldTim3, "labelHoldTim3");
            this.labelHoldTim3.Name = "labelHoldTim3";
            resources.ApplyResources(this.labelDim3, "labelDim3");
            this.labelDim3.Name = "labelDim3";
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            resources.ApplyResources(this.labelFadTim5, "labelFadTim5");
            this.labelFadTim5.Name = "labelFadTim5";
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            resources.ApplyResources(this.labelDim6, "labelDim6");
            this.labelDim6.Name = "labelDim6";
            resources.ApplyResources(this.labelHoldTim5, "labelHoldTim5");
            this.labelHoldTim5.Name = "labelHoldTim5";
            resources.ApplyResources(this.labelDim5, "labelDim5");
            this.labelDim5.Name = "labelDim5";
            this.groupBox6.Controls.Add(this.labelColdDimVa6);
            this.groupBox6.Controls.Add(this.labelColdDim6);
            this.groupBox6.Controls.Add(this.labelColdDimH6);
            this.groupBox6.Controls.Add(this.trackBarColdDim6);
            this.groupBox6.Controls.Add(this.labelColdDimZ6);
            this.groupBox6.Controls.Add(this.label57);
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.Controls.Add(this.hScrollBarDim6);
            this.groupBox6.Controls.Add(this.labelDim6);
            this.groupBox6.Controls.Add(this.label56);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            resources.ApplyResources(this.labelColdDimVa6, "labelColdDimVa6");
            this.labelColdDimVa6.Name = "labelColdDimVa6";
            resources.ApplyResources(this.labelColdDim6, "labelColdDim6");
            this.labelColdDim6.Name = "labelColdDim6";
            resources.ApplyResources(this.labelColdDimH6, "labelColdDimH6");
            this.labelColdDimH6.Name = "labelColdDimH6";
            resources.ApplyResources(this.trackBarColdDim6, "trackBarColdDim6");
            this.trackBarColdDim6.LargeChange = 1;
            this.trackBarColdDim6.Maximum = 100;
            this.trackBarColdDim6.Name = "trackBarColdDim6";
            this.trackBarColdDim6.TickFrequency = 10;
            this.trackBarColdDim6.Value = 60;
            this.trackBarColdDim6.ValueChanged += new System.EventHandler(this.trackBarColdDim6_ValueChanged);
            resources.ApplyResources(this.labelColdDimZ6, "labelColdDimZ6");
            this.labelColdDimZ6.Name = "labelColdDimZ6";
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            resources.ApplyResources(this.hScrollBarDim6, "hScrollBarDim6");
            this.hScrollBarDim6.LargeChange = 1;
            this.hScrollBarDim6.Maximum = 100;
            this.hScrollBarDim6.Name = "hScrollBarDim6";
            this.hScrollBarDim6.TickFrequency = 10;
            this.hScrollBarDim6.Value = 90;
            this.hScrollBarDim6.ValueChanged += new System.EventHandler(this.hScrollBarDim6_Scroll);
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.groupBox5.Controls.Add(this.label54);
            this.groupBox5.Controls.Add(this.label55);
            this.groupBox5.Controls.Add(this.labelColdDimH5);
            this.groupBox5.Controls.Add(this.labelColdDimZ5);
            this.groupBox5.Controls.Add(this.label41);
            this.groupBox5.Controls.Add(this.label51);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label40);
            this.groupBox5.Controls.Add(this.labelColdDimVa5);
            this.groupBox5.Controls.Add(this.labelColdDim5);
            this.groupBox5.Controls.Add(this.trackBarColdDim5);
            this.groupBox5.Controls.Add(this.hScrollBarFadTim5);
            this.groupBox5.Controls.Add(this.hScrollBarHoldTim5);
            this.groupBox5.Controls.Add(this.hScrollBarDim5);
            this.groupBox5.Controls.Add(this.labelFadTim5);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.labelHoldTim5);
            this.groupBox5.Controls.Add(this.labelDim5);
            this.groupBox5.Controls.Add(this.label42);
            this.groupBox5.Controls.Add(this.label47);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            resources.ApplyResources(this.labelColdDimH5, "labelColdDimH5");
            this.labelColdDimH5.Name = "labelColdDimH5";
            resources.ApplyResources(this.labelColdDimZ5, "labelColdDimZ5");
            this.labelColdDimZ5.Name = "labelColdDimZ5";
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            resources.ApplyResources(this.labelColdDimVa5, "labelColdDimVa5");
            this.labelColdDimVa5.Name = "labelColdDimVa5";
            resources.ApplyResources(this.labelColdDim5, "labelColdDim5");
            this.labelColdDim5.Name = "labelColdDim5";
            resources.ApplyResources(this.trackBarColdDim5, "trackBarColdDim5");
            this.trackBarColdDim5.LargeChange = 10;
            this.trackBarColdDim5.Maximum = 100;
            this.trackBarColdDim5.Name = "trackBarColdDim5";
            this.trackBarColdDim5.TickFrequency = 10;
            this.trackBarColdDim5.Value = 60;
            this.trackBarColdDim5.ValueChanged += new System.EventHandler(this.trackBarColdDim5_ValueChanged);
            resources.ApplyResources(this.hScrollBarFadTim5, "hScrollBarFadTim5");
            this.hScrollBarFadTim5.Maximum = 60;
            this.hScrollBarFadTim5.Name = "hScrollBarFadTim5";
            this.hScrollBarFadTim5.ValueChanged += new System.EventHandler(this.hScrollBarFadTim5_ValueChanged);
            resources.ApplyResources(this.hScrollBarHoldTim5, "hScrollBarHoldTim5");
            this.hScrollBarHoldTim5.Maximum = 72;
            this.hScrollBarHoldTim5.Name = "hScrollBarHoldTim5";
            this.hScrollBarHoldTim5.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim5_ValueChanged);
            resources.ApplyResources(this.hScrollBarDim5, "hScrollBarDim5");
            this.hScrollBarDim5.LargeChange = 10;
            this.hScrollBarDim5.Maximum = 100;
            this.hScrollBarDim5.Name = "hScrollBarDim5";
            this.hScrollBarDim5.TickFrequency = 10;
            this.hScrollBarDim5.Value = 90;
            this.hScrollBarDim5.ValueChanged += new System.EventHandler(this.hScrollBarDim5_Scroll);
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.groupBox4.Controls.Add(this.label49);
            this.groupBox4.Controls.Add(this.label50);
            this.groupBox4.Controls.Add(this.labelColdDimH4);
            this.groupBox4.Controls.Add(this.labelColdDimZ4);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.label45);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.labelColdDimVa4);
            this.groupBox4.Controls.Add(this.labelColdDim4);
            this.groupBox4.Controls.Add(this.trackBarColdDim4);
            this.groupBox4.Controls.Add(this.hScrollBarFadTim4);
            this.groupBox4.Controls.Add(this.hScrollBarHoldTim4);
            this.groupBox4.Controls.Add(this.hScrollBarDim4);
            this.groupBox4.Controls.Add(this.labelFadTim4);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.labelHoldTim4);
            this.groupBox4.Controls.Add(this.labelDim4);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label38);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            resources.ApplyResources(this.labelColdDimH4, "labelColdDimH4");
            this.labelColdDimH4.Name = "labelColdDimH4";
            resources.ApplyResources(this.labelColdDimZ4, "labelColdDimZ4");
            this.labelColdDimZ4.Name = "labelColdDimZ4";
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            resources.ApplyResources(this.labelColdDimVa4, "labelColdDimVa4");
            this.labelColdDimVa4.Name = "labelColdDimVa4";
            resources.ApplyResources(this.labelColdDim4, "labelColdDim4");
            this.labelColdDim4.Name = "labelColdDim4";
            resources.ApplyResources(this.trackBarColdDim4, "trackBarColdDim4");
            this.trackBarColdDim4.LargeChange = 10;
            this.trackBarColdDim4.Maximum = 100;
            this.trackBarColdDim4.Name = "trackBarColdDim4";
            this.trackBarColdDim4.TickFrequency = 10;
            this.trackBarColdDim4.Value = 60;
            this.trackBarColdDim4.ValueChanged += new System.EventHandler(this.trackBarColdDim4_ValueChanged);
            resources.ApplyResources(this.hScrollBarFadTim4, "hScrollBarFadTim4");
            this.hScrollBarFadTim4.Maximum = 60;
            this.hScrollBarFadTim4.Name = "hScrollBarFadTim4";
            this.hScrollBarFadTim4.ValueChanged += new System.EventHandler(this.hScrollBarFadTim4_ValueChanged);
            resources.ApplyResources(this.hScrollBarHoldTim4, "hScrollBarHoldTim4");
            this.hScrollBarHoldTim4.Maximum = 72;
            this.hScrollBarHoldTim4.Name = "hScrollBarHoldTim4";
            this.hScrollBarHoldTim4.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim4_ValueChanged);
            resources.ApplyResources(this.hScrollBarDim4, "hScrollBarDim4");
            this.hScrollBarDim4.LargeChange = 10;
            this.hScrollBarDim4.Maximum = 100;
            this.hScrollBarDim4.Name = "hScrollBarDim4";
            this.hScrollBarDim4.TickFrequency = 10;
            this.hScrollBarDim4.Value = 90;
            this.hScrollBarDim4.ValueChanged += new System.EventHandler(this.hScrollBarDim4_Scroll);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            resources.ApplyResources(this.labelFadTim1, "labelFadTim1");
            this.labelFadTim1.Name = "labelFadTim1";
            resources.ApplyResources(this.labelFadTim2, "labelFadTim2");
            this.labelFadTim2.Name = "labelFadTim2";
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            resources.ApplyResources(this.labelHoldTim1, "labelHoldTim1");
            this.labelHoldTim1.Name = "labelHoldTim1";
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.labelColdDimH2);
            this.groupBox2.Controls.Add(this.labelColdDimZ2);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.labelColdDimVa2);
            this.groupBox2.Controls.Add(this.labelColdDim2);
            this.groupBox2.Controls.Add(this.trackBarColdDim2);
            this.groupBox2.Controls.Add(this.hScrollBarFadTim2);
            this.groupBox2.Controls.Add(this.hScrollBarHoldTim2);
            this.groupBox2.Controls.Add(this.hScrollBarDim2);
            this.groupBox2.Controls.Add(this.labelFadTim2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.labelHoldTim2);
            this.groupBox2.Controls.Add(this.labelDim2);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label20);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            resources.ApplyResources(this.labelColdDimH2, "labelColdDimH2");
            this.labelColdDimH2.Name = "labelColdDimH2";
            resources.ApplyResources(this.labelColdDimZ2, "labelColdDimZ2");
            this.labelColdDimZ2.Name = "labelColdDimZ2";
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.labelColdDimVa2, "labelColdDimVa2");
            this.labelColdDimVa2.Name = "labelColdDimVa2";
            resources.ApplyResources(this.labelColdDim2, "labelColdDim2");
            this.labelColdDim2.Name = "labelColdDim2";
            resources.ApplyResources(this.trackBarColdDim2, "trackBarColdDim2");
            this.trackBarColdDim2.LargeChange = 10;
            this.trackBarColdDim2.Maximum = 100;
            this.trackBarColdDim2.Name = "trackBarColdDim2";
            this.trackBarColdDim2.TickFrequency = 10;
            this.trackBarColdDim2.Value = 10;
            this.trackBarColdDim2.ValueChanged += new System.EventHandler(this.trackBarColdDim2_ValueChanged);
            resources.ApplyResources(this.hScrollBarFadTim2, "hScrollBarFadTim2");
            this.hScrollBarFadTim2.Maximum = 60;
            this.hScrollBarFadTim2.Name = "hScrollBarFadTim2";
            this.hScrollBarFadTim2.ValueChanged += new System.EventHandler(this.hScrollBarFadTim2_ValueChanged);
            resources.ApplyResources(this.hScrollBarHoldTim2, "hScrollBarHoldTim2");
            this.hScrollBarHoldTim2.Maximum = 72;
            this.hScrollBarHoldTim2.Name = "hScrollBarHoldTim2";
            this.hScrollBarHoldTim2.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim2_ValueChanged);
            resources.ApplyResources(this.hScrollBarDim2, "hScrollBarDim2");
            this.hScrollBarDim2.LargeChange = 10;
            this.hScrollBarDim2.Maximum = 100;
            this.hScrollBarDim2.Name = "hScrollBarDim2";
            this.hScrollBarDim2.TickFrequency = 10;
            this.hScrollBarDim2.Value = 50;
            this.hScrollBarDim2.ValueChanged += new System.EventHandler(this.hScrollBarDim2_Scroll);
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.labelHoldTim2, "labelHoldTim2");
            this.labelHoldTim2.Name = "labelHoldTim2";
            resources.ApplyResources(this.labelDim2, "labelDim2");
            this.labelDim2.Name = "labelDim2";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.groupBox1.Controls.Add(this.labelColdDimH1);
            this.groupBox1.Controls.Add(this.labelColdDimZ1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labelColdDimVa1);
            this.groupBox1.Controls.Add(this.labelColdDim1);
            this.groupBox1.Controls.Add(this.trackBarColdDim1);
            this.groupBox1.Controls.Add(this.hScrollBarFadTim1);
            this.groupBox1.Controls.Add(this.hScrollBarHoldTim1);
            this.groupBox1.Controls.Add(this.hScrollBarDim1);
            this.groupBox1.Controls.Add(this.labelFadTim1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label);
            this.groupBox1.Controls.Add(this.labelHoldTim1);
            this.groupBox1.Controls.Add(this.labelDim1);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.labelColdDimH1, "labelColdDimH1");
            this.labelColdDimH1.Name = "labelColdDimH1";
            resources.ApplyResources(this.labelColdDimZ1, "labelColdDimZ1");
            this.labelColdDimZ1.Name = "labelColdDimZ1";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            resources.ApplyResources(this.labelColdDimVa1, "labelColdDimVa1");
            this.labelColdDimVa1.Name = "labelColdDimVa1";
            resources.ApplyResources(this.labelColdDim1, "labelColdDim1");
            this.labelColdDim1.Name = "labelColdDim1";
            resources.ApplyResources(this.trackBarColdDim1, "trackBarColdDim1");
            this.trackBarColdDim1.LargeChange = 10;
            this.trackBarColdDim1.Maximum = 100;
            this.trackBarColdDim1.Name = "trackBarColdDim1";
            this.trackBarColdDim1.TickFrequency = 10;
            this.trackBarColdDim1.Value = 50;
            this.trackBarColdDim1.ValueChanged += new System.EventHandler(this.trackBarColdDim1_ValueChanged);
            resources.ApplyResources(this.hScrollBarFadTim1, "hScrollBarFadTim1");
            this.hScrollBarFadTim1.Maximum = 60;
            this.hScrollBarFadTim1.Name = "hScrollBarFadTim1";
            this.hScrollBarFadTim1.ValueChanged += new System.EventHandler(this.hScrollBarFadTim1_Scroll);
            resources.ApplyResources(this.hScrollBarHoldTim1, "hScrollBarHoldTim1");
            this.hScrollBarHoldTim1.Maximum = 72;
            this.hScrollBarHoldTim1.Name = "hScrollBarHoldTim1";
            this.hScrollBarHoldTim1.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim1_Scroll);
            resources.ApplyResources(this.hScrollBarDim1, "hScrollBarDim1");
            this.hScrollBarDim1.LargeChange = 10;
            this.hScrollBarDim1.Maximum = 100;
            this.hScrollBarDim1.Name = "hScrollBarDim1";
            this.hScrollBarDim1.TickFrequency = 10;
            this.hScrollBarDim1.Value = 100;
            this.hScrollBarDim1.ValueChanged += new System.EventHandler(this.hScrollBarDim1_Scroll);
            resources.ApplyResources(this.labelDim1, "labelDim1");
            this.labelDim1.Name = "labelDim1";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.labelColdDimH3);
            this.groupBox3.Controls.Add(this.labelColdDimZ3);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.labelColdDimVa3);
            this.groupBox3.Controls.Add(this.labelColdDim3);
            this.groupBox3.Controls.Add(this.trackBarColdDim3);
            this.groupBox3.Controls.Add(this.hScrollBarFadTim3);
            this.groupBox3.Controls.Add(this.hScrollBarHoldTim3);
            this.groupBox3.Controls.Add(this.hScrollBarDim3);
            this.groupBox3.Controls.Add(this.labelFadTim3);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.labelHoldTim3);
            this.groupBox3.Controls.Add(this.labelDim3);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label29);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            resources.ApplyResources(this.labelColdDimH3, "labelColdDimH3");
            this.labelColdDimH3.Name = "labelColdDimH3";
            resources.ApplyResources(this.labelColdDimZ3, "labelColdDimZ3");
            this.labelColdDimZ3.Name = "labelColdDimZ3";
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            resources.ApplyResources(this.labelColdDimVa3, "labelColdDimVa3");
            this.labelColdDimVa3.Name = "labelColdDimVa3";
            resources.ApplyResources(this.labelColdDim3, "labelColdDim3");
            this.labelColdDim3.Name = "labelColdDim3";
            resources.ApplyResources(this.trackBarColdDim3, "trackBarColdDim3");
            this.trackBarColdDim3.LargeChange = 10;
            this.trackBarColdDim3.Maximum = 100;
            this.trackBarColdDim3.Name = "trackBarColdDim3";
            this.trackBarColdDim3.TickFrequency = 10;
            this.trackBarColdDim3.Value = 60;
            this.trackBarColdDim3.ValueChanged += new System.EventHandler(this.trackBarColdDim3_ValueChanged);
            resources.ApplyResources(this.hScrollBarFadTim3, "hScrollBarFadTim3");
            this.hScrollBarFadTim3.Maximum = 60;
            this.hScrollBarFadTim3.Name = "hScrollBarFadTim3";
            this.hScrollBarFadTim3.ValueChanged += new System.EventHandler(this.hScrollBarFadTim3_ValueChanged);
            resources.ApplyResources(this.hScrollBarHoldTim3, "hScrollBarHoldTim3");
            this.hScrollBarHoldTim3.Maximum = 72;
            this.hScrollBarHoldTim3.Name = "hScrollBarHoldTim3";
            this.hScrollBarHoldTim3.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim3_ValueChanged);
            resources.ApplyResources(this.hScrollBarDim3, "hScrollBarDim3");
            this.hScrollBarDim3.LargeChange = 10;
            this.hScrollBarDim3.Maximum = 100;
            this.hScrollBarDim3.Name = "hScrollBarDim3";
            this.hScrollBarDim3.TickFrequency = 10;
            this.hScrollBarDim3.Value = 90;
            this.hScrollBarDim3.ValueChanged += new System.EventHandler(this.hScrollBarDim3_Scroll);
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonTraDefault,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            resources.ApplyResources(this.toolStripButtonTraDefault, "toolStripButtonTraDefault");
            this.toolStripButtonTraDefault.Name = "toolStripButtonTraDefault";
            this.toolStripButtonTraDefault.Click += new System.EventHandler(this.toolStripButtonTraDefault_Click);
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TradionalTime";
            this.Load += new System.EventHandler(this.TradionalTime_Load);
            this.LocationChanged += new System.EventHandler(this.TradionalTime_Move);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim6)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim3)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
