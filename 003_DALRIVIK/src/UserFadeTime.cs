/*
 * A Windows Forms control for editing a fade time value from 3 to 120 and moving it between the
 * UI, INI project files and chip configuration files. One checkbox decides whether the fade time
 * is modified at all and enables the group box; a second checkbox enables the number box. Values
 * go out as two-digit hex strings through GetFadeTimeValue and come back in through
 * SetFadeTimeValue. The project file stores both checkbox states and the decimal value under the
 * BasSetting section.
 */
using System;
using System.Windows.Forms;
using ClassControl = CommonClassGrp.CommonClass;
using CommonClassGrp;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    public class UserFadeTime : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxFdTim;
        private Label label2;
        private Label label1;
        private NumericUpDown numFadeTime;
        private CheckBox checkEnFadeTim;
        private CheckBox checkModifyFdTim;

        #region 窗体初始化
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserFadeTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFadeTime));
            this.groupBoxFdTim = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numFadeTime = new System.Windows.Forms.NumericUpDown();
            this.checkEnFadeTim = new System.Windows.Forms.CheckBox();
            this.checkModifyFdTim = new System.Windows.Forms.CheckBox();
            this.groupBoxFdTim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFdTim
            // 
            this.groupBoxFdTim.Controls.Add(this.label2);
            this.groupBoxFdTim.Controls.Add(this.label1);
            this.groupBoxFdTim.Controls.Add(this.numFadeTime);
            this.groupBoxFdTim.Controls.Add(this.checkEnFadeTim);
            resources.ApplyResources(this.groupBoxFdTim, "groupBoxFdTim");
            this.groupBoxFdTim.Name = "groupBoxFdTim";
            this.groupBoxFdTim.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numFadeTime
            // 
            resources.ApplyResources(this.numFadeTime, "numFadeTime");
            this.numFadeTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numFadeTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numFadeTime.Name = "numFadeTime";
            this.numFadeTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // checkEnFadeTim
            // 
            resources.ApplyResources(this.checkEnFadeTim, "checkEnFadeTim");
            this.checkEnFadeTim.Name = "checkEnFadeTim";
            this.checkEnFadeTim.UseVisualStyleBackColor = true;
            this.checkEnFadeTim.CheckedChanged += new System.EventHandler(this.checkEnFadeTim_CheckedChanged);
            // 
            // checkModifyFdTim
            // 
            resources.ApplyResources(this.checkModifyFdTim, "checkModifyFdTim");
            this.checkModifyFdTim.Name = "checkModifyFdTim";
            this.checkModifyFdTim.UseVisualStyleBackColor = true;
            this.checkModifyFdTim.CheckedChanged += new System.EventHandler(this.checkModifyFdTim_CheckedChanged);
            // 
            // UserFadeTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkModifyFdTim);
            this.Controls.Add(this.groupBoxFdTim);
            resources.ApplyResources(this, "$this");
            this.Name = "UserFadeTime";
            this.Load += new System.EventHandler(this.UserFadeTime_Load);
            this.groupBoxFdTim.ResumeLayout(false);
            this.groupBoxFdTim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 控件联动使能

        /// <summary>
        /// Enables or disables the whole group box, including the enable checkbox and the number
        /// box, so nothing inside can be edited unless modification is ticked.
        /// </summary>
        private void checkModifyFdTim_CheckedChanged(object sender, EventArgs e)
        {
            if (checkModifyFdTim.Checked)
            {
                groupBoxFdTim.Enabled = true;
            }
            else
            {
                groupBoxFdTim.Enabled = false;
            }
        }

        private void checkEnFadeTim_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEnFadeTim.Checked)
            {
                numFadeTime.Enabled = true;
            }
            else
            {
                numFadeTime.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires only when the state changes, so both handlers run once on load to
        /// bring the Enabled states into line with the designer defaults.
        /// </summary>
        private void UserFadeTime_Load(object sender, EventArgs e)
        {
            checkModifyFdTim_CheckedChanged(sender, e);
            checkEnFadeTim_CheckedChanged(sender, e);
        }

        #endregion

        #region 界面适配

        /// <summary>
        /// Reloads the resources for the current UI culture and resets the font to Arial 11.75 px
        /// on each top-level child, on one level of group box children, and finally on the control
        /// itself.
        /// </summary>
        public void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resources2 = new System.ComponentModel.ComponentResourceManager(typeof(UserFadeTime));

            foreach (Control item in Controls)
            {
                if (item is GroupBox)
                {
                    foreach (Control item2 in item.Controls)
                    {
                        item2.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                        resources2.ApplyResources(item2, item2.Name);
                    }
                }
                item.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                resources2.ApplyResources(item, item.Name);
            }
            resources2.ApplyResources(this, "$this");
        }

        #endregion

        #region 界面赋值

        /// <summary>
        /// Returns true when modification is ticked. The value is written whatever the return: an
        /// enabled 10 gives "0A", 120 gives "78", and a disabled box gives "00".
        /// </summary>
        public bool GetFadeTimeValue(ref string uWriteValue)
        {
            bool uIsModidy = false;

            uWriteValue = "";

            if (checkModifyFdTim.Checked)
            {
                uIsModidy = true;
            }
            if (checkEnFadeTim.Checked)
            {
                uWriteValue = Convert.ToInt16(numFadeTime.Value).ToString("X2");
            }
            else
            {
                uWriteValue = "00";
            }

            return uIsModidy;
        }

        /// <summary>
        /// Parses a hex byte string, so "0A" becomes 10. "00" and "FF" both mean disabled and
        /// return false. Any other value enables the box and returns true, but only values from 3
        /// to 120 are copied into the number box.
        /// </summary>
        public bool SetFadeTimeValue(string uTmpValue)
        {
            // Convert throws on null, empty or non-hex input.
            int uTmpInt = Convert.ToInt16(uTmpValue, 16);

            if ((uTmpInt == 0) || (uTmpInt == 255))
            {
                checkEnFadeTim.Checked = false;
                return false;
            }
            else
            {
                checkEnFadeTim.Checked = true;
            }

            if ((uTmpInt >= 3) && (uTmpInt <= 120))
            {
                numFadeTime.Value = uTmpInt;
            }

            return true;
        }

        /// <summary>
        /// Always clears the modify flag, which disables the group box through its handler. A zero
        /// flag unticks the enable box and any other value ticks it.
        /// </summary>
        public void SetModifyUI(int uFlag)
        {
            checkModifyFdTim.Checked = false;
            if (uFlag == 0)
            {
                checkEnFadeTim.Checked = false;
            }
            else
            {
                checkEnFadeTim.Checked = true;
            }
        }

        /// <summary>
        /// 调光时屏蔽此不此功能
        /// </summary>
        /// <returns></returns>
        public bool GetFdTimeUI()
        {
            // Returns false only when DimSelect is among the active functions and fade time is
            // enabled at the same time.
            if (ClassControl.lstFunctions.Contains("DimSelect"))
            {
                if (checkEnFadeTim.Checked)
                {
                    return false;
                }

            }
            return true;
        }

        #endregion

        #region 存储配置文件

        /// <summary>
        /// 存储工程文件
        /// </summary>
        /// <param name="filename"></param>
        public void SaveCFGFadeTime(string filename)
        {
            // Checkbox states are stored as "0" or "1", and the number is stored in decimal rather
            // than hex.
            string uTmpStr = "0";

            if (checkModifyFdTim.Checked)
            {
                uTmpStr = "1";
            }
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeMy", uTmpStr, filename);

            uTmpStr = "0";
            if (checkEnFadeTim.Checked)
            {
                uTmpStr = "1";
            }
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeEn", uTmpStr, filename);

            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeValue", numFadeTime.Value.ToString(), filename);
        }

        /// <summary>
        /// 存储CHIP配置文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="NfcInterfaceEn"></param>
        public void SaveEEPFadeTime(string filename, bool NfcInterfaceEn)
        {
            // Writes nothing unless FadeTime is an active function and modification is ticked. The
            // same hex byte also goes into the NBLOCK section when the NFC interface flag is set.
            if (ClassControl.lstFunctions.Contains("FadeTime"))
            {
                string uWriteValue = "00";
                bool uMOrNo = GetFadeTimeValue(ref uWriteValue);
                if (uMOrNo)
                {
                    ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x3F", uWriteValue, filename);
                    if (NfcInterfaceEn == true)
                    {
                        ClassRorWINI.WritePrivateProfileString("NBLOCK", "SAdr0x003F", uWriteValue, filename);
                    }
                }
            }
        }

        /// <summary>
        /// 更新工程文件
        /// </summary>
        /// <param name="filename"></param>
        public void UpdateCFGFadeTime(string filename) 
        {
            string uTmpValue;
            int uTmpInt;

            // A missing key returns null and leaves the matching control as it is. The stored text
            // must be a decimal integer for Convert.ToInt16.
            uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "FadeTimeEn", null);
            if (uTmpValue != null)
            {
                uTmpInt = Convert.ToInt16(uTmpValue);
                if (uTmpInt == 1)
                {
                    checkEnFadeTim.Checked = true;
                }
                else
                {
                    checkEnFadeTim.Checked = false;
                }

            }

            uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "FadeTimeValue", null);
            if (uTmpValue != null)
            {
                uTmpInt = Convert.ToInt16(uTmpValue);
                // The stored number must lie between 3 and 120, because NumericUpDown raises
                // ArgumentOutOfRangeException for a value outside its Minimum and Maximum.
                numFadeTime.Value = uTmpInt;
            }

            // The modify flag is read last. Through its CheckedChanged handler, it then decides
            // whether the group box ends up enabled.
            uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "FadeTimeMy", null);
            if (uTmpValue != null)
            {

                uTmpInt = Convert.ToInt16(uTmpValue);
                if (uTmpInt == 1)
                {
                    checkModifyFdTim.Checked = true;
                }
                else
                {
                    checkModifyFdTim.Checked = false;
                }

            }
        }

        #endregion
    }
}
