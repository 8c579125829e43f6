/*
 * Saves and restores the dimming timer settings of six levels, held in static GlobalClass objects,
 * to and from the TimerSetting section of an INI file, in one of three layouts picked by an
 * integer flag. FileSaveTimer and FileReadTimer pass that flag to per-layout writers and readers.
 * All of these use the same Dim, Holdtime and Fadetime key names 1 to 6, so the file itself does
 * not record which layout produced it. Writes go through ClassRorWINI.WritePrivateProfileString,
 * and reads go through INIGetStringValue, which falls back to a default when nothing comes back.
 * The midnight layout shifts hour values by 15 in opposite directions on save and load, and both
 * paths end in ReConvHours, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;


using CommonClassGrp;


namespace CommonTimerFun
{
    /// <summary>
    /// Keeps no state of its own: all data lives in the GlobalClass objects lightLevel*,
    /// lightLevelMidNight* and lightLevelPercentage*, which these methods read and overwrite.
    /// </summary>
    public static class ClassFileSaveTimer
    {
        /// <summary>
        /// DrawFlag 用來區分FileSaveTrationalTimer&FileSaveMidNightTimer&FileSavePercentageTimer分別處理(依被選擇之checkform)
        /// </summary>
        /// <param name="DrawFlag">FileSaveTrationalTimer or FileSaveMidNightTimer or FileSavePercentageTimer</param>
        public static void FileSaveTimer(int DrawFlag, String filename)
        {
            // Flag 0 writes the traditional layout, 1 the midnight layout and 2 the percentage
            // layout. Any other value falls through the switch and writes nothing, without raising
            // an error.
            switch (DrawFlag)
            {
                case 0:
                    FileSaveTrationalTimer(filename);
                    break;
                case 1:
                    FileSaveMidNightTimer(filename);
                    break;
                case 2:
                    FileSavePercentageTimer(filename);
                    break;
            }

        }
        //----------------------------------------------------------------------------------------
        private static void FileSaveTrationalTimer(String filename)//覆寫creadtfile.INI
        {
            
            // Traditional layout: each level's hold and fade hours and minutes are already strings
            // in the level objects and are written as they are; only the dimming value needs
            // ToString. Each call replaces just the one key it names, so keys in the file that are
            // not touched here keep their old values.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", CommonClassGrp.GlobalClass.lightLevel1.Dim1.ToString(), filename);//僅儲存亮度數值
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", CommonClassGrp.GlobalClass.lightLevel1.HoldtimeH1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", CommonClassGrp.GlobalClass.lightLevel1.HoldtimeM1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", CommonClassGrp.GlobalClass.lightLevel1.FadtimeH1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", CommonClassGrp.GlobalClass.lightLevel1.FadtimeM1, filename);

            // Levels 2 to 6 repeat the same five keys with their own index as suffix.
            // FileReadTrationalTimer reads them back under the same names, so a renamed key has to
            // change in both methods.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", CommonClassGrp.GlobalClass.lightLevel2.Dim2.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", CommonClassGrp.GlobalClass.lightLevel2.HoldtimeH2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", CommonClassGrp.GlobalClass.lightLevel2.HoldtimeM2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", CommonClassGrp.GlobalClass.lightLevel2.FadtimeH2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", CommonClassGrp.GlobalClass.lightLevel2.FadtimeM2, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", CommonClassGrp.GlobalClass.lightLevel3.Dim3.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", CommonClassGrp.GlobalClass.lightLevel3.HoldtimeH3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", CommonClassGrp.GlobalClass.lightLevel3.HoldtimeM3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", CommonClassGrp.GlobalClass.lightLevel3.FadtimeH3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", CommonClassGrp.GlobalClass.lightLevel3.FadtimeM3, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", CommonClassGrp.GlobalClass.lightLevel4.Dim4.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", CommonClassGrp.GlobalClass.lightLevel4.HoldtimeH4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", CommonClassGrp.GlobalClass.lightLevel4.HoldtimeM4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", CommonClassGrp.GlobalClass.lightLevel4.FadtimeH4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", CommonClassGrp.GlobalClass.lightLevel4.FadtimeM4, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", CommonClassGrp.GlobalClass.lightLevel5.Dim5.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", CommonClassGrp.GlobalClass.lightLevel5.HoldtimeH5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", CommonClassGrp.GlobalClass.lightLevel5.HoldtimeM5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", CommonClassGrp.GlobalClass.lightLevel5.FadtimeH5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", CommonClassGrp.GlobalClass.lightLevel5.FadtimeM5, filename);

            // Level 6 is written in full here, unlike the midnight layout, which replaces its
            // times with constants.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", CommonClassGrp.GlobalClass.lightLevel6.Dim6.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", CommonClassGrp.GlobalClass.lightLevel6.HoldtimeH6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", CommonClassGrp.GlobalClass.lightLevel6.HoldtimeM6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", CommonClassGrp.GlobalClass.lightLevel6.FadtimeH6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", CommonClassGrp.GlobalClass.lightLevel6.FadtimeM6, filename);

            
        }
        //----------------------------------------------------------------------------------------
        private static void FileSaveMidNightTimer(String filename)//覆寫creadtfile.INI
        {
            // Midnight layout: the hold and fade hour fields of levels 1 to 5 are passed by ref to
            // ConverHours, so the global fields themselves may change. The writes below use the
            // values after this step, and ReConvHours at the end of this method runs ReConverHours
            // over the same ten fields. Minute fields go through no conversion.
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeH1);

            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeH2);

            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeH3);

            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeH4);

            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ClassCommonUnit.ConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeH5);

            // Dim is written unchanged. For the hour keys, the converted value minus 15 is stored,
            // and FileReadMidNightTimer adds the 15 back. For example, a converted hold hour of 20
            // is written as HoldtimeH1=5 and read back as 20 before ReConvHours runs.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", CommonClassGrp.GlobalClass.lightLevelMidNight1.Dim1.ToString(), filename);//僅儲存亮度數值
            // The 15 is subtracted from the numeric field before ToString, so a converted value
            // below 15 puts a negative number in the file.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", (CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeH1 - 15).ToString(), filename);
            // Minutes are written as stored, with no offset.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeM1.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", (CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeH1 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeM1.ToString(), filename);

            // Levels 2 to 5 repeat the level 1 pattern, each using its own converted hour fields.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", CommonClassGrp.GlobalClass.lightLevelMidNight2.Dim2.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", (CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeH2 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeM2.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", (CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeH2 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeM2.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", CommonClassGrp.GlobalClass.lightLevelMidNight3.Dim3.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", (CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeH3 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeM3.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", (CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeH3 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeM3.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", CommonClassGrp.GlobalClass.lightLevelMidNight4.Dim4.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", (CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeH4 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeM4.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", (CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeH4 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeM4.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", CommonClassGrp.GlobalClass.lightLevelMidNight5.Dim5.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", (CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeH5 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeM5.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", (CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeH5 - 15).ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeM5.ToString(), filename);

            // Level 6 keeps only its dimming value from lightLevelMidNight6. Its hold and fade
            // times are written as the constants 19 and 0, and FileReadMidNightTimer reads back
            // only Dim6 for this level.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", CommonClassGrp.GlobalClass.lightLevelMidNight6.Dim6.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", "19", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", "19", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", "0", filename);

            // Has to stay after the writes: it runs ReConverHours over the ten fields converted at
            // the top. FileReadMidNightTimer ends with the same helper.
            ReConvHours();
        }
        /// <summary>
        /// Applies ClassCommonUnit.ReConverHours by ref to the hold and fade hour fields of
        /// midnight levels 1 to 5 only; level 6 and all minute fields are left alone. It runs after
        /// both saving and loading, so any field added to the ConverHours list in the save path
        /// needs a matching line here.
        /// </summary>
        private static void ReConvHours()
        {
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeH1);

            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeH2);

            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeH3);

            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeH4);

            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ClassCommonUnit.ReConverHours(ref CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeH5);
        }
        //----------------------------------------------------------------------------------------
        private static void FileSavePercentageTimer(String filename)//覆寫creadtfile.INI
        {
                        
            // Percentage layout: the hour keys are written as "0" and the minute keys carry
            // StopHoldPercent and StopFadPercent, reusing the traditional key names.
            // FileReadPercentageTimer reads only the Dim and minute keys, so it never reads these
            // hour zeros back.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", CommonClassGrp.GlobalClass.lightLevelPercentage1.Dim1.ToString(), filename);//僅儲存亮度數值
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", CommonClassGrp.GlobalClass.lightLevelPercentage1.StopHoldPercent1.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", CommonClassGrp.GlobalClass.lightLevelPercentage1.StopFadPercent1.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", CommonClassGrp.GlobalClass.lightLevelPercentage2.Dim2.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", CommonClassGrp.GlobalClass.lightLevelPercentage2.StopHoldPercent2.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", CommonClassGrp.GlobalClass.lightLevelPercentage2.StopFadPercent2.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", CommonClassGrp.GlobalClass.lightLevelPercentage3.Dim3.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", CommonClassGrp.GlobalClass.lightLevelPercentage3.StopHoldPercent3.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", CommonClassGrp.GlobalClass.lightLevelPercentage3.StopFadPercent3.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", CommonClassGrp.GlobalClass.lightLevelPercentage4.Dim4.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", CommonClassGrp.GlobalClass.lightLevelPercentage4.StopHoldPercent4.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", CommonClassGrp.GlobalClass.lightLevelPercentage4.StopFadPercent4.ToString(), filename);

            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", CommonClassGrp.GlobalClass.lightLevelPercentage5.Dim5.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", CommonClassGrp.GlobalClass.lightLevelPercentage5.StopHoldPercent5.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", CommonClassGrp.GlobalClass.lightLevelPercentage5.StopFadPercent5.ToString(), filename);

            // Level 6 follows the same pattern as levels 1 to 5, with its own percentages.
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", CommonClassGrp.GlobalClass.lightLevelPercentage6.Dim6.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", CommonClassGrp.GlobalClass.lightLevelPercentage6.StopHoldPercent6.ToString(), filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", "0", filename);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", CommonClassGrp.GlobalClass.lightLevelPercentage6.StopFadPercent6.ToString(), filename);

        }
        //========================================================================================
        //========================================================================================
        /// <summary>
        /// DrawFlag 用來區分FileSaveTrationalTimer&FileSaveMidNightTimer&FileSavePercentageTimer分別處理
        /// </summary>
        /// <param name="DrawFlag">FileSaveTrationalTimer or FileSaveMidNightTimer or FileSavePercentageTimer</param>
        public static void FileReadTimer(int DrawFlag, String filename)
        {
            // The flag numbering here differs from FileSaveTimer's: 0 selects the midnight reader,
            // 1 and 3 the traditional reader, and 2 the percentage reader. Any other value reads
            // nothing. Callers therefore take the value from this switch, not the one they passed
            // when saving.
            switch (DrawFlag)
            {
                // The empty case 1 label falls through, so 1 and 3 share the traditional reader.
                case 1:
                case 3:
                    FileReadTrationalTimer(filename);
                    break;
                case 0:
                    FileReadMidNightTimer(filename);
                    break;
                case 2:
                    FileReadPercentageTimer(filename);
                    break;
            }

        }
        //----------------------------------------------------------------------------------------
        /// <summary>
          /// 获取INI文件中指定的Value值
          /// </summary>
          /// <param name="section">段落名称</param>
          /// <param name="key">键</param>
          /// <param name="defaultValue">缺省值</param>
          /// <param name="iniFile">INI文件路径名称</param>
          /// <returns>读取的键值</returns>
        public static string INIGetStringValue(string iniFile, string section, string key, string defaultValue)
        {
            // Starts from the fallback, so the fallback is what comes back whenever the native
            // call copies no characters.
            string value = defaultValue;

            // Both checks run before any file access. A null or empty section or key throws
            // ArgumentException naming that parameter.
            if (string.IsNullOrEmpty(section))
            {
                throw new ArgumentException("必须指定节点名称", "section");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("必须指定键名称(key)", "key");
            }

            // The buffer holds 10240 characters and the same size is passed as the limit, so a
            // longer value comes back cut to fit rather than failing.
            StringBuilder sb = new StringBuilder(1024 * 10);//10k
            // defaultValue is also handed to the native call, and rev is taken as the number of
            // characters placed in sb.
            uint rev = ClassRorWINI.GetPrivateProfileString(section, key, defaultValue, sb, 1024 * 10, iniFile);

            // Only a non-empty result replaces the fallback. A key that exists with an empty value
            // also yields defaultValue, which is null for the readers in this class.
            if (rev > 0)
            {
                value = sb.ToString();
            }

            sb = null;
            // Returns null when defaultValue is null and nothing was read. The numeric readers
            // pass this result to Convert.ToInt16, which turns null into 0.
            return value;
        }

        /// <summary>
        /// 查询Ini文件中包含的所有Key
        /// </summary>
        /// <param name="SectionName"></param>
        public static List<string> ReadKeys(string SectionName, string iniFilename)
        {
            // Gets one string for each key name found in the section.
            List<String> result = new List<String>();
            // The 65536-byte buffer holds the whole list of names; a section whose names need more
            // space is cut short by the native call.
            byte[] buf = new byte[65536 * 1];
            // A null key asks for all key names in the section, returned as consecutive
            // zero-terminated ANSI strings. len counts the bytes copied, not counting the final
            // terminator.
            UInt32 len = ClassRorWINI.GetPrivateProfileStringA(SectionName, null, null, buf, buf.Length, iniFilename);
            int j = 0;
            // Splits the buffer at each zero byte, with j marking where the current name starts.
            // For the bytes "Dim1\0Dim2\0" and len 10, the zero at i=4 yields "Dim1" and moves j
            // to 5, and the zero at i=9 yields "Dim2". A missing section or file gives len 0 and
            // an empty list.
            for (int i = 0; i < len; i++)
                if (buf[i] == 0)
                {
                    // Encoding.Default decodes the bytes; on .NET Framework that is the system
                    // ANSI code page, which matches the A variant of the call.
                    result.Add(Encoding.Default.GetString(buf, j, i - j));
                    j = i + 1;
                }
            return result;
        }

        /// <summary>
        /// 读取Ini文件中指定小节所包含的所有关键字
        /// </summary>
        /// <param name="SectionName">小节名</param>
        /// <returns>包含所有关键字的字符串数组</returns>
        public static List<string> ReadSectionKeys(String SectionName, String iniFile)
        {
            // Only forwards the call. Its parameters come section first, then file, the reverse of
            // INIGetStringValue's order.
            return ReadKeys(SectionName, iniFile);
        }

        //========================================================================================
        //========================================================================================
        /// <summary>
        /// filename= LogPath + "\\" + strFileDate + "Timer.ini"
        /// </summary>
        /// <param name="filename"></param>
        public static void FileReadTrationalTimer(String filename)
        {
            // Traditional read: Dim is parsed with Convert.ToInt16, while the four time fields are
            // stored as raw strings. A missing Dim key gives null, which becomes 0. A non-numeric
            // value throws FormatException, and a value outside the short range throws
            // OverflowException, leaving the fields assigned before it already updated.
            CommonClassGrp.GlobalClass.lightLevel1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));
            // A missing time key stores null in the level object, not an empty string.
            CommonClassGrp.GlobalClass.lightLevel1.HoldtimeH1 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH1", null);
            CommonClassGrp.GlobalClass.lightLevel1.HoldtimeM1 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null);
            CommonClassGrp.GlobalClass.lightLevel1.FadtimeH1 = INIGetStringValue(filename, "TimerSetting", "FadetimeH1", null);
            CommonClassGrp.GlobalClass.lightLevel1.FadtimeM1 = INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null);

            // Levels 2 to 6 repeat the pattern with their own index; the keys match those written
            // by FileSaveTrationalTimer.
            CommonClassGrp.GlobalClass.lightLevel2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            CommonClassGrp.GlobalClass.lightLevel2.HoldtimeH2 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH2", null);
            CommonClassGrp.GlobalClass.lightLevel2.HoldtimeM2 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null);
            CommonClassGrp.GlobalClass.lightLevel2.FadtimeH2 = INIGetStringValue(filename, "TimerSetting", "FadetimeH2", null);
            CommonClassGrp.GlobalClass.lightLevel2.FadtimeM2 = INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null);

            CommonClassGrp.GlobalClass.lightLevel3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            CommonClassGrp.GlobalClass.lightLevel3.HoldtimeH3 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH3", null);
            CommonClassGrp.GlobalClass.lightLevel3.HoldtimeM3 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null);
            CommonClassGrp.GlobalClass.lightLevel3.FadtimeH3 = INIGetStringValue(filename, "TimerSetting", "FadetimeH3", null);
            CommonClassGrp.GlobalClass.lightLevel3.FadtimeM3 = INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null);

            CommonClassGrp.GlobalClass.lightLevel4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            CommonClassGrp.GlobalClass.lightLevel4.HoldtimeH4 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH4", null);
            CommonClassGrp.GlobalClass.lightLevel4.HoldtimeM4 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null);
            CommonClassGrp.GlobalClass.lightLevel4.FadtimeH4 = INIGetStringValue(filename, "TimerSetting", "FadetimeH4", null);
            CommonClassGrp.GlobalClass.lightLevel4.FadtimeM4 = INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null);

            CommonClassGrp.GlobalClass.lightLevel5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            CommonClassGrp.GlobalClass.lightLevel5.HoldtimeH5 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH5", null);
            CommonClassGrp.GlobalClass.lightLevel5.HoldtimeM5 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null);
            CommonClassGrp.GlobalClass.lightLevel5.FadtimeH5 = INIGetStringValue(filename, "TimerSetting", "FadetimeH5", null);
            CommonClassGrp.GlobalClass.lightLevel5.FadtimeM5 = INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null);

            CommonClassGrp.GlobalClass.lightLevel6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));
            CommonClassGrp.GlobalClass.lightLevel6.HoldtimeH6 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH6", null);
            CommonClassGrp.GlobalClass.lightLevel6.HoldtimeM6 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM6", null);
            CommonClassGrp.GlobalClass.lightLevel6.FadtimeH6 = INIGetStringValue(filename, "TimerSetting", "FadetimeH6", null);
            CommonClassGrp.GlobalClass.lightLevel6.FadtimeM6 = INIGetStringValue(filename, "TimerSetting", "FadetimeM6", null);
        }
        //========================================================================================
        /// <summary>
        /// filename= LogPath + "\\" + strFileDate + "Timer.ini"
        /// </summary>
        /// <param name="filename"></param>
        public static void FileReadMidNightTimer(String filename)
        {
            // Midnight read: every value, hours and minutes alike, is parsed as a 16-bit integer,
            // so the time fields are numeric here, unlike the traditional strings. Fields are
            // assigned one by one, so an exception partway through leaves earlier levels updated
            // and ReConvHours not run.
            CommonClassGrp.GlobalClass.lightLevelMidNight1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));
            // Adds back the 15 that FileSaveMidNightTimer subtracted, so a missing key parses as 0
            // and becomes 15. For example, HoldtimeH1=5 gives 20 here, which ReConvHours then
            // passes to ReConverHours.
            CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH1", null))+15;
            // Minutes carry no offset.
            CommonClassGrp.GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeH1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH1", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight1.StopFadtimeM1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null));

            CommonClassGrp.GlobalClass.lightLevelMidNight2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH2", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeH2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH2", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight2.StopFadtimeM2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null));

            CommonClassGrp.GlobalClass.lightLevelMidNight3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH3", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeH3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH3", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight3.StopFadtimeM3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null));

            CommonClassGrp.GlobalClass.lightLevelMidNight4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH4", null)) +15;
            CommonClassGrp.GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeH4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH4", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight4.StopFadtimeM4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null));

            CommonClassGrp.GlobalClass.lightLevelMidNight5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH5", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null));
            CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeH5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH5", null))+15;
            CommonClassGrp.GlobalClass.lightLevelMidNight5.StopFadtimeM5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null));

            // For level 6 only Dim6 is read. The hold and fade fields of lightLevelMidNight6 keep
            // whatever they held before, and the constant times written by the saver are ignored.
            CommonClassGrp.GlobalClass.lightLevelMidNight6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));

            // Runs ReConverHours on the ten hour fields just loaded, each already including the
            // +15. The save path does the reverse: it subtracts the 15 after ConverHours.
            ReConvHours();

        }
        //========================================================================================

        public static void FileReadPercentageTimer(String filename)
        {
            // Percentage read: only the Dim and minute keys are used. The minute slots hold the
            // hold and fade percentages written by FileSavePercentageTimer, and the hour keys,
            // which that saver writes as 0, are skipped.
            CommonClassGrp.GlobalClass.lightLevelPercentage1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));
            // A missing key parses as 0, and the value is not range-checked here.
            CommonClassGrp.GlobalClass.lightLevelPercentage1.StopHoldPercent1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage1.StopFadPercent1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null));

            CommonClassGrp.GlobalClass.lightLevelPercentage2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage2.StopHoldPercent2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage2.StopFadPercent2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null));

            CommonClassGrp.GlobalClass.lightLevelPercentage3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage3.StopHoldPercent3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage3.StopFadPercent3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null));

            CommonClassGrp.GlobalClass.lightLevelPercentage4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage4.StopHoldPercent4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage4.StopFadPercent4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null));

            CommonClassGrp.GlobalClass.lightLevelPercentage5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage5.StopHoldPercent5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage5.StopFadPercent5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null));

            // Level 6 is read like the others, unlike the midnight reader, which takes only its
            // Dim value.
            CommonClassGrp.GlobalClass.lightLevelPercentage6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage6.StopHoldPercent6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM6", null));
            CommonClassGrp.GlobalClass.lightLevelPercentage6.StopFadPercent6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM6", null));

        }
        //========================================================================================
        //========================================================================================


    }
}
