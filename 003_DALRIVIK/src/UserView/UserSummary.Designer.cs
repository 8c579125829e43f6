namespace DALRIVIK.UserView
{
    partial class UserSummary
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSumI1 = new System.Windows.Forms.GroupBox();
            this.labelSumMaxVot = new System.Windows.Forms.Label();
            this.labelTextMaxCur = new System.Windows.Forms.Label();
            this.labelTextOperatVot = new System.Windows.Forms.Label();
            this.checkVotWR = new System.Windows.Forms.CheckBox();
            this.richTextBoxRecVol = new System.Windows.Forms.RichTextBox();
            this.labelOperVol = new System.Windows.Forms.Label();
            this.labelMaxVol = new System.Windows.Forms.Label();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.groupBoxSumI1.SuspendLayout();
            this.SuspendLayout();
            this.groupBoxSumI1.Controls.Add(this.labelSumMaxVot);
            this.groupBoxSumI1.Controls.Add(this.labelTextMaxCur);
            this.groupBoxSumI1.Controls.Add(this.labelTextOperatVot);
            this.groupBoxSumI1.Controls.Add(this.checkVotWR);
            this.groupBoxSumI1.Controls.Add(this.richTextBoxRecVol);
            this.groupBoxSumI1.Controls.Add(this.labelOperVol);
            this.groupBoxSumI1.Controls.Add(this.labelMaxVol);
            this.groupBoxSumI1.Controls.Add(this.labelCurrent);
            this.groupBoxSumI1.Controls.Add(this.labelMax);
            this.groupBoxSumI1.Location = new System.Drawing.Point(7, 0);
            this.groupBoxSumI1.Name = "groupBoxSumI1";
            this.groupBoxSumI1.Size = new System.Drawing.Size(755, 134);
            this.groupBoxSumI1.TabIndex = 2;
            this.groupBoxSumI1.TabStop = false;
            // 
            // labelSumMaxVot
            // 
            this.labelSumMaxVot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSumMaxVot.Location = new System.Drawing.Point(533, 41);
            this.labelSumMaxVot.Name = "labelSumMaxVot";
            this.labelSumMaxVot.Size = new System.Drawing.Size(155, 22);
            this.labelSumMaxVot.TabIndex = 15;
            this.labelSumMaxVot.Text = "29V";
            // 
            // labelTextMaxCur
            // 
            this.labelTextMaxCur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextMaxCur.Location = new System.Drawing.Point(533, 101);
            this.labelTextMaxCur.Name = "labelTextMaxCur";
            this.labelTextMaxCur.Size = new System.Drawing.Size(155, 22);
            this.labelTextMaxCur.TabIndex = 14;
            this.labelTextMaxCur.Text = "75A";
            // 
            // labelTextOperatVot
            // 
            this.labelTextOperatVot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextOperatVot.Location = new System.Drawing.Point(533, 71);
            this.labelTextOperatVot.Name = "labelTextOperatVot";
            this.labelTextOperatVot.Size = new System.Drawing.Size(155, 22);
            this.labelTextOperatVot.TabIndex = 13;
            this.labelTextOperatVot.Text = "62.07A";
            // 
            // checkVotWR
            // 
            this.checkVotWR.AutoSize = true;
            this.checkVotWR.Enabled = false;
            this.checkVotWR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkVotWR.Location = new System.Drawing.Point(9, 15);
            this.checkVotWR.Name = "checkVotWR";
            this.checkVotWR.Size = new System.Drawing.Size(15, 14);
            this.checkVotWR.TabIndex = 10;
            this.checkVotWR.UseVisualStyleBackColor = true;
            // 
            // richTextBoxRecVol
            // 
            this.richTextBoxRecVol.BackColor = System.Drawing.Color.White;
            this.richTextBoxRecVol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxRecVol.Location = new System.Drawing.Point(275, 75);
            this.richTextBoxRecVol.Name = "richTextBoxRecVol";
            this.richTextBoxRecVol.ReadOnly = true;
            this.richTextBoxRecVol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.richTextBoxRecVol.Size = new System.Drawing.Size(155, 22);
            this.richTextBoxRecVol.TabIndex = 8;
            this.richTextBoxRecVol.Text = "";
            this.richTextBoxRecVol.Visible = false;
            // 
            // labelOperVol
            // 
            this.labelOperVol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelOperVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOperVol.Location = new System.Drawing.Point(29, 71);
            this.labelOperVol.Name = "labelOperVol";
            this.labelOperVol.Size = new System.Drawing.Size(220, 22);
            this.labelOperVol.TabIndex = 5;
            this.labelOperVol.Text = "Max Current";
            this.labelOperVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaxVol
            // 
            this.labelMaxVol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelMaxVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMaxVol.Location = new System.Drawing.Point(29, 41);
            this.labelMaxVol.Name = "labelMaxVol";
            this.labelMaxVol.Size = new System.Drawing.Size(220, 22);
            this.labelMaxVol.TabIndex = 3;
            this.labelMaxVol.Text = "Set Voltage";
            this.labelMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCurrent
            // 
            this.labelCurrent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelCurrent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurrent.Location = new System.Drawing.Point(29, 101);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(220, 22);
            this.labelCurrent.TabIndex = 2;
            this.labelCurrent.Text = "Driver Max Current";
            this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMax
            // 
            this.labelMax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMax.Location = new System.Drawing.Point(29, 11);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(220, 22);
            this.labelMax.TabIndex = 0;
            this.labelMax.Text = "Modify Output Voltage";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserSummary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxSumI1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UserSummary";
            this.Size = new System.Drawing.Size(784, 544);
            this.groupBoxSumI1.ResumeLayout(false);
            this.groupBoxSumI1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSumI1;
        private System.Windows.Forms.Label labelSumMaxVot;
        private System.Windows.Forms.Label labelTextMaxCur;
        private System.Windows.Forms.Label labelTextOperatVot;
        private System.Windows.Forms.CheckBox checkVotWR;
        private System.Windows.Forms.RichTextBox richTextBoxRecVol;
        private System.Windows.Forms.Label labelOperVol;
        private System.Windows.Forms.Label labelMaxVol;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Label labelMax;
    }
}
