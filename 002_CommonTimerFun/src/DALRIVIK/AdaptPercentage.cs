/*
 * Edits a six-stage profile kept in the shared GlobalClass.lightLevelPercentage1 to 6 objects:
 * each stage has a Dim and a ColdDim value, and stages 1 to 5 also have a hold percentage and a
 * fade percentage. Every trackbar's ValueChanged handler stores its value in that shared object,
 * refreshes its label, runs the cross-stage adjustments and redraws the caller's chart through
 * ClassPercentageTime. DrawChartLevel2 keeps the hold and fade shares of stages 1 to 5 at or below
 * 100 in total. SetDim and SetLimtColdDim link the levels of neighbouring stages joined by a fade.
 * Each adjustment writes its results back into trackbars, which raises ValueChanged again, so
 * handlers nest for every bar whose value actually changes. Load fills the controls, lays the form
 * out according to GlobalClass.ColorSgFg, and from then on the owner form follows this one when it
 * moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
	/// <summary>
	/// Keeps no profile values of its own. Everything it shows is read from and written to the
	/// GlobalClass objects, so each edit reaches the shared data at once, before any chart redraw.
	/// </summary>
	public class AdaptPercentage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Receives the caller's chart in the constructor. Every handler passes it to
        /// ClassPercentageTime.DarwChartPercentageTimer after the global values have been updated
        /// and adjusted, so the chart shows the settled values.
        /// </summary>
        public Chart chartTim = new Chart();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelFadTim1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label labelHoldTim1;
        private System.Windows.Forms.Label labelDim1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelFadTim2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelDim6;
        private System.Windows.Forms.Label labelHoldTim5;
        private System.Windows.Forms.Label labelDim5;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label labelFadTim5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label labelHoldTim2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDim2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelFadTim4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labelHoldTim4;
        private System.Windows.Forms.Label labelDim4;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// These and the following hScrollBar fields are TrackBars. InitializeComponent gives the
        /// Dim bars a Maximum of 100, the HoldTim bars 80 and the FadTim bars 5. Stage 6 has only a
        /// Dim bar.
        /// </summary>
        private System.Windows.Forms.TrackBar hScrollBarDim1;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim1;
        private System.Windows.Forms.TrackBar hScrollBarFadTim1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelDim3;
        private System.Windows.Forms.Label labelHoldTim3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelFadTim3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar hScrollBarDim2;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim2;
        private System.Windows.Forms.TrackBar hScrollBarFadTim2;
        private System.Windows.Forms.TrackBar hScrollBarDim3;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim3;
        private System.Windows.Forms.TrackBar hScrollBarFadTim3;
        private System.Windows.Forms.TrackBar hScrollBarDim4;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim4;
        private System.Windows.Forms.TrackBar hScrollBarFadTim4;
        private System.Windows.Forms.TrackBar hScrollBarDim5;
        private System.Windows.Forms.TrackBar hScrollBarHoldTim5;
        private System.Windows.Forms.TrackBar hScrollBarFadTim5;
        private System.Windows.Forms.TrackBar hScrollBarDim6;
        /// <summary>
        /// The toolstrip carries two buttons. toolStripButtonPerDefault restores the default
        /// profile and the caller's combo texts. toolStripButton1 sets every stage's Dim to 100.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPerDefault;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// The ColdDim trackbars run from 0 to 100 and appear with their labels only when
        /// GlobalClass.ColorSgFg is set; SetColorTempUI hides them otherwise. Their handlers still
        /// run whenever their values are assigned in code, including from Init.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarColdDim1;
        private System.Windows.Forms.Label labelColdDim1;
        private System.Windows.Forms.Label labelColdDimVa1;
        private System.Windows.Forms.Label labelColdDimVa2;
        private System.Windows.Forms.Label labelColdDim2;
        private System.Windows.Forms.TrackBar trackBarColdDim2;
        private System.Windows.Forms.Label labelColdDimVa4;
        private System.Windows.Forms.Label labelColdDim4;
        private System.Windows.Forms.TrackBar trackBarColdDim4;
        private System.Windows.Forms.Label labelColdDimVa3;
        private System.Windows.Forms.Label labelColdDim3;
        private System.Windows.Forms.TrackBar trackBarColdDim3;
        private System.Windows.Forms.Label labelColdDimVa5;
        private System.Windows.Forms.Label labelColdDim5;
        private System.Windows.Forms.TrackBar trackBarColdDim5;
        private System.Windows.Forms.Label labelColdDimZ1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelColdDimH1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label labelColdDimZ5;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label labelColdDimH5;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label labelColdDimZ2;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelColdDimH2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label labelColdDimZ4;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label labelColdDimH4;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label labelColdDimZ3;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labelColdDimH3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelColdDimZ6;
        private System.Windows.Forms.Label labelColdDimH6;
        private System.Windows.Forms.Label labelColdDimVa6;
        private System.Windows.Forms.Label labelColdDim6;
        private System.Windows.Forms.TrackBar trackBarColdDim6;
        /// <summary>
        /// The constructor replaces this placeholder with the owner form. AdaptPercentage_Move
        /// repositions it and AdaptPercentage_Load places this form relative to it.
        /// </summary>
        private Form frmCDCmain = new Form();
        /// <summary>
        /// Holds the total of the hold and fade percentages of stages 1 to 5, computed at the last
        /// DrawChartLevel2 call. It is recomputed on each call, including nested ones.
        /// </summary>
        private int Sum;
        /// <summary>
        /// Stays false until AdaptPercentage_Load has placed the form. Moves made before that point
        /// therefore do not drag the owner form.
        /// </summary>
        private bool IsMove;
        /// <summary>
        /// Comes from the constructor's IsEn argument and is passed unchanged to
        /// ClassFuncation.SetEnDim for every stage in SetDim.
        /// </summary>
        private bool IsOpenDim;
        /// <summary>
        /// The constructor replaces this six-slot array with the caller's array. The default button
        /// then writes into the caller's combo boxes at indices 0 to 5, and also at index 6 when
        /// ColorSgFg is set.
        /// </summary>
        private ComboBox[] ComboxInitTimer = new ComboBox[6];
        /// <summary>
        /// Used only for LimitColdDim. That call receives a stage's Dim value together with its
        /// ColdDim trackbar and field by reference, so it may change both.
        /// </summary>
        private GClassTime GclsTim = new GClassTime();

        /// <summary>
        /// The caller supplies the chart to redraw, the form to keep beside this one, the flag for
        /// SetDim and its combo boxes. The profile values themselves are taken from GlobalClass at
        /// Load, not here.
        /// </summary>
        public AdaptPercentage(Chart chartTimer, Form frmmain, bool IsEn, ComboBox[] CombTimer)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The chart, owner form and combo array are stored by reference. Later redraws and
            // text changes therefore act on the caller's own objects, not on copies.
            this.chartTim = chartTimer;
            frmCDCmain = frmmain;
            IsOpenDim = IsEn;
            // This array must hold at least six combo boxes, and seven when GlobalClass.ColorSgFg
            // is set, because toolStripButtonPerDefault_Click indexes up to 6 without checking the
            // length.
            ComboxInitTimer = CombTimer;
            // These fonts are set after InitializeComponent, so they override any font the
            // resources applied. GraphicsUnit.Pixel fixes the size at 11.75 pixels, which fits the
            // form's AutoScaleMode.None.
            this.toolStripButtonPerDefault.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, and only if one exists.
			// The base call then lets the Form release its child controls and window handle.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdaptPercentage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelColdDimH1 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.labelColdDimZ1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelColdDimVa1 = new System.Windows.Forms.Label();
            this.labelColdDim1 = new System.Windows.Forms.Label();
            this.trackBarColdDim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim1 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim1 = new System.Windows.Forms.TrackBar();
            this.labelFadTim1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.labelHoldTim1 = new System.Windows.Forms.Label();
            this.labelDim1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelFadTim2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelDim6 = new System.Windows.Forms.Label();
            this.labelHoldTim5 = new System.Windows.Forms.Label();
            this.labelDim5 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.labelColdDimZ5 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.labelColdDimH5 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelColdDimVa5 = new System.Windows.Forms.Label();
            this.labelColdDim5 = new System.Windows.Forms.Label();
            this.trackBarColdDim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim5 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim5 = new System.Windows.Forms.TrackBar();
            this.labelFadTim5 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelColdDimZ6 = new System.Windows.Forms.Label();
            this.labelColdDimH6 = new System.Windows.Forms.Label();
            this.labelColdDimVa6 = new System.Windows.Forms.Label();
            this.labelColdDim6 = new System.Windows.Forms.Label();
            this.trackBarColdDim6 = new System.Windows.Forms.TrackBar();
            this.label67 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.hScrollBarDim6 = new System.Windows.Forms.TrackBar();
            this.label56 = new System.Windows.Forms.Label();
            this.labelHoldTim2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelColdDimZ2 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelColdDimH2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelColdDimVa2 = new System.Windows.Forms.Label();
            this.labelColdDim2 = new System.Windows.Forms.Label();
            this.trackBarColdDim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim2 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim2 = new System.Windows.Forms.TrackBar();
            this.labelDim2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.labelColdDimZ4 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelColdDimH4 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labelColdDimVa4 = new System.Windows.Forms.Label();
            this.labelColdDim4 = new System.Windows.Forms.Label();
            this.trackBarColdDim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim4 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim4 = new System.Windows.Forms.TrackBar();
            this.labelFadTim4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelHoldTim4 = new System.Windows.Forms.Label();
            this.labelDim4 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelDim3 = new System.Windows.Forms.Label();
            this.labelHoldTim3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelFadTim3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.labelColdDimZ3 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelColdDimH3 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelColdDimVa3 = new System.Windows.Forms.Label();
            this.labelColdDim3 = new System.Windows.Forms.Label();
            this.trackBarColdDim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarFadTim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarHoldTim3 = new System.Windows.Forms.TrackBar();
            this.hScrollBarDim3 = new System.Windows.Forms.TrackBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPerDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim1)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim5)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim6)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim4)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim3)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelColdDimH1);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.labelColdDimZ1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label9);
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
            // 
            // labelColdDimH1
            // 
            resources.ApplyResources(this.labelColdDimH1, "labelColdDimH1");
            this.labelColdDimH1.Name = "labelColdDimH1";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // labelColdDimZ1
            // 
            resources.ApplyResources(this.labelColdDimZ1, "labelColdDimZ1");
            this.labelColdDimZ1.Name = "labelColdDimZ1";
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelColdDimVa1
            // 
            resources.ApplyResources(this.labelColdDimVa1, "labelColdDimVa1");
            this.labelColdDimVa1.Name = "labelColdDimVa1";
            // 
            // labelColdDim1
            // 
            resources.ApplyResources(this.labelColdDim1, "labelColdDim1");
            this.labelColdDim1.Name = "labelColdDim1";
            // 
            // trackBarColdDim1
            // 
            resources.ApplyResources(this.trackBarColdDim1, "trackBarColdDim1");
            this.trackBarColdDim1.LargeChange = 10;
            this.trackBarColdDim1.Maximum = 100;
            this.trackBarColdDim1.Name = "trackBarColdDim1";
            this.trackBarColdDim1.TickFrequency = 10;
            this.trackBarColdDim1.ValueChanged += new System.EventHandler(this.trackBarColdDim1_ValueChanged);
            // 
            // hScrollBarFadTim1
            // 
            resources.ApplyResources(this.hScrollBarFadTim1, "hScrollBarFadTim1");
            this.hScrollBarFadTim1.Maximum = 5;
            this.hScrollBarFadTim1.Name = "hScrollBarFadTim1";
            this.hScrollBarFadTim1.ValueChanged += new System.EventHandler(this.hScrollBarFadTim1_Scroll);
            // 
            // hScrollBarHoldTim1
            // 
            resources.ApplyResources(this.hScrollBarHoldTim1, "hScrollBarHoldTim1");
            this.hScrollBarHoldTim1.Maximum = 80;
            this.hScrollBarHoldTim1.Name = "hScrollBarHoldTim1";
            this.hScrollBarHoldTim1.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim1_Scroll);
            // 
            // hScrollBarDim1
            // 
            resources.ApplyResources(this.hScrollBarDim1, "hScrollBarDim1");
            this.hScrollBarDim1.LargeChange = 10;
            this.hScrollBarDim1.Maximum = 100;
            this.hScrollBarDim1.Name = "hScrollBarDim1";
            this.hScrollBarDim1.TickFrequency = 10;
            this.hScrollBarDim1.ValueChanged += new System.EventHandler(this.hScrollBarDim1_Scroll);
            // 
            // labelFadTim1
            // 
            resources.ApplyResources(this.labelFadTim1, "labelFadTim1");
            this.labelFadTim1.Name = "labelFadTim1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // labelHoldTim1
            // 
            resources.ApplyResources(this.labelHoldTim1, "labelHoldTim1");
            this.labelHoldTim1.Name = "labelHoldTim1";
            // 
            // labelDim1
            // 
            resources.ApplyResources(this.labelDim1, "labelDim1");
            this.labelDim1.Name = "labelDim1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelFadTim2
            // 
            resources.ApplyResources(this.labelFadTim2, "labelFadTim2");
            this.labelFadTim2.Name = "labelFadTim2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labelDim6
            // 
            resources.ApplyResources(this.labelDim6, "labelDim6");
            this.labelDim6.Name = "labelDim6";
            // 
            // labelHoldTim5
            // 
            resources.ApplyResources(this.labelHoldTim5, "labelHoldTim5");
            this.labelHoldTim5.Name = "labelHoldTim5";
            // 
            // labelDim5
            // 
            resources.ApplyResources(this.labelDim5, "labelDim5");
            this.labelDim5.Name = "labelDim5";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label63);
            this.groupBox5.Controls.Add(this.label64);
            this.groupBox5.Controls.Add(this.labelColdDimZ5);
            this.groupBox5.Controls.Add(this.label66);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.label40);
            this.groupBox5.Controls.Add(this.labelColdDimH5);
            this.groupBox5.Controls.Add(this.label43);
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
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // labelColdDimZ5
            // 
            resources.ApplyResources(this.labelColdDimZ5, "labelColdDimZ5");
            this.labelColdDimZ5.Name = "labelColdDimZ5";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // labelColdDimH5
            // 
            resources.ApplyResources(this.labelColdDimH5, "labelColdDimH5");
            this.labelColdDimH5.Name = "labelColdDimH5";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // labelColdDimVa5
            // 
            resources.ApplyResources(this.labelColdDimVa5, "labelColdDimVa5");
            this.labelColdDimVa5.Name = "labelColdDimVa5";
            // 
            // labelColdDim5
            // 
            resources.ApplyResources(this.labelColdDim5, "labelColdDim5");
            this.labelColdDim5.Name = "labelColdDim5";
            // 
            // trackBarColdDim5
            // 
            resources.ApplyResources(this.trackBarColdDim5, "trackBarColdDim5");
            this.trackBarColdDim5.LargeChange = 10;
            this.trackBarColdDim5.Maximum = 100;
            this.trackBarColdDim5.Name = "trackBarColdDim5";
            this.trackBarColdDim5.TickFrequency = 10;
            this.trackBarColdDim5.ValueChanged += new System.EventHandler(this.trackBarColdDim5_ValueChanged);
            // 
            // hScrollBarFadTim5
            // 
            resources.ApplyResources(this.hScrollBarFadTim5, "hScrollBarFadTim5");
            this.hScrollBarFadTim5.Maximum = 5;
            this.hScrollBarFadTim5.Name = "hScrollBarFadTim5";
            this.hScrollBarFadTim5.ValueChanged += new System.EventHandler(this.hScrollBarFadTim5_ValueChanged);
            // 
            // hScrollBarHoldTim5
            // 
            resources.ApplyResources(this.hScrollBarHoldTim5, "hScrollBarHoldTim5");
            this.hScrollBarHoldTim5.Maximum = 80;
            this.hScrollBarHoldTim5.Name = "hScrollBarHoldTim5";
            this.hScrollBarHoldTim5.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim5_ValueChanged);
            // 
            // hScrollBarDim5
            // 
            resources.ApplyResources(this.hScrollBarDim5, "hScrollBarDim5");
            this.hScrollBarDim5.LargeChange = 10;
            this.hScrollBarDim5.Maximum = 100;
            this.hScrollBarDim5.Name = "hScrollBarDim5";
            this.hScrollBarDim5.TickFrequency = 10;
            this.hScrollBarDim5.ValueChanged += new System.EventHandler(this.hScrollBarDim5_Scroll);
            // 
            // labelFadTim5
            // 
            resources.ApplyResources(this.labelFadTim5, "labelFadTim5");
            this.labelFadTim5.Name = "labelFadTim5";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.labelColdDimZ6);
            this.groupBox6.Controls.Add(this.labelColdDimH6);
            this.groupBox6.Controls.Add(this.labelColdDimVa6);
            this.groupBox6.Controls.Add(this.labelColdDim6);
            this.groupBox6.Controls.Add(this.trackBarColdDim6);
            this.groupBox6.Controls.Add(this.label67);
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.Controls.Add(this.hScrollBarDim6);
            this.groupBox6.Controls.Add(this.labelDim6);
            this.groupBox6.Controls.Add(this.label56);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // labelColdDimZ6
            // 
            resources.ApplyResources(this.labelColdDimZ6, "labelColdDimZ6");
            this.labelColdDimZ6.Name = "labelColdDimZ6";
            // 
            // labelColdDimH6
            // 
            resources.ApplyResources(this.labelColdDimH6, "labelColdDimH6");
            this.labelColdDimH6.Name = "labelColdDimH6";
            // 
            // labelColdDimVa6
            // 
            resources.ApplyResources(this.labelColdDimVa6, "labelColdDimVa6");
            this.labelColdDimVa6.Name = "labelColdDimVa6";
            // 
            // labelColdDim6
            // 
            resources.ApplyResources(this.labelColdDim6, "labelColdDim6");
            this.labelColdDim6.Name = "labelColdDim6";
            // 
            // trackBarColdDim6
            // 
            resources.ApplyResources(this.trackBarColdDim6, "trackBarColdDim6");
            this.trackBarColdDim6.LargeChange = 10;
            this.trackBarColdDim6.Maximum = 100;
            this.trackBarColdDim6.Name = "trackBarColdDim6";
            this.trackBarColdDim6.TickFrequency = 10;
            this.trackBarColdDim6.ValueChanged += new System.EventHandler(this.trackBarColdDim6_ValueChanged);
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // hScrollBarDim6
            // 
            resources.ApplyResources(this.hScrollBarDim6, "hScrollBarDim6");
            this.hScrollBarDim6.LargeChange = 1;
            this.hScrollBarDim6.Maximum = 100;
            this.hScrollBarDim6.Name = "hScrollBarDim6";
            this.hScrollBarDim6.TickFrequency = 10;
            this.hScrollBarDim6.ValueChanged += new System.EventHandler(this.hScrollBarDim6_Scroll);
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // labelHoldTim2
            // 
            resources.ApplyResources(this.labelHoldTim2, "labelHoldTim2");
            this.labelHoldTim2.Name = "labelHoldTim2";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelColdDimZ2);
            this.groupBox2.Controls.Add(this.label51);
            this.groupBox2.Controls.Add(this.label52);
            this.groupBox2.Controls.Add(this.label53);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.labelColdDimH2);
            this.groupBox2.Controls.Add(this.label7);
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
            // 
            // labelColdDimZ2
            // 
            resources.ApplyResources(this.labelColdDimZ2, "labelColdDimZ2");
            this.labelColdDimZ2.Name = "labelColdDimZ2";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // labelColdDimH2
            // 
            resources.ApplyResources(this.labelColdDimH2, "labelColdDimH2");
            this.labelColdDimH2.Name = "labelColdDimH2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // labelColdDimVa2
            // 
            resources.ApplyResources(this.labelColdDimVa2, "labelColdDimVa2");
            this.labelColdDimVa2.Name = "labelColdDimVa2";
            // 
            // labelColdDim2
            // 
            resources.ApplyResources(this.labelColdDim2, "labelColdDim2");
            this.labelColdDim2.Name = "labelColdDim2";
            // 
            // trackBarColdDim2
            // 
            resources.ApplyResources(this.trackBarColdDim2, "trackBarColdDim2");
            this.trackBarColdDim2.LargeChange = 10;
            this.trackBarColdDim2.Maximum = 100;
            this.trackBarColdDim2.Name = "trackBarColdDim2";
            this.trackBarColdDim2.TickFrequency = 10;
            this.trackBarColdDim2.ValueChanged += new System.EventHandler(this.trackBarColdDim2_ValueChanged);
            // 
            // hScrollBarFadTim2
            // 
            resources.ApplyResources(this.hScrollBarFadTim2, "hScrollBarFadTim2");
            this.hScrollBarFadTim2.Maximum = 5;
            this.hScrollBarFadTim2.Name = "hScrollBarFadTim2";
            this.hScrollBarFadTim2.ValueChanged += new System.EventHandler(this.hScrollBarFadTim2_ValueChanged);
            // 
            // hScrollBarHoldTim2
            // 
            resources.ApplyResources(this.hScrollBarHoldTim2, "hScrollBarHoldTim2");
            this.hScrollBarHoldTim2.Maximum = 80;
            this.hScrollBarHoldTim2.Name = "hScrollBarHoldTim2";
            this.hScrollBarHoldTim2.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim2_ValueChanged);
            // 
            // hScrollBarDim2
            // 
            resources.ApplyResources(this.hScrollBarDim2, "hScrollBarDim2");
            this.hScrollBarDim2.LargeChange = 10;
            this.hScrollBarDim2.Maximum = 100;
            this.hScrollBarDim2.Name = "hScrollBarDim2";
            this.hScrollBarDim2.TickFrequency = 10;
            this.hScrollBarDim2.ValueChanged += new System.EventHandler(this.hScrollBarDim2_Scroll);
            // 
            // labelDim2
            // 
            resources.ApplyResources(this.labelDim2, "labelDim2");
            this.labelDim2.Name = "labelDim2";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label59);
            this.groupBox4.Controls.Add(this.label60);
            this.groupBox4.Controls.Add(this.labelColdDimZ4);
            this.groupBox4.Controls.Add(this.label62);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.labelColdDimH4);
            this.groupBox4.Controls.Add(this.label36);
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
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // labelColdDimZ4
            // 
            resources.ApplyResources(this.labelColdDimZ4, "labelColdDimZ4");
            this.labelColdDimZ4.Name = "labelColdDimZ4";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // labelColdDimH4
            // 
            resources.ApplyResources(this.labelColdDimH4, "labelColdDimH4");
            this.labelColdDimH4.Name = "labelColdDimH4";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // labelColdDimVa4
            // 
            resources.ApplyResources(this.labelColdDimVa4, "labelColdDimVa4");
            this.labelColdDimVa4.Name = "labelColdDimVa4";
            // 
            // labelColdDim4
            // 
            resources.ApplyResources(this.labelColdDim4, "labelColdDim4");
            this.labelColdDim4.Name = "labelColdDim4";
            // 
            // trackBarColdDim4
            // 
            resources.ApplyResources(this.trackBarColdDim4, "trackBarColdDim4");
            this.trackBarColdDim4.LargeChange = 10;
            this.trackBarColdDim4.Maximum = 100;
            this.trackBarColdDim4.Name = "trackBarColdDim4";
            this.trackBarColdDim4.TickFrequency = 10;
            this.trackBarColdDim4.ValueChanged += new System.EventHandler(this.trackBarColdDim4_ValueChanged);
            // 
            // hScrollBarFadTim4
            // 
            resources.ApplyResources(this.hScrollBarFadTim4, "hScrollBarFadTim4");
            this.hScrollBarFadTim4.Maximum = 5;
            this.hScrollBarFadTim4.Name = "hScrollBarFadTim4";
            this.hScrollBarFadTim4.ValueChanged += new System.EventHandler(this.hScrollBarFadTim4_ValueChanged);
            // 
            // hScrollBarHoldTim4
            // 
            resources.ApplyResources(this.hScrollBarHoldTim4, "hScrollBarHoldTim4");
            this.hScrollBarHoldTim4.Maximum = 80;
            this.hScrollBarHoldTim4.Name = "hScrollBarHoldTim4";
            this.hScrollBarHoldTim4.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim4_ValueChanged);
            // 
            // hScrollBarDim4
            // 
            resources.ApplyResources(this.hScrollBarDim4, "hScrollBarDim4");
            this.hScrollBarDim4.LargeChange = 10;
            this.hScrollBarDim4.Maximum = 100;
            this.hScrollBarDim4.Name = "hScrollBarDim4";
            this.hScrollBarDim4.TickFrequency = 10;
            this.hScrollBarDim4.ValueChanged += new System.EventHandler(this.hScrollBarDim4_Scroll);
            // 
            // labelFadTim4
            // 
            resources.ApplyResources(this.labelFadTim4, "labelFadTim4");
            this.labelFadTim4.Name = "labelFadTim4";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // labelHoldTim4
            // 
            resources.ApplyResources(this.labelHoldTim4, "labelHoldTim4");
            this.labelHoldTim4.Name = "labelHoldTim4";
            // 
            // labelDim4
            // 
            resources.ApplyResources(this.labelDim4, "labelDim4");
            this.labelDim4.Name = "labelDim4";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // labelDim3
            // 
            resources.ApplyResources(this.labelDim3, "labelDim3");
            this.labelDim3.Name = "labelDim3";
            // 
            // labelHoldTim3
            // 
            resources.ApplyResources(this.labelHoldTim3, "labelHoldTim3");
            this.labelHoldTim3.Name = "labelHoldTim3";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // labelFadTim3
            // 
            resources.ApplyResources(this.labelFadTim3, "labelFadTim3");
            this.labelFadTim3.Name = "labelFadTim3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.labelColdDimZ3);
            this.groupBox3.Controls.Add(this.label54);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.labelColdDimH3);
            this.groupBox3.Controls.Add(this.label19);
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
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // labelColdDimZ3
            // 
            resources.ApplyResources(this.labelColdDimZ3, "labelColdDimZ3");
            this.labelColdDimZ3.Name = "labelColdDimZ3";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // labelColdDimH3
            // 
            resources.ApplyResources(this.labelColdDimH3, "labelColdDimH3");
            this.labelColdDimH3.Name = "labelColdDimH3";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // labelColdDimVa3
            // 
            resources.ApplyResources(this.labelColdDimVa3, "labelColdDimVa3");
            this.labelColdDimVa3.Name = "labelColdDimVa3";
            // 
            // labelColdDim3
            // 
            resources.ApplyResources(this.labelColdDim3, "labelColdDim3");
            this.labelColdDim3.Name = "labelColdDim3";
            // 
            // trackBarColdDim3
            // 
            resources.ApplyResources(this.trackBarColdDim3, "trackBarColdDim3");
            this.trackBarColdDim3.LargeChange = 10;
            this.trackBarColdDim3.Maximum = 100;
            this.trackBarColdDim3.Name = "trackBarColdDim3";
            this.trackBarColdDim3.TickFrequency = 10;
            this.trackBarColdDim3.ValueChanged += new System.EventHandler(this.trackBarColdDim3_ValueChanged);
            // 
            // hScrollBarFadTim3
            // 
            resources.ApplyResources(this.hScrollBarFadTim3, "hScrollBarFadTim3");
            this.hScrollBarFadTim3.Maximum = 5;
            this.hScrollBarFadTim3.Name = "hScrollBarFadTim3";
            this.hScrollBarFadTim3.ValueChanged += new System.EventHandler(this.hScrollBarFadTim3_ValueChanged);
            // 
            // hScrollBarHoldTim3
            // 
            resources.ApplyResources(this.hScrollBarHoldTim3, "hScrollBarHoldTim3");
            this.hScrollBarHoldTim3.Maximum = 80;
            this.hScrollBarHoldTim3.Name = "hScrollBarHoldTim3";
            this.hScrollBarHoldTim3.ValueChanged += new System.EventHandler(this.hScrollBarHoldTim3_ValueChanged);
            // 
            // hScrollBarDim3
            // 
            resources.ApplyResources(this.hScrollBarDim3, "hScrollBarDim3");
            this.hScrollBarDim3.LargeChange = 10;
            this.hScrollBarDim3.Maximum = 100;
            this.hScrollBarDim3.Name = "hScrollBarDim3";
            this.hScrollBarDim3.TickFrequency = 10;
            this.hScrollBarDim3.ValueChanged += new System.EventHandler(this.hScrollBarDim3_Scroll);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPerDefault,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonPerDefault
            // 
            resources.ApplyResources(this.toolStripButtonPerDefault, "toolStripButtonPerDefault");
            this.toolStripButtonPerDefault.Name = "toolStripButtonPerDefault";
            this.toolStripButtonPerDefault.Click += new System.EventHandler(this.toolStripButtonPerDefault_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // AdaptPercentage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdaptPercentage";
            this.Load += new System.EventHandler(this.AdaptPercentage_Load);
            this.Move += new System.EventHandler(this.AdaptPercentage_Move);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim5)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim6)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColdDim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarFadTim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarHoldTim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarDim4)).EndInit();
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
        /// <summary>
        /// 更改语言
        /// </summary>
        private void ApplyResource()
        {
            // Re-applies the localized resources by control Name, going only two levels deep: the
            // form's direct children, then the children of each GroupBox. The form's own "$this"
            // entry is not re-applied. ToolStrip items are not Controls, so the toolstrip buttons
            // keep their current text.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdaptPercentage));
            foreach (Control ctrl in this.Controls)
            {
                resources.ApplyResources(ctrl, ctrl.Name);
                // Only GroupBox children are visited. A container of any other type, such as the
                // toolstrip, is refreshed itself but its contents are not.
                if (ctrl is GroupBox)
                {
                    foreach (Control ctrlSub in ctrl.Controls)
                    {
                        resources.ApplyResources(ctrlSub, ctrlSub.Name);
                    }
                }
            }
        }

        #region 初始栏位协定内容
        /// <summary>
        /// Copies every stage's values from GlobalClass into the trackbars and labels. Each value
        /// must lie within its bar's range (Dim and ColdDim 0 to 100, hold 0 to 80, fade 0 to 5); a
        /// TrackBar throws ArgumentOutOfRangeException otherwise. Assigning a Value that differs
        /// from the current one raises that bar's ValueChanged handler. Init therefore also runs
        /// SetDim, DrawChartLevel2, LimitColdDim and the chart redraw, and these may adjust values
        /// that are copied later in this method.
        /// </summary>
        private void Init()
        {
            hScrollBarDim1.Value = GlobalClass.lightLevelPercentage1.Dim1;
            // The label is written here as well because a bar whose value already matches raises
            // no ValueChanged, and its handler would not refresh the text.
            this.labelDim1.Text = GlobalClass.lightLevelPercentage1.Dim1.ToString() + "%";
            this.trackBarColdDim1.Value = GlobalClass.lightLevelPercentage1.ColdDim1;
            this.labelColdDimVa1.Text = GlobalClass.lightLevelPercentage1.ColdDim1.ToString() + "%";
            this.hScrollBarHoldTim1.Value = GlobalClass.lightLevelPercentage1.StopHoldPercent1;
            this.labelHoldTim1.Text = GlobalClass.lightLevelPercentage1.StopHoldPercent1.ToString() + "%";
            this.hScrollBarFadTim1.Value = GlobalClass.lightLevelPercentage1.StopFadPercent1;
            this.labelFadTim1.Text = GlobalClass.lightLevelPercentage1.StopFadPercent1.ToString() + "%";

            hScrollBarDim2.Value = GlobalClass.lightLevelPercentage2.Dim2;
            this.labelDim2.Text = GlobalClass.lightLevelPercentage2.Dim2.ToString() + "%";
            this.trackBarColdDim2.Value = GlobalClass.lightLevelPercentage2.ColdDim2;
            this.labelColdDimVa2.Text = GlobalClass.lightLevelPercentage2.ColdDim2.ToString() + "%";
            this.hScrollBarHoldTim2.Value = GlobalClass.lightLevelPercentage2.StopHoldPercent2;
            this.labelHoldTim2.Text = GlobalClass.lightLevelPercentage2.StopHoldPercent2.ToString() + "%";
            this.hScrollBarFadTim2.Value = GlobalClass.lightLevelPercentage2.StopFadPercent2;
            this.labelFadTim2.Text = GlobalClass.lightLevelPercentage2.StopFadPercent2.ToString() + "%";

            hScrollBarDim3.Value = GlobalClass.lightLevelPercentage3.Dim3;
            this.labelDim3.Text = GlobalClass.lightLevelPercentage3.Dim3.ToString() + "%";
            this.trackBarColdDim3.Value = GlobalClass.lightLevelPercentage3.ColdDim3;
            this.labelColdDimVa3.Text = GlobalClass.lightLevelPercentage3.ColdDim3.ToString() + "%";
            this.hScrollBarHoldTim3.Value = GlobalClass.lightLevelPercentage3.StopHoldPercent3;
            this.labelHoldTim3.Text = GlobalClass.lightLevelPercentage3.StopHoldPercent3.ToString() + "%";
            this.hScrollBarFadTim3.Value = GlobalClass.lightLevelPercentage3.StopFadPercent3;
            this.labelFadTim3.Text = GlobalClass.lightLevelPercentage3.StopFadPercent3.ToString() + "%";

            hScrollBarDim4.Value = GlobalClass.lightLevelPercentage4.Dim4;
            this.labelDim4.Text = GlobalClass.lightLevelPercentage4.Dim4.ToString() + "%";
            this.trackBarColdDim4.Value = GlobalClass.lightLevelPercentage4.ColdDim4;
            this.labelColdDimVa4.Text = GlobalClass.lightLevelPercentage4.ColdDim4.ToString() + "%";
            this.hScrollBarHoldTim4.Value = GlobalClass.lightLevelPercentage4.StopHoldPercent4;
            this.labelHoldTim4.Text = GlobalClass.lightLevelPercentage4.StopHoldPercent4.ToString() + "%";
            this.hScrollBarFadTim4.Value = GlobalClass.lightLevelPercentage4.StopFadPercent4;
            this.labelFadTim4.Text = GlobalClass.lightLevelPercentage4.StopFadPercent4.ToString() + "%";

            hScrollBarDim5.Value = GlobalClass.lightLevelPercentage5.Dim5;
            this.labelDim5.Text = GlobalClass.lightLevelPercentage5.Dim5.ToString() + "%";
            this.trackBarColdDim5.Value = GlobalClass.lightLevelPercentage5.ColdDim5;
            this.labelColdDimVa5.Text = GlobalClass.lightLevelPercentage5.ColdDim5.ToString() + "%";
            this.hScrollBarHoldTim5.Value = GlobalClass.lightLevelPercentage5.StopHoldPercent5;
            this.labelHoldTim5.Text = GlobalClass.lightLevelPercentage5.StopHoldPercent5.ToString() + "%";
            this.hScrollBarFadTim5.Value = GlobalClass.lightLevelPercentage5.StopFadPercent5;
            this.labelFadTim5.Text = GlobalClass.lightLevelPercentage5.StopFadPercent5.ToString() + "%";

            // Stage 6 has no hold or fade bars, so only its Dim and ColdDim values are loaded.
            hScrollBarDim6.Value = GlobalClass.lightLevelPercentage6.Dim6;
            this.labelDim6.Text = GlobalClass.lightLevelPercentage6.Dim6.ToString() + "%";
            this.trackBarColdDim6.Value = GlobalClass.lightLevelPercentage6.ColdDim6;
            this.labelColdDimVa6.Text = GlobalClass.lightLevelPercentage6.ColdDim6.ToString() + "%";
        }
        #endregion

        #region 梯次时间绘图
        /// <summary>
        /// Caps the total of the hold and fade percentages of stages 1 to 5 at 100. The excess is
        /// taken from the latest stage that still has a nonzero share, then the results are written
        /// back into the stage 2 to 5 bars. Stage 1 is never reduced here, so its bars are not
        /// written back.
        /// </summary>
        private void DrawChartLevel2()
        {
            // Adds ten shares: hold plus fade for each of stages 1 to 5. With the bar limits, a
            // stage contributes at most 80 + 5 = 85.
            Sum = GlobalClass.lightLevelPercentage1.StopHoldPercent1 + GlobalClass.lightLevelPercentage1.StopFadPercent1 +
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 + GlobalClass.lightLevelPercentage2.StopFadPercent2 +

            GlobalClass.lightLevelPercentage3.StopHoldPercent3 + GlobalClass.lightLevelPercentage3.StopFadPercent3 +

            GlobalClass.lightLevelPercentage4.StopHoldPercent4 + GlobalClass.lightLevelPercentage4.StopFadPercent4 +

            GlobalClass.lightLevelPercentage5.StopHoldPercent5 + GlobalClass.lightLevelPercentage5.StopFadPercent5;
            // Only an excess over 100 triggers trimming. For example, stage 1 at hold 80 and fade
            // 5 and stage 2 at hold 10 and fade 5 total 100. Dragging stage 5 hold to 20 makes Sum
            // 120, an excess of 20. Stage 5 fade is 0, so the first test fails. 20 ≤ 20 passes, so
            // stage 5 hold drops to 0 and the drag is undone.
            if (Sum > 100)
            {
                // Stage 5 is tried first, then 4, 3 and 2. Only the first stage found with any
                // nonzero share is changed on this call.
                if (GlobalClass.lightLevelPercentage5.StopFadPercent5 > 0 || GlobalClass.lightLevelPercentage5.StopHoldPercent5 > 0)
                {
                    // The fade share is cut first when it alone covers the excess. For example, an
                    // excess of 3 against fade 4 leaves fade 1 and hold unchanged. Because fade
                    // bars stop at 5, this branch applies only to excesses of 5 or less.
                    if ((Sum - 100) <= GlobalClass.lightLevelPercentage5.StopFadPercent5)
                    {
                        GlobalClass.lightLevelPercentage5.StopFadPercent5 -= (Sum - 100);
                    }
                    else if (((Sum - 100) <= GlobalClass.lightLevelPercentage5.StopHoldPercent5))
                    {
                        // This is reached when the fade share is too small but the hold share
                        // alone covers the excess. For example, an excess of 12 with fade 2 and
                        // hold 30 leaves hold 18 and fade 2.
                        GlobalClass.lightLevelPercentage5.StopHoldPercent5 -= (Sum - 100);
                    }
                    else
                    {
                        // The excess fits in neither share alone, so the fade share is cleared and
                        // the hold share takes the rest, down to 0. The total can still be over
                        // 100 here. When the trackbars below are set to these new values, their
                        // ValueChanged handlers run this method again and trim the next earlier
                        // stage.
                        GlobalClass.lightLevelPercentage5.StopHoldPercent5 = Math.Max(0, GlobalClass.lightLevelPercentage5.StopHoldPercent5 + GlobalClass.lightLevelPercentage5.StopFadPercent5 - (Sum - 100));
                        // Fade is cleared only after the hold formula above has used the old fade
                        // value. For example, with hold 4, fade 3 and an excess of 10, hold
                        // becomes max(0, 7 − 10) = 0 and then fade becomes 0, leaving 3 over.
                        GlobalClass.lightLevelPercentage5.StopFadPercent5 = 0;
                    }
                }
                else if (GlobalClass.lightLevelPercentage4.StopFadPercent4 > 0 || GlobalClass.lightLevelPercentage4.StopHoldPercent4 > 0)
                {

                    // Same rule as for stage 5: cut fade first, then hold, otherwise both.
                    if ((Sum - 100) <= GlobalClass.lightLevelPercentage4.StopFadPercent4)
                    {
                        GlobalClass.lightLevelPercentage4.StopFadPercent4 -= (Sum - 100);
                    }
                    else if (((Sum - 100) <= GlobalClass.lightLevelPercentage4.StopHoldPercent4))
                    {
                        GlobalClass.lightLevelPercentage4.StopHoldPercent4 -= (Sum - 100);
                    }
                    else
                    {
                        // The hold value is computed from the old fade share, and only then is
                        // fade cleared. Reversing these two lines would make the formula ignore
                        // the fade share.
                        GlobalClass.lightLevelPercentage4.StopHoldPercent4 = Math.Max(0, GlobalClass.lightLevelPercentage4.StopHoldPercent4 + GlobalClass.lightLevelPercentage4.StopFadPercent4 - (Sum - 100));
                        GlobalClass.lightLevelPercentage4.StopFadPercent4 = 0;
                    }
                }
                else if (GlobalClass.lightLevelPercentage3.StopFadPercent3 > 0 || GlobalClass.lightLevelPercentage3.StopHoldPercent3 > 0)
                {
                    // Same rule as for stage 5: cut fade first, then hold, otherwise both.
                    if ((Sum - 100) <= GlobalClass.lightLevelPercentage3.StopFadPercent3)
                    {
                        GlobalClass.lightLevelPercentage3.StopFadPercent3 -= (Sum - 100);
                    }
                    else if (((Sum - 100) <= GlobalClass.lightLevelPercentage3.StopHoldPercent3))
                    {
                        GlobalClass.lightLevelPercentage3.StopHoldPercent3 -= (Sum - 100);
                    }
                    else
                    {
                        GlobalClass.lightLevelPercentage3.StopHoldPercent3 = Math.Max(0, GlobalClass.lightLevelPercentage3.StopHoldPercent3 + GlobalClass.lightLevelPercentage3.StopFadPercent3 - (Sum - 100));
                        GlobalClass.lightLevelPercentage3.StopFadPercent3 = 0;
                    }
                }
                else if (GlobalClass.lightLevelPercentage2.StopFadPercent2 > 0 || GlobalClass.lightLevelPercentage2.StopHoldPercent2 > 0)
                {
                    // Stage 2 is the last stage trimmed. Stage 1 can reach at most 85 through its
                    // bars, so any Sum above 100 means at least one of stages 2 to 5 has a nonzero
                    // share and one of these branches matches.
                    if ((Sum - 100) <= GlobalClass.lightLevelPercentage2.StopFadPercent2)
                    {
                        GlobalClass.lightLevelPercentage2.StopFadPercent2 -= (Sum - 100);
                    }
                    else if (((Sum - 100) <= GlobalClass.lightLevelPercentage2.StopHoldPercent2))
                    {
                        GlobalClass.lightLevelPercentage2.StopHoldPercent2 -= (Sum - 100);
                    }
                    else
                    {
                        GlobalClass.lightLevelPercentage2.StopHoldPercent2 = Math.Max(0, GlobalClass.lightLevelPercentage2.StopHoldPercent2 + GlobalClass.lightLevelPercentage2.StopFadPercent2 - (Sum - 100));
                        GlobalClass.lightLevelPercentage2.StopFadPercent2 = 0;
                    }
                }
            }
            // Pushes the possibly trimmed shares back to the bars. A bar whose value did not
            // change raises nothing. A changed bar runs its handler, which stores the same value,
            // re-enters this method and rewrites that stage's label.
            hScrollBarFadTim2.Value = GlobalClass.lightLevelPercentage2.StopFadPercent2;
            hScrollBarHoldTim2.Value = GlobalClass.lightLevelPercentage2.StopHoldPercent2;

            hScrollBarFadTim3.Value = GlobalClass.lightLevelPercentage3.StopFadPercent3;
            hScrollBarHoldTim3.Value = GlobalClass.lightLevelPercentage3.StopHoldPercent3;

            hScrollBarFadTim4.Value = GlobalClass.lightLevelPercentage4.StopFadPercent4;
            hScrollBarHoldTim4.Value = GlobalClass.lightLevelPercentage4.StopHoldPercent4;

            // Stage 5 is written last, after stages 2 to 4. Handlers that the earlier assignments
            // set off therefore see stage 5's trimmed global values already, even before its bars
            // show them.
            hScrollBarFadTim5.Value = GlobalClass.lightLevelPercentage5.StopFadPercent5;
            hScrollBarHoldTim5.Value = GlobalClass.lightLevelPercentage5.StopHoldPercent5;

            // This runs after every bar has been given its value, including in nested calls.
            this.groupBox1.Focus();
        }
        #endregion
        #region 重新设置亮度
        /// <summary>
        /// First lets SetEnDim adjust every stage's Dim using IsOpenDim. Then, for each stage whose
        /// fade share is above 0, it links that stage's Dim with the next stage's Dim through
        /// SetgradualDim. Finally it pushes all six Dim values back to the bars.
        /// </summary>
        private void SetDim()//梯次比例
        {
            // Each Dim is passed by reference, so SetEnDim may overwrite it. The same IsOpenDim
            // and false are used for all six stages.
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage1.Dim1, false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage2.Dim2, false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage3.Dim3, false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage4.Dim4, false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage5.Dim5, false);
            ClassFuncation.SetEnDim(IsOpenDim, ref GlobalClass.lightLevelPercentage6.Dim6, false);
            // Only stages with a fade link to the next stage. For example, with fade1 = 2 and
            // fade2 = 0, the pair Dim1 and Dim2 is passed but Dim2 and Dim3 is not. The pairs run
            // from stage 1 to 5, so a Dim2 changed by the first call is what the second call sees.
            if (GlobalClass.lightLevelPercentage1.StopFadPercent1 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage1.Dim1, ref GlobalClass.lightLevelPercentage2.Dim2);
            }
            if (GlobalClass.lightLevelPercentage2.StopFadPercent2 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage2.Dim2, ref GlobalClass.lightLevelPercentage3.Dim3);
            }
            if (GlobalClass.lightLevelPercentage3.StopFadPercent3 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage3.Dim3, ref GlobalClass.lightLevelPercentage4.Dim4);
            }
            if (GlobalClass.lightLevelPercentage4.StopFadPercent4 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage4.Dim4, ref GlobalClass.lightLevelPercentage5.Dim5);
            }
            if (GlobalClass.lightLevelPercentage5.StopFadPercent5 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage5.Dim5, ref GlobalClass.lightLevelPercentage6.Dim6);
            }
            // Writing the bars raises ValueChanged for each bar that changed. That bar's handler
            // stores the value, rewrites its label, calls SetDim again and applies LimitColdDim.
            // Bars that already hold these values raise nothing.
            hScrollBarDim1.Value = GlobalClass.lightLevelPercentage1.Dim1;
            hScrollBarDim2.Value = GlobalClass.lightLevelPercentage2.Dim2;
            hScrollBarDim3.Value = GlobalClass.lightLevelPercentage3.Dim3;
            hScrollBarDim4.Value = GlobalClass.lightLevelPercentage4.Dim4;
            hScrollBarDim5.Value = GlobalClass.lightLevelPercentage5.Dim5;
            hScrollBarDim6.Value = GlobalClass.lightLevelPercentage6.Dim6;
            this.groupBox1.Focus();
        }
        /// <summary>
        /// Does for the ColdDim values what the fade-link half of SetDim does for Dim: each stage
        /// with a fade above 0 has its ColdDim linked to the next stage's through SetgradualDim.
        /// All six ColdDim bars are then set from the results.
        /// </summary>
        private void SetLimtColdDim()//梯次比例
        {
            if (GlobalClass.lightLevelPercentage1.StopFadPercent1 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage1.ColdDim1, ref GlobalClass.lightLevelPercentage2.ColdDim2);
            }
            if (GlobalClass.lightLevelPercentage2.StopFadPercent2 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage2.ColdDim2, ref GlobalClass.lightLevelPercentage3.ColdDim3);
            }
            if (GlobalClass.lightLevelPercentage3.StopFadPercent3 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage3.ColdDim3, ref GlobalClass.lightLevelPercentage4.ColdDim4);
            }
            if (GlobalClass.lightLevelPercentage4.StopFadPercent4 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage4.ColdDim4, ref GlobalClass.lightLevelPercentage5.ColdDim5);
            }
            if (GlobalClass.lightLevelPercentage5.StopFadPercent5 > 0)
            {
                ClassFuncation.SetgradualDim(ref GlobalClass.lightLevelPercentage5.ColdDim5, ref GlobalClass.lightLevelPercentage6.ColdDim6);
            }
            // A ColdDim bar whose value changes here runs trackBarColdDimN_ValueChanged. That
            // handler calls LimitColdDim and this method again, so the linking repeats for each
            // bar that moved.
            trackBarColdDim1.Value = GlobalClass.lightLevelPercentage1.ColdDim1;
            trackBarColdDim2.Value = GlobalClass.lightLevelPercentage2.ColdDim2;
            trackBarColdDim3.Value = GlobalClass.lightLevelPercentage3.ColdDim3;
            trackBarColdDim4.Value = GlobalClass.lightLevelPercentage4.ColdDim4;
            trackBarColdDim5.Value = GlobalClass.lightLevelPercentage5.ColdDim5;
            trackBarColdDim6.Value = GlobalClass.lightLevelPercentage6.ColdDim6;
            this.groupBox1.Focus();
        }
        #endregion

        /// <summary>
        /// Wired to ValueChanged, not Scroll, so it runs both when the user drags and when code
        /// assigns hScrollBarDim1.Value. The order is: store the value, relink all stages' Dim
        /// through SetDim, bound this stage's ColdDim against its Dim, then redraw.
        /// </summary>
        private void hScrollBarDim1_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage1.Dim1 = hScrollBarDim1.Value;
            this.labelDim1.Text = GlobalClass.lightLevelPercentage1.Dim1.ToString() + "%";
            // SetDim may change Dim1 itself or the Dim of other stages. LimitColdDim therefore
            // reads Dim1 from GlobalClass after SetDim instead of reading the bar value.
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage1.Dim1, ref trackBarColdDim1, ref GlobalClass.lightLevelPercentage1.ColdDim1);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// A stage 1 hold change only affects the shares total. Dim values are not relinked because
        /// links depend on fade shares alone.
        /// </summary>
        private void hScrollBarHoldTim1_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage1.StopHoldPercent1 = hScrollBarHoldTim1.Value;
            // The label can be written before DrawChartLevel2 because that method never reduces
            // stage 1's shares. The value shown is therefore final.
            this.labelHoldTim1.Text = GlobalClass.lightLevelPercentage1.StopHoldPercent1.ToString() + "%";
            DrawChartLevel2();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// A fade change can both push the total over 100 and add or remove the link between stage
        /// 1 and stage 2. That is why the shares are capped first and the Dim links are rebuilt
        /// after.
        /// </summary>
        private void hScrollBarFadTim1_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage1.StopFadPercent1 = hScrollBarFadTim1.Value;
            this.labelFadTim1.Text = GlobalClass.lightLevelPercentage1.StopFadPercent1.ToString() + "%";
            DrawChartLevel2();
            SetDim();
            // The ColdDim links are only rebuilt when the ColdDim controls are in use, that is
            // when GlobalClass.ColorSgFg is set.
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 Dim handler, applied to stage 2's Dim and ColdDim.
        /// </summary>
        private void hScrollBarDim2_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage2.Dim2 = hScrollBarDim2.Value;
            this.labelDim2.Text = GlobalClass.lightLevelPercentage2.Dim2.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage2.Dim2, ref trackBarColdDim2, ref GlobalClass.lightLevelPercentage2.ColdDim2);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// For stages 2 to 5 the new share may be cut back by DrawChartLevel2, or may cause an
        /// earlier stage's share to be cut back.
        /// </summary>
        private void hScrollBarHoldTim2_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 = hScrollBarHoldTim2.Value;
            DrawChartLevel2();
            // The label is written after DrawChartLevel2 so that it shows the trimmed global
            // value, not the value the user dragged to.
            this.labelHoldTim2.Text = GlobalClass.lightLevelPercentage2.StopHoldPercent2.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same order as the stage 1 fade handler. Here the label comes last, so it reflects any
        /// trimming by DrawChartLevel2.
        /// </summary>
        private void hScrollBarFadTim2_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage2.StopFadPercent2 = hScrollBarFadTim2.Value;
            DrawChartLevel2();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            this.labelFadTim2.Text = GlobalClass.lightLevelPercentage2.StopFadPercent2.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 Dim handler, applied to stage 3.
        /// </summary>
        private void hScrollBarDim3_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage3.Dim3 = hScrollBarDim3.Value;
            this.labelDim3.Text = GlobalClass.lightLevelPercentage3.Dim3.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage3.Dim3, ref trackBarColdDim3, ref GlobalClass.lightLevelPercentage3.ColdDim3);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// As for stage 2: cap the total first, then label with the possibly reduced value.
        /// </summary>
        private void hScrollBarHoldTim3_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage3.StopHoldPercent3 = hScrollBarHoldTim3.Value;
            DrawChartLevel2();
            this.labelHoldTim3.Text = GlobalClass.lightLevelPercentage3.StopHoldPercent3.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// The stage 3 fade share decides whether Dim3 and Dim4, and ColdDim3 and ColdDim4, are
        /// linked by the methods called here.
        /// </summary>
        private void hScrollBarFadTim3_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage3.StopFadPercent3 = hScrollBarFadTim3.Value;
            DrawChartLevel2();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            this.labelFadTim3.Text = GlobalClass.lightLevelPercentage3.StopFadPercent3.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 Dim handler, applied to stage 4.
        /// </summary>
        private void hScrollBarDim4_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage4.Dim4 = hScrollBarDim4.Value;
            this.labelDim4.Text = GlobalClass.lightLevelPercentage4.Dim4.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage4.Dim4, ref trackBarColdDim4, ref GlobalClass.lightLevelPercentage4.ColdDim4);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// As for stage 2: cap the total first, then label with the possibly reduced value.
        /// </summary>
        private void hScrollBarHoldTim4_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage4.StopHoldPercent4 = hScrollBarHoldTim4.Value;
            DrawChartLevel2();
            this.labelHoldTim4.Text = GlobalClass.lightLevelPercentage4.StopHoldPercent4.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// The stage 4 fade share decides whether stage 4 is linked to stage 5 in SetDim and
        /// SetLimtColdDim.
        /// </summary>
        private void hScrollBarFadTim4_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage4.StopFadPercent4 = hScrollBarFadTim4.Value;
            DrawChartLevel2();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            this.labelFadTim4.Text = GlobalClass.lightLevelPercentage4.StopFadPercent4.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 Dim handler, applied to stage 5.
        /// </summary>
        private void hScrollBarDim5_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage5.Dim5 = hScrollBarDim5.Value;
            this.labelDim5.Text = GlobalClass.lightLevelPercentage5.Dim5.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage5.Dim5, ref trackBarColdDim5, ref GlobalClass.lightLevelPercentage5.ColdDim5);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Stage 5 is the first stage DrawChartLevel2 trims. A hold increase here that pushes the
        /// total over 100 is cut back on this same stage first.
        /// </summary>
        private void hScrollBarHoldTim5_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage5.StopHoldPercent5 = hScrollBarHoldTim5.Value;
            DrawChartLevel2();
            this.labelHoldTim5.Text = GlobalClass.lightLevelPercentage5.StopHoldPercent5.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// The stage 5 fade share decides whether stage 5 is linked to stage 6, which has no shares
        /// of its own.
        /// </summary>
        private void hScrollBarFadTim5_ValueChanged(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage5.StopFadPercent5 = hScrollBarFadTim5.Value;
            DrawChartLevel2();
            SetDim();
            if (GlobalClass.ColorSgFg)
            {
                SetLimtColdDim();
            }
            this.labelFadTim5.Text = GlobalClass.lightLevelPercentage5.StopFadPercent5.ToString() + "%";
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Stage 6 has a Dim and a ColdDim but no hold or fade. SetDim still runs because Dim6 can
        /// be linked from stage 5.
        /// </summary>
        private void hScrollBarDim6_Scroll(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage6.Dim6 = hScrollBarDim6.Value;
            this.labelDim6.Text = GlobalClass.lightLevelPercentage6.Dim6.ToString() + "%";
            SetDim();
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage6.Dim6, ref trackBarColdDim6, ref GlobalClass.lightLevelPercentage6.ColdDim6);
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }
        /// <summary>
        /// Keeps the owner form alongside this form as it is dragged. The owner sits at the same
        /// top edge and 30 pixels to the right of this form's left edge, matching the offset set in
        /// Load.
        /// </summary>
        private void AdaptPercentage_Move(object sender, System.EventArgs e)
        {
            // IsMove becomes true only after Load has set this form's location. That initial
            // placement therefore does not move the owner form.
            if (IsMove)
            {
                frmCDCmain.Top = this.Top;
                frmCDCmain.Left = this.Left + 30;
            }
        }
        /// <summary>
        /// Resets the profile through ClassPercentageTime.SettingPercentagefaultValue, sets fixed
        /// texts in the caller's combo boxes, then reloads every control from GlobalClass through
        /// Init.
        /// </summary>
        private void toolStripButtonPerDefault_Click(object sender, System.EventArgs e)
        {
            ClassPercentageTime.SettingPercentagefaultValue();
            if (GlobalClass.ColorSgFg)
            {
                // Index 6 is written only when the ColdDim controls are in use, so the caller's
                // array needs a seventh entry only in that mode.
                ComboxInitTimer[6].Text = "100";
            }
            ComboxInitTimer[0].Text = "100";
            ComboxInitTimer[1].Text = "0";
            ComboxInitTimer[2].Text = "0";
            // These three texts are assigned only when they differ from the current text.
            if (ComboxInitTimer[4].Text != "00M")
            {
                ComboxInitTimer[4].Text = "00M";
            }
            if (ComboxInitTimer[5].Text != "00:00")
            {
                ComboxInitTimer[5].Text = "00:00";
            }
            if (ComboxInitTimer[3].Text != "14H")
            {
                ComboxInitTimer[3].Text = "14H";
            }
            // Init assigns the default values to the bars. Bars that change run their handlers,
            // which redraw the chart and rerun the adjustments on the defaults.
            Init();

        }

        /// <summary>
        /// Sets all six Dim values to 100 in GlobalClass, then lets Init push them to the bars,
        /// where changed bars run their handlers.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            GlobalClass.lightLevelPercentage1.Dim1 = 100;
            GlobalClass.lightLevelPercentage2.Dim2 = 100;
            GlobalClass.lightLevelPercentage3.Dim3 = 100;
            GlobalClass.lightLevelPercentage4.Dim4 = 100;
            GlobalClass.lightLevelPercentage5.Dim5 = 100;
            GlobalClass.lightLevelPercentage6.Dim6 = 100;
            Init();
        }

        /// <summary>
        /// Order matters here. Init fills the controls first. The form is then placed 30 pixels
        /// left of the owner form at the same height, and only after that is IsMove enabled, so
        /// this placement does not move the owner.
        /// </summary>
        private void AdaptPercentage_Load(object sender, EventArgs e)
        {
            Init();
            this.Location = new Point(frmCDCmain.Location.X - 30, frmCDCmain.Location.Y);
            IsMove = true;
            // TransCtr.ReturnString receives an English and a Chinese tooltip text and returns one
            // of them.
            this.toolStripButtonPerDefault.ToolTipText = TransCtr.ReturnString(
            "Restore the default settings", "默认曲线设置");
            // The layout is chosen after Init, so it is based on GlobalClass.ColorSgFg as it
            // stands when the form loads.
            SetColorTempUI();
        }

        /// <summary>
        /// Switches between two fixed layouts depending on GlobalClass.ColorSgFg. When it is set,
        /// the form is wider and taller and every ColdDim trackbar and label is shown. When it is
        /// not, those controls are hidden and the remaining rows are moved into a narrower form.
        /// </summary>
        private void SetColorTempUI()
        {
            if (GlobalClass.ColorSgFg)
            {
                // With the ColdDim controls shown, stages 1 to 5 use 117-pixel-high groups and
                // stage 6 a 74-pixel one.
                this.Size = new Size(548, 725);
                this.groupBox1.Size = new Size(526, 117);
                this.groupBox2.Size = new Size(526, 117);
                this.groupBox3.Size = new Size(526, 117);
                this.groupBox4.Size = new Size(526, 117);
                this.groupBox5.Size = new Size(526, 117);
                this.groupBox6.Size = new Size(526, 74);
                // The groups are stacked 118 pixels apart (25, 143, 261 and so on), leaving a
                // 1-pixel gap below each 117-pixel group.
                this.groupBox1.Location = new Point(8, 25);
                this.groupBox2.Location = new Point(8, 143);
                this.groupBox3.Location = new Point(8, 261);
                this.groupBox4.Location = new Point(8, 379);
                this.groupBox5.Location = new Point(8, 497);
                this.groupBox6.Location = new Point(8, 615);

                // Only visibility is set here. The ColdDim controls keep the position and size
                // that the resources gave them.
                this.trackBarColdDim1.Visible = true;
                this.trackBarColdDim2.Visible = true;
                this.trackBarColdDim3.Visible = true;
                this.trackBarColdDim4.Visible = true;
                this.trackBarColdDim5.Visible = true;
                this.trackBarColdDim6.Visible = true;

                this.labelColdDimZ1.Visible = true;
                this.labelColdDimZ2.Visible = true;
                this.labelColdDimZ3.Visible = true;
                this.labelColdDimZ4.Visible = true;
                this.labelColdDimZ5.Visible = true;
                this.labelColdDimZ6.Visible = true;

                this.labelColdDimH1.Visible = true;
                this.labelColdDimH2.Visible = true;
                this.labelColdDimH3.Visible = true;
                this.labelColdDimH4.Visible = true;
                this.labelColdDimH5.Visible = true;
                this.labelColdDimH6.Visible = true;

                this.labelColdDim1.Visible = true;
                this.labelColdDim2.Visible = true;
                this.labelColdDim3.Visible = true;
                this.labelColdDim4.Visible = true;
                this.labelColdDim5.Visible = true;
                this.labelColdDim6.Visible = true;

                this.labelColdDimVa1.Visible = true;
                this.labelColdDimVa2.Visible = true;
                this.labelColdDimVa3.Visible = true;
                this.labelColdDimVa4.Visible = true;
                this.labelColdDimVa5.Visible = true;
                this.labelColdDimVa6.Visible = true;

                // In this layout each stage's Dim row is at y 19, its hold row at y 65 and its
                // fade row at y 88, with 339-pixel bars starting at x 29. The space between the
                // Dim row and the hold row is left free for the ColdDim controls.
                this.label9.Location = new Point(5, 19);
                this.hScrollBarDim1.Size = new Size(339, 20);
                this.hScrollBarDim1.Location = new Point(29, 19);
                this.label46.Location = new Point(362, 19);
                this.label.Location = new Point(404, 19);
                this.labelDim1.Location = new System.Drawing.Point(488, 19);

                // The hold row uses the same column positions as the Dim row, only lower, and
                // stages 2 to 5 repeat this pattern with their own labels.
                this.label3.Location = new Point(5, 65);
                this.hScrollBarHoldTim1.Size = new Size(339, 20);
                this.hScrollBarHoldTim1.Location = new Point(29, 65);
                this.label48.Location = new Point(362, 65);
                this.label6.Location = new Point(404, 65);
                this.labelHoldTim1.Location = new System.Drawing.Point(488, 65);

                // The fade value label sits at x 495, 7 pixels further right than the Dim and hold
                // value labels at x 488. Stages 2 to 5 use the same offsets.
                this.label2.Location = new Point(5, 88);
                this.hScrollBarFadTim1.Size = new Size(339, 20);
                this.hScrollBarFadTim1.Location = new Point(29, 88);
                this.label49.Location = new Point(362, 88);
                this.label8.Location = new Point(404, 88);
                this.labelFadTim1.Location = new System.Drawing.Point(495, 88);

                this.label53.Location = new Point(5, 19);
                this.hScrollBarDim2.Size = new Size(339, 20);
                this.hScrollBarDim2.Location = new Point(29, 19);
                this.label7.Location = new Point(362, 19);
                this.label20.Location = new Point(404, 19);
                this.labelDim2.Location = new System.Drawing.Point(488, 19);

                this.label51.Location = new Point(5, 65);
                this.hScrollBarHoldTim2.Size = new Size(339, 20);
                this.hScrollBarHoldTim2.Location = new Point(29, 65);
                this.label12.Location = new Point(362, 65);
                this.label15.Location = new Point(404, 65);
                this.labelHoldTim2.Location = new System.Drawing.Point(488, 65);

                this.label52.Location = new Point(5, 88);
                this.hScrollBarFadTim2.Size = new Size(339, 20);
                this.hScrollBarFadTim2.Location = new Point(29, 88);
                this.label16.Location = new Point(362, 88);
                this.label10.Location = new Point(404, 88);
                this.labelFadTim2.Location = new System.Drawing.Point(495, 88);

                this.label54.Location = new Point(5, 19);
                this.hScrollBarDim3.Size = new Size(339, 20);
                this.hScrollBarDim3.Location = new Point(29, 19);
                this.label19.Location = new Point(362, 19);
                this.label29.Location = new Point(404, 19);
                this.labelDim3.Location = new System.Drawing.Point(488, 19);

                this.label57.Location = new Point(5, 65);
                this.hScrollBarHoldTim3.Size = new Size(339, 20);
                this.hScrollBarHoldTim3.Location = new Point(29, 65);
                this.label25.Location = new Point(362, 65);
                this.label24.Location = new Point(404, 65);
                this.labelHoldTim3.Location = new System.Drawing.Point(488, 65);

                this.label58.Location = new Point(5, 88);
                this.hScrollBarFadTim3.Size = new Size(339, 20);
                this.hScrollBarFadTim3.Location = new Point(29, 88);
                this.label26.Location = new Point(362, 88);
                this.label13.Location = new Point(404, 88);
                this.labelFadTim3.Location = new System.Drawing.Point(495, 88);


                this.label62.Location = new Point(5, 19);
                this.hScrollBarDim4.Size = new Size(339, 20);
                this.hScrollBarDim4.Location = new Point(29, 19);
                this.label36.Location = new Point(362, 19);
                this.label38.Location = new Point(404, 19);
                this.labelDim4.Location = new System.Drawing.Point(488, 19);

                this.label60.Location = new Point(5, 65);
                this.hScrollBarHoldTim4.Size = new Size(339, 20);
                this.hScrollBarHoldTim4.Location = new Point(29, 65);
                this.label34.Location = new Point(362, 65);
                this.label33.Location = new Point(404, 65);
                this.labelHoldTim4.Location = new System.Drawing.Point(488, 65);

                this.label59.Location = new Point(5, 88);
                this.hScrollBarFadTim4.Size = new Size(339, 20);
                this.hScrollBarFadTim4.Location = new Point(29, 88);
                this.label30.Location = new Point(362, 88);
                this.label22.Location = new Point(404, 88);
                this.labelFadTim4.Location = new System.Drawing.Point(495, 88);

                this.label66.Location = new Point(5, 19);
                this.hScrollBarDim5.Size = new Size(339, 20);
                this.hScrollBarDim5.Location = new Point(29, 19);
                this.label43.Location = new Point(362, 19);
                this.label47.Location = new Point(404, 19);
                this.labelDim5.Location = new System.Drawing.Point(488, 19);

                this.label64.Location = new Point(5, 65);
                this.hScrollBarHoldTim5.Size = new Size(339, 20);
                this.hScrollBarHoldTim5.Location = new Point(29, 65);
                this.label40.Location = new Point(362, 65);
                this.label42.Location = new Point(404, 65);
                this.labelHoldTim5.Location = new System.Drawing.Point(488, 65);

                this.label63.Location = new Point(5, 88);
                this.hScrollBarFadTim5.Size = new Size(339, 20);
                this.hScrollBarFadTim5.Location = new Point(29, 88);
                this.label39.Location = new Point(362, 88);
                this.label31.Location = new Point(404, 88);
                this.labelFadTim5.Location = new System.Drawing.Point(495, 88);


                this.label44.Location = new Point(5, 19);
                this.hScrollBarDim6.Size = new Size(339, 20);
                this.hScrollBarDim6.Location = new Point(29, 19);
                this.label67.Location = new Point(362, 19);
                this.label56.Location = new Point(404, 19);
                this.labelDim6.Location = new System.Drawing.Point(488, 19);

            }
            else
            {
                // Without ColdDim controls the form shrinks to 511 × 694, stages 1 to 5 use
                // 116-pixel groups and stage 6 a 52-pixel one.
                this.Size = new Size(511, 694);
                this.groupBox1.Size = new Size(490, 116);
                this.groupBox2.Size = new Size(490, 116);
                this.groupBox3.Size = new Size(490, 116);
                this.groupBox4.Size = new Size(490, 116);
                this.groupBox5.Size = new Size(490, 116);
                this.groupBox6.Size = new Size(490, 52);
                // The groups are placed at y 25, 142, 259, 377, 493 and 610.
                this.groupBox1.Location = new Point(8, 25);
                this.groupBox2.Location = new Point(8, 142);
                this.groupBox3.Location = new Point(8, 259);
                this.groupBox4.Location = new Point(8, 377);
                this.groupBox5.Location = new Point(8, 493);
                this.groupBox6.Location = new Point(8, 610);

                // Hidden ColdDim bars still get their values from Init, and their handlers still
                // run when code changes those values.
                this.trackBarColdDim1.Visible = false;
                this.trackBarColdDim2.Visible = false;
                this.trackBarColdDim3.Visible = false;
                this.trackBarColdDim4.Visible = false;
                this.trackBarColdDim5.Visible = false;
                this.trackBarColdDim6.Visible = false;

                this.labelColdDimZ1.Visible = false;
                this.labelColdDimZ2.Visible = false;
                this.labelColdDimZ3.Visible = false;
                this.labelColdDimZ4.Visible = false;
                this.labelColdDimZ5.Visible = false;
                this.labelColdDimZ6.Visible = false;

                this.labelColdDimH1.Visible = false;
                this.labelColdDimH2.Visible = false;
                this.labelColdDimH3.Visible = false;
                this.labelColdDimH4.Visible = false;
                this.labelColdDimH5.Visible = false;
                this.labelColdDimH6.Visible = false;

                this.labelColdDim1.Visible = false;
                this.labelColdDim2.Visible = false;
                this.labelColdDim3.Visible = false;
                this.labelColdDim4.Visible = false;
                this.labelColdDim5.Visible = false;
                this.labelColdDim6.Visible = false;

                this.labelColdDimVa1.Visible = false;
                this.labelColdDimVa2.Visible = false;
                this.labelColdDimVa3.Visible = false;
                this.labelColdDimVa4.Visible = false;
                this.labelColdDimVa5.Visible = false;
                this.labelColdDimVa6.Visible = false;

                // In this layout the 348-pixel bars start at x 7, and the texts that were beside
                // them move below them. Each row's value label goes to x 443 or 450 near the bar's
                // top.
                this.label9.Location = new Point(12, 35);
                this.hScrollBarDim1.Size = new Size(348, 20);
                this.hScrollBarDim1.Location = new Point(7, 18);
                this.label46.Location = new Point(315, 35);
                this.label.Location = new Point(357, 13);
                this.labelDim1.Location = new System.Drawing.Point(443, 13);

                this.label3.Location = new Point(12, 68);
                this.hScrollBarHoldTim1.Size = new Size(348, 20);
                this.hScrollBarHoldTim1.Location = new Point(7, 48);
                this.label48.Location = new Point(322, 68);
                this.label6.Location = new Point(357, 46);
                this.labelHoldTim1.Location = new System.Drawing.Point(443, 45);

                this.label2.Location = new Point(12, 99);
                this.hScrollBarFadTim1.Size = new Size(348, 20);
                this.hScrollBarFadTim1.Location = new Point(7, 81);
                this.label49.Location = new Point(329, 99);
                this.label8.Location = new Point(357, 77);
                this.labelFadTim1.Location = new System.Drawing.Point(450, 77);

                this.label53.Location = new Point(12, 36);
                this.hScrollBarDim2.Size = new Size(348, 20);
                this.hScrollBarDim2.Location = new Point(7, 18);
                this.label7.Location = new Point(315, 36);
                this.label20.Location = new Point(357, 15);
                this.labelDim2.Location = new System.Drawing.Point(443, 15);

                this.label51.Location = new Point(12, 68);
                this.hScrollBarHoldTim2.Size = new Size(348, 20);
                this.hScrollBarHoldTim2.Location = new Point(7, 49);
                this.label12.Location = new Point(322, 68);
                this.label15.Location = new Point(357, 46);
                this.labelHoldTim2.Location = new System.Drawing.Point(443, 46);

                this.label52.Location = new Point(12, 98);
                this.hScrollBarFadTim2.Size = new Size(348, 20);
                this.hScrollBarFadTim2.Location = new Point(7, 80);
                this.label16.Location = new Point(329, 98);
                this.label10.Location = new Point(357, 77);
                this.labelFadTim2.Location = new System.Drawing.Point(450, 77);

                this.label54.Location = new Point(12, 37);
                this.hScrollBarDim3.Size = new Size(348, 20);
                this.hScrollBarDim3.Location = new Point(7, 18);
                this.label19.Location = new Point(315, 37);
                this.label29.Location = new Point(357, 15);
                this.labelDim3.Location = new System.Drawing.Point(443, 15);

                this.label57.Location = new Point(12, 67);
                this.hScrollBarHoldTim3.Size = new Size(348, 20);
                this.hScrollBarHoldTim3.Location = new Point(7, 50);
                this.label25.Location = new Point(322, 67);
                this.label24.Location = new Point(357, 47);
                this.labelHoldTim3.Location = new System.Drawing.Point(450, 47);

                this.label58.Location = new Point(12, 99);
                this.hScrollBarFadTim3.Size = new Size(348, 20);
                this.hScrollBarFadTim3.Location = new Point(8, 82);
                this.label26.Location = new Point(329, 99);
                this.label13.Location = new Point(357, 79);
                this.labelFadTim3.Location = new System.Drawing.Point(450, 79);

                this.label62.Location = new Point(12, 36);
                this.hScrollBarDim4.Size = new Size(348, 20);
                this.hScrollBarDim4.Location = new Point(7, 18);
                this.label36.Location = new Point(315, 36);
                this.label38.Location = new Point(357, 14);
                this.labelDim4.Location = new System.Drawing.Point(443, 14);

                this.label60.Location = new Point(12, 66);
                this.hScrollBarHoldTim4.Size = new Size(348, 20);
                this.hScrollBarHoldTim4.Location = new Point(8, 49);
                this.label34.Location = new Point(322, 66);
                this.label33.Location = new Point(357, 45);
                this.labelHoldTim4.Location = new System.Drawing.Point(450, 45);

                this.label59.Location = new Point(12, 98);
                this.hScrollBarFadTim4.Size = new Size(348, 20);
                this.hScrollBarFadTim4.Location = new Point(9, 79);
                this.label30.Location = new Point(329, 98);
                this.label22.Location = new Point(357, 76);
                this.labelFadTim4.Location = new System.Drawing.Point(450, 76);

                this.label66.Location = new Point(12, 35);
                this.hScrollBarDim5.Size = new Size(348, 20);
                this.hScrollBarDim5.Location = new Point(7, 18);
                this.label43.Location = new Point(315, 35);
                this.label47.Location = new Point(357, 15);
                this.labelDim5.Location = new System.Drawing.Point(443, 15);

                this.label64.Location = new Point(12, 69);
                this.hScrollBarHoldTim5.Size = new Size(348, 20);
                this.hScrollBarHoldTim5.Location = new Point(9, 49);
                this.label40.Location = new Point(322, 69);
                this.label42.Location = new Point(357, 47);
                this.labelHoldTim5.Location = new System.Drawing.Point(450, 47);

                this.label63.Location = new Point(12, 100);
                this.hScrollBarFadTim5.Size = new Size(348, 20);
                this.hScrollBarFadTim5.Location = new Point(9, 81);
                this.label39.Location = new Point(329, 100);
                this.label31.Location = new Point(357, 79);
                this.labelFadTim5.Location = new System.Drawing.Point(450, 79);


                this.label44.Location = new Point(12, 34);
                this.hScrollBarDim6.Size = new Size(348, 20);
                this.hScrollBarDim6.Location = new Point(7, 18);
                this.label67.Location = new Point(315, 35);
                this.label56.Location = new Point(357, 15);
                this.labelDim6.Location = new System.Drawing.Point(443, 15);

            }
        }

        /// <summary>
        /// Stores the new ColdDim1 value and labels it. LimitColdDim then bounds it against Dim1
        /// and may move the bar, which re-enters this handler and relabels. SetLimtColdDim rebuilds
        /// the fade links across all stages before the chart is redrawn.
        /// </summary>
        private void trackBarColdDim1_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage1.ColdDim1 = trackBarColdDim1.Value;
            this.labelColdDimVa1.Text = GlobalClass.lightLevelPercentage1.ColdDim1.ToString() + "%";
            // The trackbar is passed by reference together with the field, so a corrected value
            // reaches both the bar and GlobalClass in one call.
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage1.Dim1, ref trackBarColdDim1, ref GlobalClass.lightLevelPercentage1.ColdDim1);
            // This runs even when ColorSgFg is clear, unlike in the fade handlers. Changing a
            // ColdDim value directly always relinks the neighbouring stages.
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 ColdDim handler, applied to stage 2.
        /// </summary>
        private void trackBarColdDim2_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage2.ColdDim2 = trackBarColdDim2.Value;
            this.labelColdDimVa2.Text = GlobalClass.lightLevelPercentage2.ColdDim2.ToString() + "%";
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage2.Dim2, ref trackBarColdDim2, ref GlobalClass.lightLevelPercentage2.ColdDim2);
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 ColdDim handler, applied to stage 3.
        /// </summary>
        private void trackBarColdDim3_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage3.ColdDim3 = trackBarColdDim3.Value;
            this.labelColdDimVa3.Text = GlobalClass.lightLevelPercentage3.ColdDim3.ToString() + "%";
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage3.Dim3, ref trackBarColdDim3, ref GlobalClass.lightLevelPercentage3.ColdDim3);
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 ColdDim handler, applied to stage 4.
        /// </summary>
        private void trackBarColdDim4_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage4.ColdDim4 = trackBarColdDim4.Value;
            this.labelColdDimVa4.Text = GlobalClass.lightLevelPercentage4.ColdDim4.ToString() + "%";
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage4.Dim4, ref trackBarColdDim4, ref GlobalClass.lightLevelPercentage4.ColdDim4);
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Same sequence as the stage 1 ColdDim handler, applied to stage 5.
        /// </summary>
        private void trackBarColdDim5_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage5.ColdDim5 = trackBarColdDim5.Value;
            this.labelColdDimVa5.Text = GlobalClass.lightLevelPercentage5.ColdDim5.ToString() + "%";
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage5.Dim5, ref trackBarColdDim5, ref GlobalClass.lightLevelPercentage5.ColdDim5);
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }

        /// <summary>
        /// Stage 6's ColdDim is bounded against Dim6. SetLimtColdDim can also change it when stage
        /// 5 has a fade share, because that links ColdDim5 and ColdDim6.
        /// </summary>
        private void trackBarColdDim6_ValueChanged(object sender, EventArgs e)
        {
            GlobalClass.lightLevelPercentage6.ColdDim6 = trackBarColdDim6.Value;
            this.labelColdDimVa6.Text = GlobalClass.lightLevelPercentage6.ColdDim6.ToString() + "%";
            GclsTim.LimitColdDim(GlobalClass.lightLevelPercentage6.Dim6, ref trackBarColdDim6, ref GlobalClass.lightLevelPercentage6.ColdDim6);
            SetLimtColdDim();
            ClassPercentageTime.DarwChartPercentageTimer(chartTim);
        }
    }
}
