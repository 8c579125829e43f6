/*
 * Holds the program's shared data: number-base conversions for register text, argument holders for
 * DMX and EEPROM commands, a record of product-model settings, and many flags, counters, lists and
 * lookup tables. Most members are static, so one copy is shared by every caller and a value stays
 * until something overwrites it; nothing in this file resets them. The model record is reached
 * through the static ClassItemBase.itemSelInfo. Two dictionaries named dicFunctionsName live in
 * different classes and map to different kinds of value, so callers must qualify them by class.
 */
using System;
using System.Collections.Generic;
using CommonClassGrp;
using System.Threading;
using System.Windows.Forms;
using CommonDB;

namespace CommonClassGrp
{
    /// <summary>
    /// Each method turns register text into another base through Int16 parsing, with uBlDec telling
    /// whether the caller's side is decimal. Bad digits throw FormatException and values beyond
    /// Int16 throw OverflowException, except that base-16 parsing accepts up to four hex digits as
    /// a signed value, so "FFFF" reads as -1. The X2 format gives uppercase hex of at least two
    /// digits.
    /// </summary>
    public static class CovertClass
    {
        /// <summary>
        /// Output is always hex; uBlDec only picks how uData is read.
        /// </summary>
        public static string ConvertHexValue(string uData, bool uBlDec)
        {
            if (uBlDec)
            {
                // Decimal input: "26" → 26 → "1A"; "300" → 300 → "12C", since X2 sets a minimum
                // width, not a maximum.
                return Convert.ToInt16(uData).ToString("X2");
            }
            else
            {
                // Hex input is re-parsed to normalize case and width: "a" → 10 → "0A", "00F" →
                // "0F".
                return Convert.ToInt16(uData, 16).ToString("X2");
            }
        }

        /// <summary>
        /// Input is always hex; uBlDec picks the output base.
        /// </summary>
        public static string ConvertReadData(string uValue, bool uBlDec)
        {
            if(uBlDec)
            {                
                // Decimal output: "1A" → "26", and "FFFF" → "-1" because the parse is signed.
                return Convert.ToInt16(uValue, 16).ToString();
            }
            else
            {
                // Hex output, normalized: "1a" → "1A", "5" → "05"; "FFFF" stays "FFFF" since a
                // negative Int16 formats as its 16-bit pattern.
                return Convert.ToInt16(uValue, 16).ToString("X2");
            }            
        }    

        /// <summary>
        /// Always returns decimal text; only the input base depends on uBlDec.
        /// </summary>
        public static string ConvertDecData(string uValue, bool uBlDec)
        {
            if (uBlDec)
            {
                // Already decimal: returned as given with no parsing, so malformed text is not
                // rejected on this path.
                return uValue;
            }
            else
            {
                // Hex input converted: "1A" → "26", "FF" → "255".
                return Convert.ToInt16(uValue, 16).ToString();
            }
           
        }
        /// <summary>
        /// Runs the other way from ConvertDecData: the input is decimal, and the result is decimal
        /// or hex text depending on uBlDec.
        /// </summary>
        public static string GetCFGData(string uValue, bool uBlDec)
        {
            if (uBlDec)
            {
                // Decimal wanted: the input is returned untouched, with no parsing.
                return uValue;
            }
            else
            {
                // Hex wanted: "26" → "1A", "-1" → "FFFF"; "40000" exceeds Int16 and throws
                // OverflowException.
                return Convert.ToInt16(uValue).ToString("X2");
            }
        }
    }

    /// <summary>
    /// 用来传输参数之用。
    /// </summary>
    public class ClassParaPass
    {
        //config工具校验信息
        private static string sverkeyvalue;

        /// <summary>
        /// config工具校验信息(get;set;)
        /// </summary>
        public static string sVerKeyValue
        {
            // The static backing field means one value is shared by every caller; it reads null
            // until first set.
            get { return ClassParaPass.sverkeyvalue; }
            set { ClassParaPass.sverkeyvalue = value; }
        }
    }

    //公共变量
    public static class ClassMulChannel
    {
        //DMX的命令类
        public class ClassDmxCmd
        {
            /// <summary>
            /// All four fields are public and writable after construction; DmxCmdLength and
            /// DmxCmdData are stored independently, so keeping the length in step with the data is
            /// up to whoever builds or edits the object.
            /// </summary>
            public string DmxCmdHead;       //DMX的命令头
            public uint DmxCmdOffset;        //DMX命令的内部BANK偏移量
            public uint DmxCmdLength;       //DMX的命令的数据长度
            public string DmxCmdData;        //数据                                 

            //类的构造函数
            public ClassDmxCmd(string DmxCmdHeadTmp, uint DmxCmdOffsetTmp, uint DmxCmdLengthTmp, string DmxCmdDataTmp)
            {
                // The constructor only copies its arguments; no conversion or check is applied to
                // any of them.
                DmxCmdHead = DmxCmdHeadTmp;
                DmxCmdOffset = DmxCmdOffsetTmp;
                DmxCmdLength = DmxCmdLengthTmp;
                DmxCmdData = DmxCmdDataTmp;
            }
        }

        /// <summary>
        /// Another argument holder: the constructor copies six values into public fields, and
        /// DataLength is not derived from sDatastr, so both must be set to agree with each other.
        /// </summary>
        public class ClassMulEEPCmd
        {
            public byte CHorESZByte;
            public int uBankValue;          //bank指定值
            public int uEEPValue;           //EEP实际地址
            public byte uBankOffsetIndex;   //bank偏移量
            public int DataLength;          //数据长度
            public string sDatastr;         //数据                                 

            //类的构造函数
            public ClassMulEEPCmd(byte CHorESZByteTmp, int uBankValueTmp, int uEEPValueTmp, byte uBankOffsetIndexTmp, int DataLengthTmp, string sDatastrTmp)
            {
                CHorESZByte = CHorESZByteTmp;
                uBankValue = uBankValueTmp;
                uEEPValue = uEEPValueTmp;
                uBankOffsetIndex = uBankOffsetIndexTmp;
                DataLength = DataLengthTmp;
                sDatastr = sDatastrTmp;
            }
        }
    }

    /// <summary>
    /// 配置文件项
    /// </summary>
    public class ClassItemBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassItemBase()
        {

        }

        //产品型号选择到的资料
        public static ItemSeriesInfo itemSelInfo = new ItemSeriesInfo();
        //新增工厂模式，返回可修改的功能类型
        public static List<string> lstDevFtInfo = new List<string>();
        //新增工厂模式 返回可以修改的产品型号
        public static List<string> lstDevSelBhInfo = new List<string>();

        /// <summary>
        /// Every member of ClassItemBase is static, so the empty constructor creates instances that
        /// carry no state of their own; all code sees the same itemSelInfo, the same two lists
        /// (which start empty, not null) and this flag, which starts at 0.
        /// </summary>
        public static byte cmdsoftflag = 0;

    }

    /// <summary>
    /// 产品型号选择后到资料库得到的型号信息
    /// </summary>
    public class ItemSeriesInfo
    {
        //产品型号
        private string sSeriesName;

        //型号前缀
        private string sPrefixName;

        //型号后缀
        private string sSuffixName;

        //产品功率
        private int uSeriesPower;

        //参考电流
        private int uModelCurInfo;

        //驱动电流
        private double uDriverCurA;

        //产品系列
        private byte uSeriesFlag;

        //型号后缀标识码
        private int uSuffixIdf;

        //产品标识码
        private int uProductIdf;

        //光箱小程序补偿百分比
        private double uSmallPct;

        //光箱大程序补偿百分比
        private double uLargePct;

        //光箱测试板降功率补偿百分比
        private double uDropPct;

        //光箱加电阻百分比
        private double uOffsetPct;

        //光箱中性点Vo高低电平电压比值
        private double uNearyPct;

        /// <summary>
        /// Explicitly zero, which matches the default every other field gets: the numeric fields
        /// start at 0, bools at false, and strings and lists at null until assigned.
        /// </summary>
        private double uInfectPct = 0;
        private double uDropInfectPct = 0;

        //光箱中性点电压的精度计算
        private int uLimitCurPct;

        //光箱中性点的电压级别
        private double uMaxVoltage;

        //光箱老化的默认电流
        private double uDefaultCur;

        //空载电压 最小值
        private int uNoloadVolMin;

        //空载电压 最大值
        private int uNoloadVolMax;

        //空载电压 默认值
        private int uNoloadVolDef;

        //容性负载电流 最小值
        private int uVolCapMin;

        //容性负载电流 最大值
        private int uVolCapMax;

        //容性负载电流 默认值
        private int uCapVolDef;

        //产品是否使能定时调光
        private bool bTimerDimEn;
        //定时调光 最小典型值
        private int uTimerDimMin;

        //内置OTP使能
        private bool bIntOtpChip;
        //内置OTP使能
        private byte uIntOtpcfgFlag;

        //产品支持的CPU类型
        private string sCPUCHIP;

        //产品是否内置10RC调光
        private bool bTenDimUI;

        //产品是否内置10V和无10V
        private bool bContainOther;

        //外置OTP部分的SET设置
        private int uOtpSet;

        //外置OTP的配置模式(只保留外置，不需要内置OTP)
        private int uExtOtpCFG;

        //外置OTP开始功率
        private int uExtOtpStartDet;

        //外置OTP结束功率
        private int uExtOtpStopDet;

        //外置OTP下降比例
        private int uExtOtpDetPct;

        //内置OTP热敏电阻恢复阻值
        private int uIntOtpRecOhm;

        //内置OTP热敏电阻触发阻值
        private int uIntOtpTrigyOhm;

        //内置OTP下降比例
        private int uIntOtpDetPct;


        //外置OLC定时器系数
        private int uExtOLCIdf;

        //WORK切换10Vaux口功能选择
        private int uInterfaceCfg;

        //10Vaux色温下测试下的功能类型
        private List<string> lstTenVauxFuntInfoCfg;

        //10Vaux 无色温下测试下的功能类型
        private List<string> lstTenVauxNOFuntInfoCfg;

        //DALI色温下测试下的功能类型
        private List<string> lstDALIFuntInfoCfg;

        //DALI无色温下测试下的功能类型
        private List<string> lstDALINOFuntInfoCfg;

        //DMX色温下测试下的功能类型
        private List<string> lstDMXFuntInfoCfg;

        //DMX 无色温下测试下的功能类型
        private List<string> lstDMXNOFuntInfoCfg;
        //多路光箱独立运行检测
        private bool bindependCheck;

        //支持的光箱个数
        private int uMulCount;

        //多路产品多个通道
        private int uCurrentCH;

        //多通道功率之和
        private int uCHPower;


        //NFC芯片偏移
        private int uNFCChipspace;

        //NFC芯片写的起始地址
        private int uNFCChipSatAdr;


        /// <summary>
        ///  产品型号
        /// </summary>
        public string SSeriesName
        {
            // Every property of this class is a plain pass-through to its field with no range
            // check or conversion; for example, nothing ties UNoloadVolMin, UNoloadVolDef and
            // UNoloadVolMax into order, so any ordering between them holds only if whoever sets
            // them keeps it.
            get { return sSeriesName; }
            set { sSeriesName = value; }
        }

        /// <summary>
        ///  型号前缀
        /// </summary>
        public string SPrefixName
        {
            get { return sPrefixName; }
            set { sPrefixName = value; }
        }

        /// <summary>
        ///  型号后缀
        /// </summary>
        public string SSuffixName
        {
            get { return sSuffixName; }
            set { sSuffixName = value; }
        }

        /// <summary>
        ///  产品功率
        /// </summary>
        public int USeriesPower
        {
            get { return uSeriesPower; }
            set { uSeriesPower = value; }
        }

        /// <summary>
        ///   光箱的参考电流
        /// </summary>
        public int UModelCurInfo
        {
            // An int, while UDriverCurA below is a double; the two are not linked, so setting one
            // leaves the other unchanged.
            get { return uModelCurInfo; }
            set { uModelCurInfo = value; }
        }

        /// <summary>
        ///   光箱的A点电流
        /// </summary>
        public double UDriverCurA
        {
            get { return uDriverCurA; }
            set { uDriverCurA = value; }
        }

        /// <summary>
        ///  产品系列
        /// </summary>
        public byte USeriesFlag
        {
            get { return uSeriesFlag; }
            set { uSeriesFlag = value; }
        }

        /// <summary>
        ///  型号后缀标识码
        /// </summary>
        public int USuffixIdf
        {
            get { return uSuffixIdf; }
            set { uSuffixIdf = value; }
        }

        /// <summary>
        ///  产品标识码
        /// </summary>
        public int UProductIdf
        {
            get { return uProductIdf; }
            set { uProductIdf = value; }
        }

        /// <summary>
        ///  光箱小程序百分比
        /// </summary>
        public double USmallPct
        {
            get { return uSmallPct; }
            set { uSmallPct = value; }
        }

        /// <summary>
        ///   光箱大程序百分比
        /// </summary>
        public double ULargePct
        {
            get { return uLargePct; }
            set { uLargePct = value; }
        }

        /// <summary>
        ///  光箱降功率百分比
        /// </summary>
        public double UDropPct
        {
            get { return uDropPct; }
            set { uDropPct = value; }
        }

        /// <summary>
        ///  光箱加电阻百分比
        /// </summary>
        public double UOffsetPct
        {
            get { return uOffsetPct; }
            set { uOffsetPct = value; }
        }

        /// <summary>
        ///  光箱中性点电压比值
        /// </summary>
        public double UNearyPct
        {
            get { return uNearyPct; }
            set { uNearyPct = value; }
        }

        /// <summary>
        ///  光箱中性点电压比值
        /// </summary>
        public double UInfectPct
        {
            get { return uInfectPct; }
            set { uInfectPct = value; }
        }

        /// <summary>
        ///  大功率产品降功率达到红外线阈值比值
        /// </summary>
        public double UDropInfectPct
        {
            get { return uDropInfectPct; }
            set { uDropInfectPct = value; }
        }

        /// <summary>
        ///   光箱中性点 精度计算
        /// </summary>
        public int ULimitCurPct
        {
            get { return uLimitCurPct; }
            set { uLimitCurPct = value; }
        }

        /// <summary>
        ///   光箱中性点电压等级
        /// </summary>
        public double UMaxVoltage
        {
            get { return uMaxVoltage; }
            set { uMaxVoltage = value; }
        }

        /// <summary>
        ///  光箱老化默认的电流
        /// </summary>
        public double UDefaultCur
        {
            get { return uDefaultCur; }
            set { uDefaultCur = value; }
        }

        /// <summary>
        ///   空载电压最小值
        /// </summary>
        public int UNoloadVolMin
        {
            get { return uNoloadVolMin; }
            set { uNoloadVolMin = value; }
        }

        /// <summary>
        ///   空载电压最大值
        /// </summary>
        public int UNoloadVolMax
        {
            get { return uNoloadVolMax; }
            set { uNoloadVolMax = value; }
        }

        /// <summary>
        ///  空载电压默认值
        /// </summary>
        public int UNoloadVolDef
        {
            get { return uNoloadVolDef; }
            set { uNoloadVolDef = value; }
        }

        /// <summary>
        ///  容性负载电流最小值
        /// </summary>
        public int UVolCapMin
        {
            get { return uVolCapMin; }
            set { uVolCapMin = value; }
        }

        /// <summary>
        ///   容性负载电流最大值
        /// </summary>
        public int UVolCapMax
        {
            get { return uVolCapMax; }
            set { uVolCapMax = value; }
        }

        /// <summary>
        ///  容性负载电流默认值
        /// </summary>
        public int UCapVolDef
        {
            get { return uCapVolDef; }
            set { uCapVolDef = value; }
        }



        /// <summary>
        ///  产品使能定时调光
        /// </summary>       
        public bool BTimerDimEn
        {
            get { return bTimerDimEn; }
            set { bTimerDimEn = value; }
        }

        /// <summary>
        ///  产品定时调光最小典型值
        /// </summary>
        public int UTimerDimMin
        {
            get { return uTimerDimMin; }
            set { uTimerDimMin = value; }
        }
        /// <summary>
        ///  产品内置OTP使能
        /// </summary>
        public bool BIntOtpChip
        {
            get { return bIntOtpChip; }
            set { bIntOtpChip = value; }
        }

        /// <summary>
        ///  产品内置OTP使能
        /// </summary>
        public byte UIntOtpcfgFlag
        {
            // Stored separately from BIntOtpChip; setting one does not change the other, so the
            // two can disagree unless both are set together.
            get { return uIntOtpcfgFlag; }
            set { uIntOtpcfgFlag = value; }
        }

        /// <summary>
        ///  产品所支持使用的CPU芯片信息
        /// </summary>
        public string SCPUCHIP
        {
            get { return sCPUCHIP; }
            set { sCPUCHIP = value; }
        }

        /// <summary>
        ///  TenDim调光模式切换
        /// </summary>
        public bool BTenDimUI
        {
            get { return bTenDimUI; }
            set { bTenDimUI = value; }
        }

        /// <summary>
        ///  产品是否包含10V aux和无10V aux
        /// </summary>
        public bool BContainOther
        {
            get { return bContainOther; }
            set { bContainOther = value; }
        }

        /// <summary>
        ///   OTP 的CFG选项
        /// </summary>
        public int UOtpSet
        {
            get { return uOtpSet; }
            set { uOtpSet = value; }
        }

        /// <summary>
        ///   Ext OTP类型的选择
        /// </summary>
        public int UExtOtpCFG
        {
            get { return uExtOtpCFG; }
            set { uExtOtpCFG = value; }
        }

        /// <summary>
        ///  外置OTP的起始温度
        /// </summary>
        public int UExtOtpStartDet
        {
            get { return uExtOtpStartDet; }
            set { uExtOtpStartDet = value; }
        }

        /// <summary>
        ///  外置OTP的结束温度
        /// </summary>
        public int UExtOtpStopDet
        {
            get { return uExtOtpStopDet; }
            set { uExtOtpStopDet = value; }
        }

        /// <summary>
        /// 外置OTP的下降比例
        /// </summary>
        public int UExtOtpDetPct
        {
            get { return uExtOtpDetPct; }
            set { uExtOtpDetPct = value; }
        }

        /// <summary>
        /// 内置OTP的热敏电阻恢复阻值
        /// </summary>
        public int UIntOtpRecOhm
        {
            get { return uIntOtpRecOhm; }
            set { uIntOtpRecOhm = value; }
        }

        /// <summary>
        /// 内置OTP的热敏电阻触发阻值
        /// </summary>
        public int UIntOtpTrigyOhm
        {
            get { return uIntOtpTrigyOhm; }
            set { uIntOtpTrigyOhm = value; }
        }

        /// <summary>
        /// 内置OTP的下降比例
        /// </summary>
        public int UIntOtpDetPct
        {
            get { return uIntOtpDetPct; }
            set { uIntOtpDetPct = value; }
        }

        /// <summary>
        /// 外置OLC的定时器系数
        /// </summary>
        public int UExtOLCIdf
        {
            get { return uExtOLCIdf; }
            set { uExtOLCIdf = value; }
        }

        /// <summary>
        /// 功能选择中WORK切换步骤中10Vaux口的功能
        /// </summary>
        public int UInterfaceCfg
        {
            get { return uInterfaceCfg; }
            set { uInterfaceCfg = value; }
        }

        /// <summary>
        /// 10V aux的功能集合列表
        /// </summary>
        public List<string> LstTenVauxFuntInfoCfg
        {
            // Returns the stored list itself, so adding to the result changes this object's list;
            // it stays null until a list is assigned, and the same holds for the other five list
            // properties.
            get { return lstTenVauxFuntInfoCfg; }
            set { lstTenVauxFuntInfoCfg = value; }
        }
        
        /// <summary>
        /// 10V aux无色温的功能集合列表
        /// </summary>
        public List<string> LstTenVauxNOFuntInfoCfg
        {
            get { return lstTenVauxNOFuntInfoCfg; }
            set { lstTenVauxNOFuntInfoCfg = value; }
        }

        /// <summary>
        ///  Dali的功能集合列表
        /// </summary>        
        public List<string> LstDALIFuntInfoCfg
        {
            get { return lstDALIFuntInfoCfg; }
            set { lstDALIFuntInfoCfg = value; }
        }

        /// <summary>
        /// Dali无色温的功能集合列表
        /// </summary>
        public List<string> LstDALINOFuntInfoCfg
        {
            get { return lstDALINOFuntInfoCfg; }
            set { lstDALINOFuntInfoCfg = value; }
        }

        /// <summary>
        /// 带色温的DMX功能集合列表
        /// </summary>
        public List<string> LstDMXFuntInfoCfg
        {
            get { return lstDMXFuntInfoCfg; }
            set { lstDMXFuntInfoCfg = value; }
        }

        /// <summary>
        /// 无色温DMX功能集合列表
        /// </summary>
        public List<string> LstDMXNOFuntInfoCfg
        {
            get { return lstDMXNOFuntInfoCfg; }
            set { lstDMXNOFuntInfoCfg = value; }
        }


        /// <summary>
        /// 多路光箱独立运行检测
        /// </summary>
        public bool BindependCheck
        {
            get { return bindependCheck; }
            set { bindependCheck = value; }
        }

        /// <summary>
        /// 支持的多光箱个数
        /// </summary>
        public int UMulCount
        {
            // Plain int, not linked to UCurrentCH, UCHPower or the per-interface lists, so each of
            // these must be set on its own.
            get { return uMulCount; }
            set { uMulCount = value; }
        }

        /// <summary>
        /// 多通道检查：工具获取、设置的通道数、
        /// </summary>
        public int UCurrentCH
        {
            get { return uCurrentCH; }
            set { uCurrentCH = value; }
        }

        /// <summary>
        /// 多通道检查 工具获取通道的功率之和 
        /// </summary>
        public int UCHPower
        {
            get { return uCHPower; }
            set { uCHPower = value; }
        }

        /// <summary>
        /// NFC芯片偏移
        /// </summary>
        public int UNFCChipspace
        {
            get { return uNFCChipspace; }
            set { uNFCChipspace = value; }
        }

        /// <summary>
        /// NFC芯片写的起始地址
        /// </summary>
        public int UNFCChipSatAdr
        {
            get { return uNFCChipSatAdr; }
            set { uNFCChipSatAdr = value; }
        }
    }


    /// <summary>
    /// 功能选择的对应的测试模式
    /// </summary>
    public class ClassProgrammeBase
    {
        //测试模式设置
        public enum ProductType
        {
            /// <summary>
            /// Members take the values 0 to 4 in this order; the static eProductType below starts
            /// as Dimming, the member with value 0, until something assigns it.
            /// </summary>
            Dimming, DALI1, DALI2, DMX, Other,
        }
        //产品的测试模式
        public static ProductType eProductType;
    }

    /// <summary>
    /// 功能选择ini文件中函数和名字的对应关系
    /// </summary>
    public class ClassDtyFuncation
    {
        /// <summary>
        /// 查找统一的key跟名字的对应关系
        /// </summary>
        public static Dictionary<string, string> dicFunctionsName = new Dictionary<string, string>
            {             
                //Dimming
                {"XYDim","2001"},
                {"TenDim","2002"},
                {"TenDimLc","2003"},
                {"FiveDim","2004"},
                {"FiveDimLc","2005"},
                {"PWM","2006"},
                {"DigDim","2007"},
                {"OLC","2008"},
                {"Timer","2009"},
                {"TradTime","2010"},
                {"AdpMidNight","2011"},
                {"AdpPet","2012"},
                {"InitDim","2013"},
                {"InitHold","2014"},
                {"InitFade","2015"},
                {"TenOrNine","2016"},
                {"MinDim","2017"},
                {"LUNMinDim","2018"},
                {"StFadeTime","2019"},
                {"SlowDim","2020"},
                {"ExtOTP","2021"},
                {"IntOTP","2022"},
                {"EOL","2023"},
                {"UV","2024"},
                {"OnOff","2025"},
                {"DimOnOff","2026"},
                {"DualMode","2027"},
                {"VolPT","2028"},
                {"CH2","2029"},
                {"CH3","2030"},
                {"CHPt","2031"},
                {"I2toI1","2032"},
                {"I3toI1","2033"},
                {"DigPow","2034"},
                {"DigPowCH2","2035"},
                {"DigPowCH3","2036"},
                {"VolFun","2037"},
                {"NoDim","2038"},
                {"XYOnOff","2039"},
                {"NCUQ","2050"},
                {"PowTfer","2051"},
                {"ColorDim","2040"},
                {"HangVot","2042"},
                {"SftHold","2043"},
                {"AirVol","2044"},
                {"AirVolSet","2045"},
                {"RelaySet","2046"},
                //DALI
                {"DALIDim","4000"},
                {"ACDim","4001"},
                {"DALIBus","4002"},
                {"DALI2Lum","4003"},
                {"DT6","4004"},
                //DMX
                {"DMXDim","6000"},
                {"1*DMX","6001"}
            };
    }

    /// <summary>
    /// Every field here is static and given its starting value at declaration, and this class never
    /// resets any of them, so a value written in one place stays visible everywhere until
    /// overwritten. The lists and dictionaries start empty rather than null, while the string
    /// fields start empty and the arrays hold null slots.
    /// </summary>
    public class CommonClass
    {
        /// <summary>
        /// Sixteen slots, each null until assigned; OLCtxtoxHours below has the same length, so one
        /// index from 0 to 15 can address both arrays.
        /// </summary>
        public static string[] OLCtxtboxPer = new string[16];

        public static string[] OLCtxtoxHours = new string[16];

        /// <summary>
        /// 判断清除OLC时间是否选上
        /// </summary>
        public static bool IsClearOLCTime = false;

        //记录读写OLC时间
        public static string OLCTime = "000000";

        //配置表Record记录成功的次数
        public static int RecordSuccCoun = 0;
        //配置表Record记录失败的次数
        public static int RecordFailedCount = 0;


        //远程调用函数返回
        public static string ISClient = "";
        /// <summary>
        /// 接口管理中PC写入配置表的方法
        /// </summary>
        public static string PCWrite = "";

        public static string FactoryMode = "";
        /// <summary>
        /// 接口管理中PC读取配置表的方法
        /// </summary>
        public static string ProgrammeRead = "";
        //点击功能选择得到的值
        public static List<string> lstFunctions = new List<string>();
        //没有选中的功能的集合
        public static List<string> NolstFunctions = new List<string>();
        //功能选择显示使能功能
        public static List<string> lstselectfun = new List<string>();

        //判断二五十计时器的使能
        public static bool FlagTime = false;
        //老化计时中的二五十调光周期
        public static bool IsTimerDimmingCycle = false;
        //10Vaux最小功率点设置
        public static int uMinPyLevel = 0x1A;

        /// <summary>
        /// 0x1A is 26 and 0xFF is 255 in decimal; uMinPyLevel above also starts at 26, but the
        /// three fields are independent and changing one leaves the others as they were.
        /// </summary>
        public static int uMinPower = 0x1A;

        public static int uMaxPower = 0xFF;

        //dali调光等级节点显示使能
        public static List<string> lstDALIDimEn = new List<string>();
        //DALI 场景切换节点使能
        public static List<string> lstSceneEn = new List<string>();
        //DALI短地址设置节点使能
        public static List<string> ulsthortAdd = new List<string>();
        //DALI分组设置节点使能
        public static List<string> lstGroupEn = new List<string>();

        //轮询GUI的函数管理
        public static Dictionary<int, string> uDicDaliP = new Dictionary<int, string>();

        /// <summary>
        /// Like uDicDaliP, keyed by int with string values; the four dictionaries start empty and
        /// share no entries.
        /// </summary>
        public static Dictionary<int, string> uDicDaliScene = new Dictionary<int, string>();

        public static Dictionary<int, string> uDicShortAdd = new Dictionary<int, string>();

        public static Dictionary<int, string> uDicGrop = new Dictionary<int, string>();
        //增加已经勾选DALI组命令
        public static string sUiGrpStr = "";

        /// <summary>
        /// DALI调光等级写入汇总域
        /// </summary>
        public static string uDaliPraW = "";

        /// <summary>
        /// DALI调光等级读取汇总域
        /// </summary>
        public static string uDaliPraR = "";

        /// <summary>
        /// 记录自动批量记录成功的条数
        /// </summary>
        public static long RecAutoNfcSucCut = 0;
        /// <summary>
        /// 记录自动批量记录失败的条数
        /// </summary>
        public static long RecAutoNfcFldCut = 0;

        /// <summary>
        /// Empty until set; ClassRorWINI takes its file path as an argument on every call and does
        /// not read this field, so a stored path must be passed in explicitly.
        /// </summary>
        public static string INIFilePath = ""; //INI文件路径

        public static bool IsEnterParameter = false;//主界面亮度时间文本框是否输入标志位

        //关联到关闭时移除包含的文件
        public static int IsRunUIflag = 0;

        //亮度和临界光强比较以后发送一个结果是否相同的标志位
        public static bool IsConsoleMatch = true;

        /// <summary>
        /// 定时调光使能为零且不支持二五十标志位
        /// </summary>
        public static bool TimerEnZero = false;

        public static string TransmitComName = "";//记录发送电流波形的串口号

        public static bool IsEnterCOM = false;//调光测试界面Com按钮

        /// <summary>
        /// A string, not a bool, starting empty.
        /// </summary>
        public static string IsSaveFileIO = "";

        public static string SendConsoleCom = "";

        /// <summary>
        /// 按键Fan发送和停止发送返回值用来判断是否轮询乱包
        /// </summary>
        public static int RtnMainValue = 0;

        //判断textbox控件是否输入
        public static bool IsTextEnter = false;
        //调光测试界面PDim额定电流的是否输入
        public static bool PDimEnter = false;
        //调光测试界面MAXAcVot的是否输入
        public static bool MinAcVotEnter = false;
        //调光测试界面MAXAcVot的是否输入
        public static bool MaxAcVotEnter = false;
        //调光测试界面RefTmp额定电流的是否输入
        public static bool RefTmpEnter = false;
        //调光测试界面CRI的是否输入
        public static bool CRIEnter = false;
        //调光测试界面CCT的是否输入
        public static bool CCTEnter = false;
        //调光测试界面LtOut的是否输入
        public static bool LtOutEnter = false;
        //调光测试界面LumLife的是否输入
        public static bool LumLifeEnter = false;
        //调光测试界面LtStart的是否输入
        public static bool LtStartEnter = false;

        public static Dictionary<string, string> DllFileCheck = new Dictionary<string, string> 
        {               
            //动态库文件校验
                { "Communication.dll","1.2.2.15"},
                   
            //数据库文件校验
                { "DALRIVIKAxNzConfig.db","17"}
        };



        //功能选择ini文件中函数和名字的对应关系
        public static Dictionary<string, string> dicFunctionsName = new Dictionary<string, string>
            {             
                {"OLC","CheckBoxOLC"},
                {"ExtTrigger","comboBoxExtTrigger"},
                {"ExtCurrent","comboBoxExtDerated"},
                {"ExtRecovery","comboBoxExtRecovery"},
                {"IntTrigger","comboBoxIntTrigger"},
                {"IntCurrent","comboBoxIntDerated"},
                {"IntRecovery","comboBoxIntRecovery"},
                {"LEDMatching","checkBoxMatching"},
                {"Timer","radioButtonTim"},
                {"Tradtional Time","radioBtnTimer"},
                {"Self Adapt MidNight","radioBtnMid"},
                {"Self Adapt Percentage","radioBtnPer"},
                {"Step Dimming","radioBtnStpDim"},
                {"Initial Dimming","comboBoxInDim"},
                {"Initial Hold","comboBoxHold"},
                {"Initial Fade","comboBoxFadeTime"},
                {"ACDimming","radioButtonAC"},
                {"EOL","GroupEOL"},
                {"UV","UVVer"},
                {"DALI2Bus","DALI2Bus"},
                {"DALI2Lum","DALI2Lum"},
                {"DMXDim","radioButDMX"},
                {"MinDimValue","MinDimValue"}
            };

        /// <summary>
        /// 委托Console_SendAPackage，处理接收到的数据
        /// </summary>
        public delegate void SendAFrame();
    }
}
