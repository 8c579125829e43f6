/*
 * Holds the timer-dimming settings as static fields that the curve dialogs read and write, plus
 * the rules that keep levels above a minimum. Each of the six stages of the three curve kinds has
 * its own class, and its field names carry the stage number, so code must pick both the object and
 * the field to address one stage. ClassFuncation reads TimerMindim at every call, so a change to
 * TimerMindim takes effect on the next call.
 */
using System.Collections.Generic;
using CommonClassGrp;

namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// 定时调光的公共数据。ISClient、FactoryMode 与 TimerEnZero 取自 CommonClassGrp.CommonClass。
    /// </summary>
    public class GlobalClass : CommonClass
    {
        //传统时间：亮度、冷暖、渐变与保持时间（小时、分钟的文本）
        public static LightLevel1 lightLevel1 = new LightLevel1();
        public static LightLevel2 lightLevel2 = new LightLevel2();
        public static LightLevel3 lightLevel3 = new LightLevel3();
        public static LightLevel4 lightLevel4 = new LightLevel4();
        public static LightLevel5 lightLevel5 = new LightLevel5();
        public static LightLevel6 lightLevel6 = new LightLevel6();
        //模拟月光：亮度、冷暖、保持与渐变的结束时间
        public static LightLevelMidNight1 lightLevelMidNight1 = new LightLevelMidNight1();
        public static LightLevelMidNight2 lightLevelMidNight2 = new LightLevelMidNight2();
        public static LightLevelMidNight3 lightLevelMidNight3 = new LightLevelMidNight3();
        public static LightLevelMidNight4 lightLevelMidNight4 = new LightLevelMidNight4();
        public static LightLevelMidNight5 lightLevelMidNight5 = new LightLevelMidNight5();
        public static LightLevelMidNight6 lightLevelMidNight6 = new LightLevelMidNight6();
        //按百分比：亮度、冷暖、保持与渐变占夜晚的百分比
        public static LightLevelPercentage1 lightLevelPercentage1 = new LightLevelPercentage1();
        public static LightLevelPercentage2 lightLevelPercentage2 = new LightLevelPercentage2();
        public static LightLevelPercentage3 lightLevelPercentage3 = new LightLevelPercentage3();
        public static LightLevelPercentage4 lightLevelPercentage4 = new LightLevelPercentage4();
        public static LightLevelPercentage5 lightLevelPercentage5 = new LightLevelPercentage5();
        public static LightLevelPercentage6 lightLevelPercentage6 = new LightLevelPercentage6();
        //定时调光的最低亮度（%）
        public static int TimerMindim = 10;
        //冷暖双色曲线
        public static bool ColorSgFg = false;
        //I2 电流设定
        public static bool bI2Set = false;
        //总结列表
        public static List<ItemSummy> lstClsSuyInfo = new List<ItemSummy>();
    }

    /// <summary>
    /// Hold and fade times are kept as text. Readers convert them, as StepDim does with
    /// Convert.ToInt16, and writers store ToString() of the number. The "0" defaults let a fresh
    /// stage convert to 0.
    /// </summary>
    public class LightLevel1 { public int Dim1, ColdDim1, WarmDim1; public string FadtimeH1 = "0", FadtimeM1 = "0", HoldtimeH1 = "0", HoldtimeM1 = "0"; }
    public class LightLevel2 { public int Dim2, ColdDim2, WarmDim2; public string FadtimeH2 = "0", FadtimeM2 = "0", HoldtimeH2 = "0", HoldtimeM2 = "0"; }
    public class LightLevel3 { public int Dim3, ColdDim3, WarmDim3; public string FadtimeH3 = "0", FadtimeM3 = "0", HoldtimeH3 = "0", HoldtimeM3 = "0"; }
    public class LightLevel4 { public int Dim4, ColdDim4, WarmDim4; public string FadtimeH4 = "0", FadtimeM4 = "0", HoldtimeH4 = "0", HoldtimeM4 = "0"; }
    public class LightLevel5 { public int Dim5, ColdDim5, WarmDim5; public string FadtimeH5 = "0", FadtimeM5 = "0", HoldtimeH5 = "0", HoldtimeM5 = "0"; }
    public class LightLevel6 { public int Dim6, ColdDim6, WarmDim6; public string FadtimeH6 = "0", FadtimeM6 = "0", HoldtimeH6 = "0", HoldtimeM6 = "0"; }

    /// <summary>
    /// Unlike LightLevel, the times here are ints and mark the hour and minute at which a stage's
    /// hold and fade end.
    /// </summary>
    public class LightLevelMidNight1 { public int Dim1, ColdDim1, WarmDim1, StopFadtimeH1, StopFadtimeM1, StopHoldtimeH1, StopHoldtimeM1; }
    public class LightLevelMidNight2 { public int Dim2, ColdDim2, WarmDim2, StopFadtimeH2, StopFadtimeM2, StopHoldtimeH2, StopHoldtimeM2; }
    public class LightLevelMidNight3 { public int Dim3, ColdDim3, WarmDim3, StopFadtimeH3, StopFadtimeM3, StopHoldtimeH3, StopHoldtimeM3; }
    public class LightLevelMidNight4 { public int Dim4, ColdDim4, WarmDim4, StopFadtimeH4, StopFadtimeM4, StopHoldtimeH4, StopHoldtimeM4; }
    public class LightLevelMidNight5 { public int Dim5, ColdDim5, WarmDim5, StopFadtimeH5, StopFadtimeM5, StopHoldtimeH5, StopHoldtimeM5; }
    /// <summary>
    /// The sixth stage has levels only, and AdaptMidNight reads and writes just its Dim6.
    /// </summary>
    public class LightLevelMidNight6 { public int Dim6, ColdDim6, WarmDim6; }

    /// <summary>
    /// Unlike the midnight kind, the sixth stage here still has percentage fields.
    /// </summary>
    public class LightLevelPercentage1 { public int Dim1, ColdDim1, WarmDim1, StopFadPercent1, StopHoldPercent1; }
    public class LightLevelPercentage2 { public int Dim2, ColdDim2, WarmDim2, StopFadPercent2, StopHoldPercent2; }
    public class LightLevelPercentage3 { public int Dim3, ColdDim3, WarmDim3, StopFadPercent3, StopHoldPercent3; }
    public class LightLevelPercentage4 { public int Dim4, ColdDim4, WarmDim4, StopFadPercent4, StopHoldPercent4; }
    public class LightLevelPercentage5 { public int Dim5, ColdDim5, WarmDim5, StopFadPercent5, StopHoldPercent5; }
    public class LightLevelPercentage6 { public int Dim6, ColdDim6, WarmDim6, StopFadPercent6, StopHoldPercent6; }

    /// <summary>
    /// 定时调光的亮度规则
    /// </summary>
    public static class ClassFuncation
    {
        /// <summary>
        /// A level under TimerMindim is raised to it. Where zero is allowed (IsEnZero: the client
        /// is "ALL" or TimerEnZero is on; or the last stage of the night, IsLast), a level of 0
        /// stays off.
        /// </summary>
        public static void SetEnDim(bool IsEnZero, ref int Dim, bool IsLast)
        {
            // Zero is passed through untouched only when off is allowed. For example, Dim 0 with
            // IsEnZero and IsLast both false falls through and becomes TimerMindim, 10 by default.
            if (Dim == 0 && (IsEnZero || IsLast))
            {
                return;
            }
            // Any other value below the minimum is raised: with TimerMindim 10, Dim 4 becomes 10
            // and Dim 50 stays 50. No upper cap is applied here.
            if (Dim < GlobalClass.TimerMindim)
            {
                Dim = GlobalClass.TimerMindim;
            }
        }

        /// <summary>
        /// A fade runs between two lit levels: in a fading pair, a level under TimerMindim is
        /// raised to it.
        /// </summary>
        public static void SetgradualDim(ref int Dim1, ref int Dim2)
        {
            // There is no zero exception here, and each value is checked on its own. With the
            // default minimum, the pair 0 and 60 becomes 10 and 60.
            if (Dim1 < GlobalClass.TimerMindim)
            {
                Dim1 = GlobalClass.TimerMindim;
            }
            if (Dim2 < GlobalClass.TimerMindim)
            {
                Dim2 = GlobalClass.TimerMindim;
            }
        }
    }
}
