/*
 * Builds hex text from a decimal input followed by six dimming levels taken from one of three
 * GlobalClass level sets, chosen by a mode flag. The helpers only read GlobalClass and
 * concatenate, and nothing is stored.
 */
using System;

namespace CommonTimerFun.ClassLib
{
    public static class ColorClass
    {
        public static string WriteUIColdData(string Initstr, int DrawFg)//write EEPROM Cpp
        {
            // Convert.ToInt16 parses decimal text, so "10" becomes "0A". Non-numeric or
            // out-of-range text throws, and a negative value gives four hex digits. Because this
            // runs before the switch, bad input throws even when DrawFg is invalid.
            string Sting_ReuseData = Convert.ToInt16(Initstr).ToString("X2");
            switch (DrawFg)
            {
                case 0: //Tradtional Time
                    {
                        Sting_ReuseData += TradtionTime();
                    }
                    break;
                case 1: //ADT_Mid Time
                    {
                        Sting_ReuseData += AdfAdMid();
                    }
                    break;
                case 2: //ADT_Percent Time
                    {
                        Sting_ReuseData += AdfPercent();
                    }
                    break;
                // Any DrawFg other than 0, 1 or 2 drops the prefix and returns an empty string.
                default:
                    {
                        Sting_ReuseData = "";
                        break;
                    }

            }
            return Sting_ReuseData;

        }
        //Tradtional Time; 6个点;
        static string TradtionTime()
        {
            string str = "";
            // Each level becomes at least two uppercase hex digits, so six values up to FF form 12
            // characters, and with a prefix up to FF the result is 14.
            str = (GlobalClass.lightLevel1.ColdDim1).ToString("X2") +
                (GlobalClass.lightLevel2.ColdDim2).ToString("X2") +
                (GlobalClass.lightLevel3.ColdDim3).ToString("X2") +
                (GlobalClass.lightLevel4.ColdDim4).ToString("X2") +
                (GlobalClass.lightLevel5.ColdDim5).ToString("X2") +
                (GlobalClass.lightLevel6.ColdDim6).ToString("X2");
            return str;
        }
        //ADT_Mid Time
        static string AdfAdMid()
        {
            string str = "";
            // Same layout as TradtionTime, read from the MidNight level set.
            str = (GlobalClass.lightLevelMidNight1.ColdDim1).ToString("X2") +
                (GlobalClass.lightLevelMidNight2.ColdDim2).ToString("X2") +
                (GlobalClass.lightLevelMidNight3.ColdDim3).ToString("X2") +
                (GlobalClass.lightLevelMidNight4.ColdDim4).ToString("X2") +
                (GlobalClass.lightLevelMidNight5.ColdDim5).ToString("X2") +
                (GlobalClass.lightLevelMidNight6.ColdDim6).ToString("X2");
            return str;
        }
        //ADT_Percent Time
        static string AdfPercent()
        {
            string str = "";
            // Same layout again, read from the Percentage level set.
            str = (GlobalClass.lightLevelPercentage1.ColdDim1).ToString("X2") +
                (GlobalClass.lightLevelPercentage2.ColdDim2).ToString("X2") +
                (GlobalClass.lightLevelPercentage3.ColdDim3).ToString("X2") +
                (GlobalClass.lightLevelPercentage4.ColdDim4).ToString("X2") +
                (GlobalClass.lightLevelPercentage5.ColdDim5).ToString("X2") +
                (GlobalClass.lightLevelPercentage6.ColdDim6).ToString("X2");
            return str;
        }

    }

}
