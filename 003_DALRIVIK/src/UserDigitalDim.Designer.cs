namespace DALRIVIK
{
    partial class UserDigitalDim
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDigitalDim));
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
            this.groupBxPDimONWm = new System.Windows.Forms.GroupBox();
            this.groupBxDimLevelSet = new System.Windows.Forms.GroupBox();
            this.labelCH1DimLev = new System.Windows.Forms.Label();
            this.trackBarExCH1Power = new CSharpWin.TrackBarEx();
            this.textBxCH3PowerOnLevel = new System.Windows.Forms.TextBox();
            this.checkBxEnCH1Power = new System.Windows.Forms.CheckBox();
            this.checkBxEnCH3Power = new System.Windows.Forms.CheckBox();
            this.textBxCH1PowerOnLevel = new System.Windows.Forms.TextBox();
            this.labelCH3DimLev = new System.Windows.Forms.Label();
            this.trackBarExCH2Power = new CSharpWin.TrackBarEx();
            this.trackBarExCH3Power = new CSharpWin.TrackBarEx();
            this.labelCH2DimLev = new System.Windows.Forms.Label();
            this.textBxCH2PowerOnLevel = new System.Windows.Forms.TextBox();
            this.checkBxEnCH2Power = new System.Windows.Forms.CheckBox();
            this.checkBxModifyDim = new System.Windows.Forms.CheckBox();
            this.groupBxPDimONWm.SuspendLayout();
            this.groupBxDimLevelSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3Power)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBxPDimONWm
            // 
            this.groupBxPDimONWm.Controls.Add(this.groupBxDimLevelSet);
            this.groupBxPDimONWm.Controls.Add(this.checkBxModifyDim);
            resources.ApplyResources(this.groupBxPDimONWm, "groupBxPDimONWm");
            this.groupBxPDimONWm.Name = "groupBxPDimONWm";
            this.groupBxPDimONWm.TabStop = false;
            // 
            // groupBxDimLevelSet
            // 
            this.groupBxDimLevelSet.Controls.Add(this.labelCH1DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH1Power);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH3PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH1Power);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH3Power);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH1PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH3DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH2Power);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH3Power);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH2DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH2PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH2Power);
            resources.ApplyResources(this.groupBxDimLevelSet, "groupBxDimLevelSet");
            this.groupBxDimLevelSet.Name = "groupBxDimLevelSet";
            this.groupBxDimLevelSet.TabStop = false;
            // 
            // labelCH1DimLev
            // 
            resources.ApplyResources(this.labelCH1DimLev, "labelCH1DimLev");
            this.labelCH1DimLev.Name = "labelCH1DimLev";
            // 
            // trackBarExCH1Power
            // 
            resources.ApplyResources(this.trackBarExCH1Power, "trackBarExCH1Power");
            this.trackBarExCH1Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH1Power.ColorTable = trackBarColorTable1;
            this.trackBarExCH1Power.Maximum = 200;
            this.trackBarExCH1Power.Name = "trackBarExCH1Power";
            this.trackBarExCH1Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH1Power.Value = 200;
            this.trackBarExCH1Power.ValueChanged += new System.EventHandler(this.trackBarExCH1Power_ValueChanged);
            // 
            // textBxCH3PowerOnLevel
            // 
            resources.ApplyResources(this.textBxCH3PowerOnLevel, "textBxCH3PowerOnLevel");
            this.textBxCH3PowerOnLevel.Name = "textBxCH3PowerOnLevel";
            this.textBxCH3PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH3PowerOnLevel_TextChanged);
            this.textBxCH3PowerOnLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBxCH1PowerOnLevel_KeyPress);
            // 
            // checkBxEnCH1Power
            // 
            resources.ApplyResources(this.checkBxEnCH1Power, "checkBxEnCH1Power");
            this.checkBxEnCH1Power.Name = "checkBxEnCH1Power";
            this.checkBxEnCH1Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH1Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH1Power_CheckedChanged);
            // 
            // checkBxEnCH3Power
            // 
            resources.ApplyResources(this.checkBxEnCH3Power, "checkBxEnCH3Power");
            this.checkBxEnCH3Power.Name = "checkBxEnCH3Power";
            this.checkBxEnCH3Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH3Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH3Power_CheckedChanged);
            // 
            // textBxCH1PowerOnLevel
            // 
            resources.ApplyResources(this.textBxCH1PowerOnLevel, "textBxCH1PowerOnLevel");
            this.textBxCH1PowerOnLevel.Name = "textBxCH1PowerOnLevel";
            this.textBxCH1PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH1PowerOnLevel_TextChanged);
            this.textBxCH1PowerOnLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBxCH1PowerOnLevel_KeyPress);
            // 
            // labelCH3DimLev
            // 
            resources.ApplyResources(this.labelCH3DimLev, "labelCH3DimLev");
            this.labelCH3DimLev.Name = "labelCH3DimLev";
            // 
            // trackBarExCH2Power
            // 
            resources.ApplyResources(this.trackBarExCH2Power, "trackBarExCH2Power");
            this.trackBarExCH2Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH2Power.ColorTable = trackBarColorTable2;
            this.trackBarExCH2Power.Maximum = 200;
            this.trackBarExCH2Power.Name = "trackBarExCH2Power";
            this.trackBarExCH2Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH2Power.Value = 200;
            this.trackBarExCH2Power.ValueChanged += new System.EventHandler(this.trackBarExCH2Power_ValueChanged);
            // 
            // trackBarExCH3Power
            // 
            resources.ApplyResources(this.trackBarExCH3Power, "trackBarExCH3Power");
            this.trackBarExCH3Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH3Power.ColorTable = trackBarColorTable3;
            this.trackBarExCH3Power.Maximum = 200;
            this.trackBarExCH3Power.Name = "trackBarExCH3Power";
            this.trackBarExCH3Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH3Power.Value = 200;
            this.trackBarExCH3Power.ValueChanged += new System.EventHandler(this.trackBarExCH3Power_ValueChanged);
            // 
            // labelCH2DimLev
            // 
            resources.ApplyResources(this.labelCH2DimLev, "labelCH2DimLev");
            this.labelCH2DimLev.Name = "labelCH2DimLev";
            // 
            // textBxCH2PowerOnLevel
            // 
            resources.ApplyResources(this.textBxCH2PowerOnLevel, "textBxCH2PowerOnLevel");
            this.textBxCH2PowerOnLevel.Name = "textBxCH2PowerOnLevel";
            this.textBxCH2PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH2PowerOnLevel_TextChanged);
            this.textBxCH2PowerOnLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBxCH1PowerOnLevel_KeyPress);
            // 
            // checkBxEnCH2Power
            // 
            resources.ApplyResources(this.checkBxEnCH2Power, "checkBxEnCH2Power");
            this.checkBxEnCH2Power.Name = "checkBxEnCH2Power";
            this.checkBxEnCH2Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH2Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH2Power_CheckedChanged);
            // 
            // checkBxModifyDim
            // 
            resources.ApplyResources(this.checkBxModifyDim, "checkBxModifyDim");
            this.checkBxModifyDim.Name = "checkBxModifyDim";
            this.checkBxModifyDim.UseVisualStyleBackColor = true;
            this.checkBxModifyDim.CheckedChanged += new System.EventHandler(this.checkBxModifyDim_CheckedChanged);
            // 
            // UserDigitalDim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBxPDimONWm);
            resources.ApplyResources(this, "$this");
            this.Name = "UserDigitalDim";
            this.Load += new System.EventHandler(this.UserDigitalDim_Load);
            this.groupBxPDimONWm.ResumeLayout(false);
            this.groupBxPDimONWm.PerformLayout();
            this.groupBxDimLevelSet.ResumeLayout(false);
            this.groupBxDimLevelSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3Power)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBxPDimONWm;
        private System.Windows.Forms.TextBox textBxCH3PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH3Power;
        private System.Windows.Forms.Label labelCH3DimLev;
        private CSharpWin.TrackBarEx trackBarExCH3Power;
        private System.Windows.Forms.TextBox textBxCH2PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH2Power;
        private System.Windows.Forms.Label labelCH2DimLev;
        private CSharpWin.TrackBarEx trackBarExCH2Power;
        private System.Windows.Forms.TextBox textBxCH1PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH1Power;
        private System.Windows.Forms.Label labelCH1DimLev;
        private CSharpWin.TrackBarEx trackBarExCH1Power;
        private System.Windows.Forms.CheckBox checkBxModifyDim;
        private System.Windows.Forms.GroupBox groupBxDimLevelSet;

        #endregion
    }
}
