/*
 * Saves and loads six-level dimming timer settings, moving them between static fields on
 * GlobalClass and the TimerSetting section of an INI file in one of three layouts chosen by
 * DrawFlag. The three layouts are clock-time strings, midnight stop hours written with a 15-hour
 * offset, and percentages held in the minute keys. Every layout writes the same key names (DimN,
 * optional ColdDimN, HoldtimeHN, HoldtimeMN, FadetimeHN and FadetimeMN for N from 1 to 6), and
 * nothing these methods write records which layout was used, so a file must be read back with the
 * flag that matches how it was saved. ColdDim keys are written and read only while
 * GlobalClass.ColorSgFg is true. Reads go through INIGetStringValue, which returns null for an
 * absent or empty key, and numeric fields are parsed with Convert.ToInt16. The midnight pair
 * rewrites the shared stop-hour globals in place with ClassCommonUnit.ConverHours before saving,
 * and applies ReConverHours after both saving and reading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonClassGrp;


namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// Holds no fields of its own: every value it saves or loads lives in GlobalClass statics, so
    /// each call reads or overwrites state shared with the rest of the program, and no locking is
    /// done here.
    /// </summary>
    public static class ClassFileSaveTimer
    {

        /// <summary>
        /// Picks the writer by DrawFlag: 0 and 3 (step) for clock times, 1 for midnight, 2 for
        /// percentage. Any other value writes nothing.
        /// </summary>
        public static void FileSaveTimer(int DrawFlag, string filename)
        {
            switch (DrawFlag)
            {
                // Case 0 has no body of its own, so it falls into the case 3 block and both flags
                // write the same clock-time layout.
                case 0:
                case 3:
                    {
                        FileSaveTrationalTimer(filename);
                        break;
                    }
                case 1:
                    {
                        FileSaveMidNightTimer(filename);
                        break;
                    }
                case 2:
                    {
                        FileSavePercentageTimer(filename);
                        break;
                    }
            }
        }


        /// <summary>
        /// Writes the six lightLevel objects in order. For each one it writes Dim, then ColdDim
        /// when enabled, then hold hour, hold minute, fade hour and fade minute. Hold and fade
        /// fields are already strings and reach the file verbatim, and only Dim and ColdDim go
        /// through ToString. The fields are spelled Fadtime while the keys are spelled Fadetime,
        /// and FileReadTrationalTimer looks up the Fadetime spelling, so the two must stay in step.
        /// </summary>
        private static void FileSaveTrationalTimer(string filename)
        {

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", GlobalClass.lightLevel1.Dim1.ToString(), filename);

            // With ColorSgFg false this key is not written at all. WritePrivateProfileString
            // changes only the key it names, so a ColdDim value left by an earlier save with the
            // flag on stays in the file.
            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim1", GlobalClass.lightLevel1.ColdDim1.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", GlobalClass.lightLevel1.HoldtimeH1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", GlobalClass.lightLevel1.HoldtimeM1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", GlobalClass.lightLevel1.FadtimeH1, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", GlobalClass.lightLevel1.FadtimeM1, filename);

            // Levels 2 to 6 repeat the level-1 pattern. Each key suffix must match the level
            // object's own field number, or a reload would put one level's values into another.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", GlobalClass.lightLevel2.Dim2.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim2", GlobalClass.lightLevel2.ColdDim2.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", GlobalClass.lightLevel2.HoldtimeH2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", GlobalClass.lightLevel2.HoldtimeM2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", GlobalClass.lightLevel2.FadtimeH2, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", GlobalClass.lightLevel2.FadtimeM2, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", GlobalClass.lightLevel3.Dim3.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim3", GlobalClass.lightLevel3.ColdDim3.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", GlobalClass.lightLevel3.HoldtimeH3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", GlobalClass.lightLevel3.HoldtimeM3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", GlobalClass.lightLevel3.FadtimeH3, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", GlobalClass.lightLevel3.FadtimeM3, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", GlobalClass.lightLevel4.Dim4.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim4", GlobalClass.lightLevel4.ColdDim4.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", GlobalClass.lightLevel4.HoldtimeH4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", GlobalClass.lightLevel4.HoldtimeM4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", GlobalClass.lightLevel4.FadtimeH4, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", GlobalClass.lightLevel4.FadtimeM4, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", GlobalClass.lightLevel5.Dim5.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim5", GlobalClass.lightLevel5.ColdDim5.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", GlobalClass.lightLevel5.HoldtimeH5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", GlobalClass.lightLevel5.HoldtimeM5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", GlobalClass.lightLevel5.FadtimeH5, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", GlobalClass.lightLevel5.FadtimeM5, filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", GlobalClass.lightLevel6.Dim6.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim6", GlobalClass.lightLevel6.ColdDim6.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", GlobalClass.lightLevel6.HoldtimeH6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", GlobalClass.lightLevel6.HoldtimeM6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", GlobalClass.lightLevel6.FadtimeH6, filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", GlobalClass.lightLevel6.FadtimeM6, filename);

        }


        //""   第一站才開始OFF時間，須由6轉換5，再轉換4，再轉換3，再轉換2，再轉換1，因前一站的結束時間是後一站的開始時間。
        //""   最後一站由黑夜開始的客戶是此站時間是15,16,17
        //""   最後是逃命的客戶是此站時間是0,1,2
        private static void FileSaveMidNightTimer(string filename)
        {

            // ConverHours changes each stop hour in place through ref, and the writes below
            // subtract 15 from the changed value. Only levels 1 to 5 are changed, because level 6
            // hold and fade are written as fixed text further down. Every field changed here must
            // also appear in ReConvHours, or it stays changed after the save.
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight1.StopFadtimeH1);

            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight2.StopFadtimeH2);

            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight3.StopFadtimeH3);

            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight4.StopFadtimeH4);

            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ClassCommonUnit.ConverHours(ref GlobalClass.lightLevelMidNight5.StopFadtimeH5);



            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", GlobalClass.lightLevelMidNight1.Dim1.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim1", GlobalClass.lightLevelMidNight1.ColdDim1.ToString(), filename);
            }

            // The file gets the hour after ConverHours minus 15. For example, if ConverHours
            // leaves StopHoldtimeH1 at 17, the file gets "2". If it leaves 3, the file gets "-12",
            // and the reader's +15 still brings back 3. The 15 here and the 15 in
            // FileReadMidNightTimer must stay equal, or hours drift on every save and load.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", (GlobalClass.lightLevelMidNight1.StopHoldtimeH1 - 15).ToString(), filename);
            // Minutes are written as they are, with no offset and no conversion, unlike the hour
            // fields.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", GlobalClass.lightLevelMidNight1.StopHoldtimeM1.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", (GlobalClass.lightLevelMidNight1.StopFadtimeH1 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", GlobalClass.lightLevelMidNight1.StopFadtimeM1.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", GlobalClass.lightLevelMidNight2.Dim2.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim2", GlobalClass.lightLevelMidNight2.ColdDim2.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", (GlobalClass.lightLevelMidNight2.StopHoldtimeH2 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", GlobalClass.lightLevelMidNight2.StopHoldtimeM2.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", (GlobalClass.lightLevelMidNight2.StopFadtimeH2 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", GlobalClass.lightLevelMidNight2.StopFadtimeM2.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", GlobalClass.lightLevelMidNight3.Dim3.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim3", GlobalClass.lightLevelMidNight3.ColdDim3.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", (GlobalClass.lightLevelMidNight3.StopHoldtimeH3 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", GlobalClass.lightLevelMidNight3.StopHoldtimeM3.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", (GlobalClass.lightLevelMidNight3.StopFadtimeH3 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", GlobalClass.lightLevelMidNight3.StopFadtimeM3.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", GlobalClass.lightLevelMidNight4.Dim4.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim4", GlobalClass.lightLevelMidNight4.ColdDim4.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", (GlobalClass.lightLevelMidNight4.StopHoldtimeH4 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", GlobalClass.lightLevelMidNight4.StopHoldtimeM4.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", (GlobalClass.lightLevelMidNight4.StopFadtimeH4 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", GlobalClass.lightLevelMidNight4.StopFadtimeM4.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", GlobalClass.lightLevelMidNight5.Dim5.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim5", GlobalClass.lightLevelMidNight5.ColdDim5.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", (GlobalClass.lightLevelMidNight5.StopHoldtimeH5 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", GlobalClass.lightLevelMidNight5.StopHoldtimeM5.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", (GlobalClass.lightLevelMidNight5.StopFadtimeH5 - 15).ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", GlobalClass.lightLevelMidNight5.StopFadtimeM5.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", GlobalClass.lightLevelMidNight6.Dim6.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim6", GlobalClass.lightLevelMidNight6.ColdDim6.ToString(), filename);
            }

            // Level 6 hold and fade are always written as hour 19, minute 0, whatever the
            // lightLevelMidNight6 object holds. The midnight reader never copies these four keys
            // back, so for level 6 only Dim6 and ColdDim6 come from state.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", "19", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", "19", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", "0", filename);

            // Runs after all the writes so that they see the changed hours. It then applies
            // ReConverHours to the same ten fields, so the globals are not left in their
            // ConverHours form after saving.
            ReConvHours();
        }

        /// <summary>
        /// Shared by the midnight save and read. After a save it follows ConverHours. After a read
        /// it is applied to the hours rebuilt with +15 from the file. Level 6 is left out in both
        /// places, to match the fixed level-6 hours.
        /// </summary>
        private static void ReConvHours()
        {
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight1.StopHoldtimeH1);
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight1.StopFadtimeH1);

            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight2.StopHoldtimeH2);
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight2.StopFadtimeH2);

            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight3.StopHoldtimeH3);
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight3.StopFadtimeH3);

            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight4.StopHoldtimeH4);
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight4.StopFadtimeH4);

            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight5.StopHoldtimeH5);
            ClassCommonUnit.ReConverHours(ref GlobalClass.lightLevelMidNight5.StopFadtimeH5);
        }


        /// <summary>
        /// Writes the percentage layout. Each level's hold and fade percentages go into the
        /// HoldtimeMN and FadetimeMN minute keys, and both hour keys are forced to "0", so the file
        /// keeps the same key set as the clock-time layouts. FileReadPercentageTimer reads only the
        /// minute keys back.
        /// </summary>
        private static void FileSavePercentageTimer(string filename)
        {
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim1", GlobalClass.lightLevelPercentage1.Dim1.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim1", GlobalClass.lightLevelPercentage1.ColdDim1.ToString(), filename);
            }

            // The literal "0" hour keeps the key present and numeric. A reader that parses it as a
            // clock time would then see zero hours and the percentage value in the minute
            // position.
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH1", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM1", GlobalClass.lightLevelPercentage1.StopHoldPercent1.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH1", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM1", GlobalClass.lightLevelPercentage1.StopFadPercent1.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim2", GlobalClass.lightLevelPercentage2.Dim2.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim2", GlobalClass.lightLevelPercentage2.ColdDim2.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH2", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM2", GlobalClass.lightLevelPercentage2.StopHoldPercent2.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH2", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM2", GlobalClass.lightLevelPercentage2.StopFadPercent2.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim3", GlobalClass.lightLevelPercentage3.Dim3.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim3", GlobalClass.lightLevelPercentage3.ColdDim3.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH3", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM3", GlobalClass.lightLevelPercentage3.StopHoldPercent3.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH3", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM3", GlobalClass.lightLevelPercentage3.StopFadPercent3.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim4", GlobalClass.lightLevelPercentage4.Dim4.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim4", GlobalClass.lightLevelPercentage4.ColdDim4.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH4", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM4", GlobalClass.lightLevelPercentage4.StopHoldPercent4.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH4", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM4", GlobalClass.lightLevelPercentage4.StopFadPercent4.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim5", GlobalClass.lightLevelPercentage5.Dim5.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim5", GlobalClass.lightLevelPercentage5.ColdDim5.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH5", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM5", GlobalClass.lightLevelPercentage5.StopHoldPercent5.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH5", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM5", GlobalClass.lightLevelPercentage5.StopFadPercent5.ToString(), filename);

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim6", GlobalClass.lightLevelPercentage6.Dim6.ToString(), filename);

            if (GlobalClass.ColorSgFg == true)
            {
                ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim6", GlobalClass.lightLevelPercentage6.ColdDim6.ToString(), filename);
            }

            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH6", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM6", GlobalClass.lightLevelPercentage6.StopHoldPercent6.ToString(), filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH6", "0", filename);
            ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM6", GlobalClass.lightLevelPercentage6.StopFadPercent6.ToString(), filename);
        }





        /// <summary>
        /// Loads one layout into GlobalClass. Flags 1 and 3 call the clock-time reader, 0 the
        /// midnight reader and 2 the percentage reader. Any other value returns without reading,
        /// and every global keeps its current value.
        /// </summary>
        public static void FileReadTimer(int DrawFlag, string filename)
        {
            switch (DrawFlag)
            {
                case 1:
                case 3:
                    {
                        FileReadTrationalTimer(filename);
                        break;
                    }
                case 0:
                    {
                        FileReadMidNightTimer(filename);
                        break;
                    }
                case 2:
                    {
                        FileReadPercentageTimer(filename);
                        break;
                    }
            }
        }


        /// <summary>
        /// Reads one string value from iniFile. The argument checks come first and throw
        /// ArgumentException for a null or empty section or key, before the file is touched. The
        /// messages say that a section name, and then a key name, must be given.
        /// </summary>
        public static string INIGetStringValue(string iniFile, string section, string key, string defaultValue)
        {
            string result = defaultValue;

            if (string.IsNullOrEmpty(section))
            {
                throw new ArgumentException("必须指定节点名称", "section");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("必须指定键名称(key)", "key");
            }

            // The buffer holds 10240 characters, and GetPrivateProfileString cuts any longer value
            // to fit, so a very long INI value comes back shortened without an error.
            StringBuilder sb = new StringBuilder(1024 * 10);

            UInt32 ret = ClassRorWINI.GetPrivateProfileString(section, key, defaultValue, sb, 1024 * 10, iniFile);

            // Zero means no characters were copied, because the key is absent or its value is
            // empty with a null default. The caller then gets defaultValue itself. Every caller
            // here passes null, so a missing key yields null. Convert.ToInt16 turns that null into
            // 0, and the clock-time string fields store it as null. When the key is absent but a
            // non-empty default is given, the API copies the default and returns its length, so
            // the result is the same.
            if (ret != 0)
            {
                result = sb.ToString();
            }

            sb = null;

            return result;
        }

        /// <summary>
        /// A null key name makes the ANSI call fill buf with every key name in the section. Each
        /// name ends in a zero byte, one more zero follows the last name, and len counts bytes up
        /// to but not including that final zero.
        /// </summary>
        public static List<string> ReadKeys(string SectionName, string iniFilename)
        {
            List<string> result = new List<string>();

            byte[] buf = new byte[65536];
            uint len = (ClassRorWINI.GetPrivateProfileStringA(SectionName, null, null, buf, buf.Length, iniFilename));
            int j = 0;
            int k = 0;
            // Each zero byte ends a name that runs from k to j. For example, keys Dim1 and Dim2
            // fill the buffer with "Dim1\0Dim2\0\0" and len is 10. The zeros at 4 and 9 give
            // "Dim1" and "Dim2", and the closing zero at 10 is outside the loop, so no empty entry
            // is added. A missing or empty section returns len 0 and an empty list. If the names
            // exceed 65536 bytes, the API cuts the last one short.
            for (j = 0; j < len; j++)
                if (buf[j] == 0)
                {
                    // Bytes are decoded with Encoding.Default, so how any non-ASCII name turns
                    // into text depends on that encoding in the running runtime.
                    result.Add(System.Text.Encoding.Default.GetString(buf, k, j - k));
                    k = j + 1;
                }
            return result;
        }


        /// <summary>
        /// Returns exactly what ReadKeys returns for the same section and file, adding no behavior
        /// of its own.
        /// </summary>
        public static List<string> ReadSectionKeys(string SectionName, string iniFile)
        {
            return ReadKeys(SectionName, iniFile);
        }


        /// <summary>
        /// Loads the clock-time layout into lightLevel1 to lightLevel6. Dim values go through
        /// Convert.ToInt16, so a missing key becomes 0, and text that is not a whole number within
        /// Int16 range throws. Hold and fade values stay strings, so a missing key stores null.
        /// Assignments run in order, so an exception partway through leaves the levels read before
        /// it already updated.
        /// </summary>
        public static void FileReadTrationalTimer(string filename)
        {

            GlobalClass.lightLevel1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));

            // All six ColdDim values are read together here, after Dim1 and before the remaining
            // fields. They are read only while ColorSgFg is true, and with the flag off they keep
            // the values they had before the call.
            if (GlobalClass.ColorSgFg == true)
            {
                GlobalClass.lightLevel1.ColdDim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim1", null));
                GlobalClass.lightLevel2.ColdDim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim2", null));
                GlobalClass.lightLevel3.ColdDim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim3", null));
                GlobalClass.lightLevel4.ColdDim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim4", null));
                GlobalClass.lightLevel5.ColdDim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim5", null));
                GlobalClass.lightLevel6.ColdDim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim6", null));
            }

            GlobalClass.lightLevel1.HoldtimeH1 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH1", null);
            GlobalClass.lightLevel1.HoldtimeM1 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null);
            GlobalClass.lightLevel1.FadtimeH1 = INIGetStringValue(filename, "TimerSetting", "FadetimeH1", null);
            GlobalClass.lightLevel1.FadtimeM1 = INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null);

            GlobalClass.lightLevel2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            GlobalClass.lightLevel2.HoldtimeH2 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH2", null);
            GlobalClass.lightLevel2.HoldtimeM2 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null);
            GlobalClass.lightLevel2.FadtimeH2 = INIGetStringValue(filename, "TimerSetting", "FadetimeH2", null);
            GlobalClass.lightLevel2.FadtimeM2 = INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null);

            GlobalClass.lightLevel3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            GlobalClass.lightLevel3.HoldtimeH3 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH3", null);
            GlobalClass.lightLevel3.HoldtimeM3 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null);
            GlobalClass.lightLevel3.FadtimeH3 = INIGetStringValue(filename, "TimerSetting", "FadetimeH3", null);
            GlobalClass.lightLevel3.FadtimeM3 = INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null);

            GlobalClass.lightLevel4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            GlobalClass.lightLevel4.HoldtimeH4 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH4", null);
            GlobalClass.lightLevel4.HoldtimeM4 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null);
            GlobalClass.lightLevel4.FadtimeH4 = INIGetStringValue(filename, "TimerSetting", "FadetimeH4", null);
            GlobalClass.lightLevel4.FadtimeM4 = INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null);

            GlobalClass.lightLevel5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            GlobalClass.lightLevel5.HoldtimeH5 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH5", null);
            GlobalClass.lightLevel5.HoldtimeM5 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null);
            GlobalClass.lightLevel5.FadtimeH5 = INIGetStringValue(filename, "TimerSetting", "FadetimeH5", null);
            GlobalClass.lightLevel5.FadtimeM5 = INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null);

            GlobalClass.lightLevel6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));
            GlobalClass.lightLevel6.HoldtimeH6 = INIGetStringValue(filename, "TimerSetting", "HoldtimeH6", null);
            GlobalClass.lightLevel6.HoldtimeM6 = INIGetStringValue(filename, "TimerSetting", "HoldtimeM6", null);
            GlobalClass.lightLevel6.FadtimeH6 = INIGetStringValue(filename, "TimerSetting", "FadetimeH6", null);
            GlobalClass.lightLevel6.FadtimeM6 = INIGetStringValue(filename, "TimerSetting", "FadetimeM6", null);
        }


        // "   第一站才開始OFF時間，須由6轉換5，再轉換4，再轉換3，再轉換2，再轉換1，因前一站的結束時間是後一站的開始時間。
        // "   最後一站由黑夜開始的客戶是此站時間是15,16,17
        // "   最後是逃命的客戶是此站時間是0,1,2
        public static void FileReadMidNightTimer(string filename)
        {
            // Reads all six ColdDim values first, only when ColorSgFg is true. A failed parse here
            // throws before any Dim or hour field is changed.
            if (GlobalClass.ColorSgFg == true)
            {
                GlobalClass.lightLevelMidNight1.ColdDim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim1", null));
                GlobalClass.lightLevelMidNight2.ColdDim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim2", null));
                GlobalClass.lightLevelMidNight3.ColdDim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim3", null));
                GlobalClass.lightLevelMidNight4.ColdDim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim4", null));
                GlobalClass.lightLevelMidNight5.ColdDim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim5", null));
                GlobalClass.lightLevelMidNight6.ColdDim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim6", null));
            }

            GlobalClass.lightLevelMidNight1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));
            // Adding 15 undoes the subtraction made on saving and restores the hour as it was
            // after ConverHours. ReConvHours at the end then applies ReConverHours to it. For
            // example, a file value of "2" becomes 17 here, and a missing key becomes 0 + 15 = 15.
            GlobalClass.lightLevelMidNight1.StopHoldtimeH1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH1", null)) + 15;
            // Minutes take no offset, which matches the save, where they are written without
            // conversion.
            GlobalClass.lightLevelMidNight1.StopHoldtimeM1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null));
            GlobalClass.lightLevelMidNight1.StopFadtimeH1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH1", null)) + 15;
            GlobalClass.lightLevelMidNight1.StopFadtimeM1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null));

            GlobalClass.lightLevelMidNight2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            GlobalClass.lightLevelMidNight2.StopHoldtimeH2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH2", null)) + 15;
            GlobalClass.lightLevelMidNight2.StopHoldtimeM2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null));
            GlobalClass.lightLevelMidNight2.StopFadtimeH2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH2", null)) + 15;
            GlobalClass.lightLevelMidNight2.StopFadtimeM2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null));

            GlobalClass.lightLevelMidNight3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            GlobalClass.lightLevelMidNight3.StopHoldtimeH3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH3", null)) + 15;
            GlobalClass.lightLevelMidNight3.StopHoldtimeM3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null));
            GlobalClass.lightLevelMidNight3.StopFadtimeH3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH3", null)) + 15;
            GlobalClass.lightLevelMidNight3.StopFadtimeM3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null));

            GlobalClass.lightLevelMidNight4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            GlobalClass.lightLevelMidNight4.StopHoldtimeH4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH4", null)) + 15;
            GlobalClass.lightLevelMidNight4.StopHoldtimeM4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null));
            GlobalClass.lightLevelMidNight4.StopFadtimeH4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH4", null)) + 15;
            GlobalClass.lightLevelMidNight4.StopFadtimeM4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null));

            GlobalClass.lightLevelMidNight5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            GlobalClass.lightLevelMidNight5.StopHoldtimeH5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeH5", null)) + 15;
            GlobalClass.lightLevelMidNight5.StopHoldtimeM5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null));
            GlobalClass.lightLevelMidNight5.StopFadtimeH5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeH5", null)) + 15;
            GlobalClass.lightLevelMidNight5.StopFadtimeM5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null));

            // Level 6 reads only Dim6. Its hold and fade keys hold the fixed hour 19 written by
            // the save and are not copied into lightLevelMidNight6, so those fields keep their
            // earlier values.
            GlobalClass.lightLevelMidNight6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));
            //读后恢复，为显示正确时间

            ReConvHours();

        }

        /// <summary>
        /// Reads the percentage layout. Each level's hold and fade percentages come from the
        /// HoldtimeMN and FadetimeMN minute keys, and the hour keys, which the percentage save sets
        /// to "0", are never read. Every value is parsed as Int16, so a missing key gives 0 and
        /// text that is not a number throws.
        /// </summary>
        public static void FileReadPercentageTimer(string filename)
        {
            // As in the other readers, ColdDim values change only while ColorSgFg is true. They
            // are read before any Dim, so a parse failure here leaves the percentages untouched.
            if (GlobalClass.ColorSgFg == true)
            {
                GlobalClass.lightLevelPercentage1.ColdDim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim1", null));
                GlobalClass.lightLevelPercentage2.ColdDim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim2", null));
                GlobalClass.lightLevelPercentage3.ColdDim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim3", null));
                GlobalClass.lightLevelPercentage4.ColdDim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim4", null));
                GlobalClass.lightLevelPercentage5.ColdDim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim5", null));
                GlobalClass.lightLevelPercentage6.ColdDim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "ColdDim6", null));
            }

            GlobalClass.lightLevelPercentage1.Dim1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim1", null));
            // HoldtimeM1 holds the hold percentage, not a minute, in this layout. Reading the hour
            // key instead would always give the "0" that the save writes.
            GlobalClass.lightLevelPercentage1.StopHoldPercent1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM1", null));
            GlobalClass.lightLevelPercentage1.StopFadPercent1 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM1", null));

            GlobalClass.lightLevelPercentage2.Dim2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim2", null));
            GlobalClass.lightLevelPercentage2.StopHoldPercent2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM2", null));
            GlobalClass.lightLevelPercentage2.StopFadPercent2 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM2", null));

            GlobalClass.lightLevelPercentage3.Dim3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim3", null));
            GlobalClass.lightLevelPercentage3.StopHoldPercent3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM3", null));
            GlobalClass.lightLevelPercentage3.StopFadPercent3 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM3", null));

            GlobalClass.lightLevelPercentage4.Dim4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim4", null));
            GlobalClass.lightLevelPercentage4.StopHoldPercent4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM4", null));
            GlobalClass.lightLevelPercentage4.StopFadPercent4 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM4", null));

            GlobalClass.lightLevelPercentage5.Dim5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim5", null));
            GlobalClass.lightLevelPercentage5.StopHoldPercent5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM5", null));
            GlobalClass.lightLevelPercentage5.StopFadPercent5 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM5", null));

            GlobalClass.lightLevelPercentage6.Dim6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "Dim6", null));
            GlobalClass.lightLevelPercentage6.StopHoldPercent6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "HoldtimeM6", null));
            GlobalClass.lightLevelPercentage6.StopFadPercent6 = Convert.ToInt16(INIGetStringValue(filename, "TimerSetting", "FadetimeM6", null));
        }

    }
}
