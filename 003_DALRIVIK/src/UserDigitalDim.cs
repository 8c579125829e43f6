/*
 * Holds the power-on dimming level settings for up to three channels and moves them between the
 * UI, INI configuration files and a table of device addresses. Each channel has an enable check
 * box, a track bar of range 0 to 200 and a text box, and event handlers keep the text box and
 * track bar in step. A disabled channel is stored as 255, or "FF" in hex. GetDimPowerValue turns
 * the UI into address-to-hex pairs for the functions listed in ClassControl.lstFunctions.
 * SaveCFGInfo and UpdateCFGInfo write and read the BasSetting keys in decimal, and UpdateCFGInfo
 * reuses SetDimPowerValue by converting each stored value to hex first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassControl = CommonClassGrp.CommonClass;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    public partial class UserDigitalDim : UserControl
    {
        public UserDigitalDim()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The master check box enables or disables the whole level group. Each channel's track bar
        /// and text box also follow that channel's own enable check box, so each row ends up in the
        /// state its check box shows.
        /// </summary>
        private void checkBxModifyDim_CheckedChanged(object sender, EventArgs e)
        {
            groupBxDimLevelSet.Enabled = checkBxModifyDim.Checked;
            trackBarExCH1Power.Enabled = checkBxEnCH1Power.Checked;
            textBxCH1PowerOnLevel.Enabled = checkBxEnCH1Power.Checked;
            trackBarExCH2Power.Enabled = checkBxEnCH2Power.Checked;
            textBxCH2PowerOnLevel.Enabled = checkBxEnCH2Power.Checked;
            trackBarExCH3Power.Enabled = checkBxEnCH3Power.Checked;
            textBxCH3PowerOnLevel.Enabled = checkBxEnCH3Power.Checked;
        }

        /// <summary>
        /// Runs the master handler once on load, so the enabled state of the controls matches the
        /// check boxes set in the designer or by earlier calls.
        /// </summary>
        private void UserDigitalDim_Load(object sender, EventArgs e)
        {
            checkBxModifyDim_CheckedChanged(sender, e);
        }
        /// <summary>
        /// Replaces the captions of the group box, check boxes and labels with the strings TransCtr
        /// returns for these English keys.
        /// </summary>
        public void ApplyResource()
        {
            this.groupBxPDimONWm.Text = TransCtr.Translate("Power On Dimming Level");
            this.checkBxModifyDim.Text = TransCtr.Translate("Modify Power On Dimming Level");
            this.checkBxEnCH1Power.Text = TransCtr.Translate("Enable CH1 Power On Dimming Level");
            this.checkBxEnCH2Power.Text = TransCtr.Translate("Enable CH2 Power On Dimming Level");
            this.checkBxEnCH3Power.Text = TransCtr.Translate("Enable CH3 Power On Dimming Level");
            this.labelCH1DimLev.Text = TransCtr.Translate("Channel 1");
            this.labelCH2DimLev.Text = TransCtr.Translate("Channel 2");
            this.labelCH3DimLev.Text = TransCtr.Translate("Channel 3");
        }
        /// <summary>
        /// Unchecking raises checkBxModifyDim_CheckedChanged, which disables the whole level group.
        /// </summary>
        public void SetModifyDisEn()
        {
            checkBxModifyDim.Checked = false;
        }
        /// <summary>
        /// Returns true and fills uDicAdd only when at least one of the DigPow, DigPowCH2 and
        /// DigPowCH3 functions is listed and the master check box is checked. In every other case
        /// it returns false with an empty dictionary.
        /// </summary>
        public bool GetDimPowerValue(ref Dictionary<uint, string> uDicAdd)
        {
            bool uIsModify = false;
            // The caller's dictionary is replaced with a new empty one before any check, so on a
            // false return it holds no entries.
            uDicAdd = new Dictionary<uint, string>();
            string uTmpValue = "";
            // A missing function list entry and an unchecked master box both end the method before
            // any value is read.
            if (ClassControl.lstFunctions.Contains("DigPow") || ClassControl.lstFunctions.Contains("DigPowCH2") || ClassControl.lstFunctions.Contains("DigPowCH3") )
            {
                if (checkBxModifyDim.Checked)
                {
                    uIsModify = true; 
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Addresses 0x38, 0x1C and 0x1D hold channels 1, 2 and 3, matching ReadDigPower. An
            // address is added only when its function is listed, so a one-channel device yields a
            // single entry.
            if (uIsModify)
            {
                if (ClassControl.lstFunctions.Contains("DigPow"))
                {
                    if (checkBxEnCH1Power.Checked)
                    {
                        // The track bar value becomes two uppercase hex digits. For example, 150
                        // gives "96" and 200 gives "C8", so each value fits one byte.
                        uTmpValue = trackBarExCH1Power.Value.ToString("X2");
                    }
                    else
                    {
                        // "FF" (255) marks the channel as disabled. It is never a track bar value,
                        // because the track bar stops at 200.
                        uTmpValue = "FF";
                    }
                    // Add throws on a duplicate key, but each address is added at most once per
                    // call because the dictionary starts empty.
                    uDicAdd.Add(0x38, uTmpValue);
                }
                if (ClassControl.lstFunctions.Contains("DigPowCH2"))
                {
                    if (checkBxEnCH2Power.Checked)
                    {
                        uTmpValue = trackBarExCH2Power.Value.ToString("X2");
                    }
                    else
                    {
                        uTmpValue = "FF";
                    }
                    uDicAdd.Add(0x1C, uTmpValue);
                }
                if (ClassControl.lstFunctions.Contains("DigPowCH3"))
                {
                    if (checkBxEnCH3Power.Checked)
                    {
                        uTmpValue = trackBarExCH3Power.Value.ToString("X2");
                    }
                    else
                    {
                        uTmpValue = "FF";
                    }
                    uDicAdd.Add(0x1D, uTmpValue);
                }
            }
            return uIsModify;
        }
        /// <summary>
        /// Parses a two-digit hex byte and loads it into channel chFlag, which is 1, 2 or 3. Any
        /// other chFlag changes nothing. A string that is not valid hex makes Convert.ToInt16
        /// throw.
        /// </summary>
        public void SetDimPowerValue(string uTmpValue,int chFlag)
        {
            int uTmpV = Convert.ToInt16(uTmpValue,16);
            if (chFlag == 1)
            {
                // 0xFF is the disabled marker. The text shows "255", which SetTextUIDisplay
                // colours red, and the track bar keeps its previous value.
                if (uTmpV == 0xFF)
                {
                    checkBxEnCH1Power.Checked = false;
                    textBxCH1PowerOnLevel.Text = "255";
                }
                else if (uTmpV > 200)
                {
                    // Values 201 to 254 still enable the channel, but only the text shows them.
                    // SetTextUIDisplay colours that text red and leaves the track bar alone, and
                    // LimitDigPow later reports it as out of range.
                    checkBxEnCH1Power.Checked = true;
                    textBxCH1PowerOnLevel.Text = uTmpV.ToString();
                }
                else
                {
                    // Checking the box first matters when the text was "255". The check box
                    // handler resets it to "200", and then the lines below overwrite it. For
                    // example, loading "96" after "FF" gives text 200, then track bar 150, then
                    // text "150".
                    checkBxEnCH1Power.Checked = true;
                    trackBarExCH1Power.Value = uTmpV;
                    textBxCH1PowerOnLevel.Text = uTmpV.ToString();
                }
            }
            else if (chFlag == 2)
            {
                if (uTmpV == 0xFF)
                {
                    checkBxEnCH2Power.Checked = false;
                    textBxCH2PowerOnLevel.Text = "255";
                }
                else if (uTmpV > 200)
                {
                    checkBxEnCH2Power.Checked = true;
                    textBxCH2PowerOnLevel.Text = uTmpV.ToString();
                }
                else
                {
                    checkBxEnCH2Power.Checked = true;
                    trackBarExCH2Power.Value = uTmpV;
                    textBxCH2PowerOnLevel.Text = uTmpV.ToString();
                }
            }
            else if (chFlag == 3)
            {
                if (uTmpV == 0xFF)
                {
                    checkBxEnCH3Power.Checked = false;
                    textBxCH3PowerOnLevel.Text = "255";
                }
                else if (uTmpV > 200)
                {
                    checkBxEnCH3Power.Checked = true;
                    textBxCH3PowerOnLevel.Text = uTmpV.ToString();
                }
                else
                {
                    checkBxEnCH3Power.Checked = true;
                    trackBarExCH3Power.Value = uTmpV;
                    textBxCH3PowerOnLevel.Text = uTmpV.ToString();
                }
            }
        }
        /// <summary>
        /// Takes one six-character hex string holding three byte pairs for CH1, CH2 and CH3. For
        /// example, "C8FF64" sets channel 1 to 200, disables channel 2 and sets channel 3 to 100.
        /// Strings of any other length are ignored without any change.
        /// </summary>
        public void SetDimPowerValue(string uTmpValue)
        {
            if (uTmpValue.Length == 6)
            {
                SetDimPowerValue(uTmpValue.Substring(0, 2), 1);
                SetDimPowerValue(uTmpValue.Substring(2, 2), 2);
                SetDimPowerValue(uTmpValue.Substring(4, 2), 3);
            }
        }
        /// <summary>
        /// Moving the track bar copies its value into the text box as decimal. That raises
        /// TextChanged, which writes the same number back to the track bar.
        /// </summary>
        private void trackBarExCH1Power_ValueChanged(object sender, EventArgs e)
        {
            textBxCH1PowerOnLevel.Text = trackBarExCH1Power.Value.ToString();
        }

        private void trackBarExCH2Power_ValueChanged(object sender, EventArgs e)
        {
            textBxCH2PowerOnLevel.Text = trackBarExCH2Power.Value.ToString();
        }

        private void trackBarExCH3Power_ValueChanged(object sender, EventArgs e)
        {
            textBxCH3PowerOnLevel.Text = trackBarExCH3Power.Value.ToString();
        }

        /// <summary>
        /// Each channel's TextChanged goes through SetTextUIDisplay with that channel's own text
        /// box and track bar.
        /// </summary>
        private void textBxCH1PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref textBxCH1PowerOnLevel, ref trackBarExCH1Power);
        }

        /// <summary>
        /// Pushes valid typed text into the track bar and marks invalid text in red. The colour is
        /// reset to black first, so fixing the text clears the red mark.
        /// </summary>
        private void SetTextUIDisplay(ref TextBox txtValue, ref CSharpWin.TrackBarEx trackBarValue)
        {
            // Empty text returns early, so clearing the box leaves both the track bar and the
            // current text colour as they were.
            if (txtValue.Text == "")
            {
                return;
            }
            else
            {
                txtValue.ForeColor = System.Drawing.Color.Black;
                int uLedVlue;
                // Above 200, or past the int range, the track bar is left unchanged, because its
                // Maximum is 200.
                if (!int.TryParse(txtValue.Text, out uLedVlue) || uLedVlue > 200)
                {
                    txtValue.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    // Values from 0 to 200 reach this line and move the track bar, which raises
                    // its ValueChanged and rewrites the same number into the text box.
                    trackBarValue.Value = uLedVlue;
                }
            }
        }
        /// <summary>
        /// All three level text boxes share this handler. Only the digits 0 to 9 and backspace get
        /// through, and setting Handled to true drops any other key, including a minus sign.
        /// </summary>
        private void textBxCH1PowerOnLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x8) //0x08 == '退格'
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        private void textBxCH2PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref textBxCH2PowerOnLevel, ref trackBarExCH2Power);
        }

        private void textBxCH3PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref textBxCH3PowerOnLevel, ref trackBarExCH3Power);
        }
        /// <summary>
        /// Resizes the dialog to the number of channels the device has, showing rows and resizing
        /// both group boxes. For chFlag 1 only the channel 1 row is shown and both boxes shrink to
        /// one row's height. Values other than 1, 2 or 3 change nothing.
        /// </summary>
        public void SetCH1Display(int chFlag)
        {
            if (chFlag == 1)
            {
                checkBxEnCH1Power.Visible = true;
                labelCH1DimLev.Visible = true;
                trackBarExCH1Power.Visible = true;
                textBxCH1PowerOnLevel.Visible = true;

                checkBxEnCH2Power.Visible = false;
                labelCH2DimLev.Visible = false;
                trackBarExCH2Power.Visible = false;
                textBxCH2PowerOnLevel.Visible = false;

                checkBxEnCH3Power.Visible = false;
                labelCH3DimLev.Visible = false;
                trackBarExCH3Power.Visible = false;
                textBxCH3PowerOnLevel.Visible = false;

                // The heights grow with each visible row: 69, 112 and 162 for the inner box and
                // 122, 170 and 216 for the outer box, with fixed widths of 663 and 675.
                groupBxDimLevelSet.Size = new System.Drawing.Size(663, 69);
                this.groupBxPDimONWm.Size = new System.Drawing.Size(675, 122);
            }
            else if (chFlag == 2)
            {
                checkBxEnCH3Power.Visible = true;
                labelCH3DimLev.Visible = true;
                trackBarExCH3Power.Visible = true;
                textBxCH3PowerOnLevel.Visible = true;

                checkBxEnCH2Power.Visible = true;
                labelCH2DimLev.Visible = true;
                trackBarExCH2Power.Visible = true;
                textBxCH2PowerOnLevel.Visible = true;

                checkBxEnCH3Power.Visible = false;
                labelCH3DimLev.Visible = false;
                trackBarExCH3Power.Visible = false;
                textBxCH3PowerOnLevel.Visible = false;

                groupBxDimLevelSet.Size = new System.Drawing.Size(663, 112);
                this.groupBxPDimONWm.Size = new System.Drawing.Size(675, 170);
            }
            else if (chFlag == 3)
            {
                checkBxEnCH3Power.Visible = true;
                labelCH3DimLev.Visible = true;
                trackBarExCH3Power.Visible = true;
                textBxCH3PowerOnLevel.Visible = true;

                checkBxEnCH2Power.Visible = true;
                labelCH2DimLev.Visible = true;
                trackBarExCH2Power.Visible = true;
                textBxCH2PowerOnLevel.Visible = true;

                checkBxEnCH3Power.Visible = true;
                labelCH3DimLev.Visible = true;
                trackBarExCH3Power.Visible = true;
                textBxCH3PowerOnLevel.Visible = true;

                groupBxDimLevelSet.Size = new System.Drawing.Size(663, 162);
                this.groupBxPDimONWm.Size = new System.Drawing.Size(675, 216);
            }
        }
        /// <summary>
        /// Returns the device addresses to read, in channel order 0x38, 0x1C and 0x1D, keeping only
        /// those whose function is listed. If none is listed, the list is empty.
        /// </summary>
        public List<int> ReadDigPower()
        {
            List<int> uLstAdr = new List<int>();
            if (ClassControl.lstFunctions.Contains("DigPow"))
            {
                uLstAdr.Add(0x38);  //56  通道1
            }
            if (ClassControl.lstFunctions.Contains("DigPowCH2"))
            {
                uLstAdr.Add(0x1C);  //28  通道2
            }
            if (ClassControl.lstFunctions.Contains("DigPowCH3"))
            {
                uLstAdr.Add(0x1D);  //29  通道3
            }
            return uLstAdr;
        }
        /// <summary>
        /// 保存参数到配置文件
        /// </summary>
        /// <param name="filename"></param>
        public void SaveCFGInfo(string filename)
        {
            string uTmpValue = "0";
            if (checkBxModifyDim.Checked)
            {
                uTmpValue = "1";
            }
            // Settings go under the BasSetting section: DigPowerMy holds the master check box as
            // "1" or "0".
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerMy", uTmpValue, filename);

            // For each channel i, two keys are written: DigPowerCH{i}En holds the check box state,
            // and DigPowerCH{i}Value holds the level in decimal.
            for (int i = 1; i <= 3; i++)
            {
                uTmpValue = "0";
                if (i == 1) { if (checkBxEnCH1Power.Checked) { uTmpValue = "1"; } }
                else if (i == 2) { if (checkBxEnCH2Power.Checked) { uTmpValue = "1"; } }
                else { if (checkBxEnCH3Power.Checked) { uTmpValue = "1"; } }

                CommonClassGrp.ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH" + i.ToString() + "En", uTmpValue, filename);

                // The saved level is the track bar value, not the text. A red out-of-range entry
                // such as 230 is therefore saved as the last valid track bar value, and a disabled
                // channel is saved as "255".
                uTmpValue = "";
                if (i == 1)
                {
                    if (!checkBxEnCH1Power.Checked) { uTmpValue = "255"; }
                    else
                    {
                        uTmpValue = trackBarExCH1Power.Value.ToString();
                    }
                }
                else if (i == 2)
                {
                    if (!checkBxEnCH2Power.Checked) { uTmpValue = "255"; }
                    else
                    {
                        uTmpValue = trackBarExCH2Power.Value.ToString();
                    }
                }
                else
                {
                    if (!checkBxEnCH3Power.Checked) { uTmpValue = "255"; }
                    else { uTmpValue = trackBarExCH3Power.Value.ToString(); }
                }

                CommonClassGrp.ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH" + i.ToString() + "Value", uTmpValue, filename);
            }
        }
        /// <summary>
        /// Writes the same pairs that GetDimPowerValue builds into the EEPROM section, and writes
        /// nothing when it returns false. Values stay as two uppercase hex digits.
        /// </summary>
        public void SaveEEPDigPow(string filename,bool NfcInterfaceEn)
        {
            Dictionary<uint, string> uDicAdd = new Dictionary<uint, string>();
            if (GetDimPowerValue(ref uDicAdd))
            {
                foreach (KeyValuePair<uint, string> keypair in uDicAdd)
                {
                    uint uAdr = keypair.Key;
                    string uVal = keypair.Value.ToUpper();
                    // The key uses a two-digit hex address, so 0x38 is written as "Adr0x38".
                    CommonClassGrp.ClassRorWINI.WritePrivateProfileString("EEPROM", "Adr0x" + uAdr.ToString("X2"), uVal, filename);
                    if (NfcInterfaceEn)
                    {
                        // When NfcInterfaceEn is true, each value is also written to the NBLOCK
                        // section under a four-digit address key, for example "SAdr0x0038".
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("NBLOCK", "SAdr0x" + uAdr.ToString("X4"), uVal, filename);
                    }
                }
            }
        }
        /// <summary>
        /// 从配置文件中更新参数到页面
        /// </summary>
        /// <param name="filename"></param>
        public void UpdateCFGInfo(string filename)
        {
            // A key that is missing returns null, and the matching control then keeps its current
            // state. Text that is not a number makes Convert.ToInt16 throw.
            string uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "DigPowerMy", null);
            if (uTmpValue != null)
            {
                // Only "1" checks the box. Any other number unchecks it.
                int uVal = Convert.ToInt16(uTmpValue);
                if (uVal == 1)
                {
                    checkBxModifyDim.Checked = true;
                }
                else
                {
                    checkBxModifyDim.Checked = false;
                }
            }

            // For each channel the En key is applied before the Value key. Because
            // SetDimPowerValue sets the check box from the value, a stored value of 255 leaves the
            // channel disabled even if En is "1".
            for (int i = 1; i <= 3; i++)
            {
                bool bl = false;
                uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "DigPowerCH" + i.ToString() + "En", null);
                if (uTmpValue != null)
                {
                    int uVal = Convert.ToInt16(uTmpValue);
                    if (uVal == 1) { bl = true; }
                    if (i == 1)
                    {
                        checkBxEnCH1Power.Checked = bl;
                    }
                    else if (i == 2)
                    {
                        checkBxEnCH2Power.Checked = bl;
                    }
                    else
                    {
                        checkBxEnCH3Power.Checked = bl;
                    }
                }
                uTmpValue = ClassFileSaveTimer.INIGetStringValue(filename, "BasSetting", "DigPowerCH" + i.ToString() + "Value", null);
                if (uTmpValue != null)
                {
                    // The stored decimal is converted to hex so the byte parser can be reused. For
                    // example, "150" becomes "96", which parses back to 150.
                    int uVal = Convert.ToInt16(uTmpValue);
                    SetDimPowerValue(uVal.ToString("X2"), i);
                }
            }
        }
        /// <summary>
        /// Returns an empty string when every enabled channel holds text from 0 to 200, or when
        /// GetDimPowerValue returns false. Otherwise it returns the translated message for the
        /// first channel that fails.
        /// </summary>
        public string LimitDigPow()
        {
            string uMsg = "";
            Dictionary<uint, string> dAdr = new Dictionary<uint, string>();
            if (GetDimPowerValue(ref dAdr))
            {
                string uStr = "";
                // Only enabled channels are checked, so a disabled channel showing "255" passes.
                // Parse failure, such as a number too large for int, and values above 200 both
                // give the range message.
                if (checkBxEnCH1Power.Checked)
                {
                    uStr = textBxCH1PowerOnLevel.Text;
                    if (uStr == "")
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level of channel 1 cannot be empty!");
                        return uMsg;
                    }
                    int uValCH1;
                    if (!int.TryParse(uStr, out uValCH1) || uValCH1 > 200)
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level input range of channel 1 is 0~200!");
                        return uMsg;
                    }
                }
                if (checkBxEnCH2Power.Checked)
                {
                    uStr = textBxCH2PowerOnLevel.Text;
                    if (uStr == "")
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level of channel 2 cannot be empty!");
                        return uMsg;
                    }
                    int uValCH2;
                    if (!int.TryParse(uStr, out uValCH2) || uValCH2 > 200)
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level input range of channel 2 is 0~200!");
                        return uMsg;
                    }
                }
                if (checkBxEnCH3Power.Checked)
                {
                    uStr = textBxCH3PowerOnLevel.Text;
                    if (uStr == "")
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level of channel 3 cannot be empty!");
                        return uMsg;
                    }
                    int uValCH3;
                    if (!int.TryParse(uStr, out uValCH3) || uValCH3 > 200)
                    {
                        uMsg = TransCtr.Translate("Power On Dimming Level input range of channel 3 is 0~200!");
                        return uMsg;
                    }
                }
            }
            return uMsg;
        }

        /// <summary>
        /// Checking the box while the text holds the disabled marker "255" resets it to 200, which
        /// also moves the track bar to 200 through TextChanged. The row's controls are then enabled
        /// or disabled to match the check box.
        /// </summary>
        private void checkBxEnCH1Power_CheckedChanged(object sender, EventArgs e)
        {
            // The Text != "" test runs before the conversion, so an empty box skips it. Digit text
            // above 32767 would make Convert.ToInt16 throw.
            if (checkBxEnCH1Power.Checked && textBxCH1PowerOnLevel.Text!="" && Convert.ToInt16(textBxCH1PowerOnLevel.Text) == 255)
            {
                textBxCH1PowerOnLevel.Text = "200";
            }
            trackBarExCH1Power.Enabled = checkBxEnCH1Power.Checked;
            textBxCH1PowerOnLevel.Enabled = checkBxEnCH1Power.Checked;
        }

        private void checkBxEnCH2Power_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBxEnCH2Power.Checked && textBxCH2PowerOnLevel.Text != "" && Convert.ToInt16(textBxCH2PowerOnLevel.Text) == 255)
            {
                textBxCH2PowerOnLevel.Text = "200";
            }
            trackBarExCH2Power.Enabled = checkBxEnCH2Power.Checked;
            textBxCH2PowerOnLevel.Enabled = checkBxEnCH2Power.Checked;
        }

        private void checkBxEnCH3Power_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBxEnCH3Power.Checked && textBxCH3PowerOnLevel.Text != "" && Convert.ToInt16(textBxCH3PowerOnLevel.Text) == 255)
            {
                textBxCH3PowerOnLevel.Text = "200";
            }
            trackBarExCH3Power.Enabled = checkBxEnCH3Power.Checked;
            textBxCH3PowerOnLevel.Enabled = checkBxEnCH3Power.Checked;
        }
        /// <summary>
        /// Resets the section to its default state: modification off, every channel disabled, and
        /// each level text at 200.
        /// </summary>
        public void InitDigPowStatus()
        {
            this.checkBxModifyDim.Checked = false;

            this.checkBxEnCH1Power.Checked = false;
            // Setting the text to "200" also moves the track bar to 200 through SetTextUIDisplay,
            // so a later save writes 200 for any channel enabled afterwards.
            this.textBxCH1PowerOnLevel.Text = "200";

            this.checkBxEnCH2Power.Checked = false;
            this.textBxCH2PowerOnLevel.Text = "200";

            this.checkBxEnCH3Power.Checked = false;
            this.textBxCH3PowerOnLevel.Text = "200";
        }
    }
}
