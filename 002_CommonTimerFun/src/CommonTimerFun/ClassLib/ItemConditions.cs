/*
 * Mutable settings record for one series and model: names, flags, OTP values, current bounds, a
 * voltage range, LED power and chart axis values, each behind a plain property with no checks.
 * Chart3Power_Limited reads ItemLedPower, ItemMaxVol and ItemMinVot to draw its curves. The other
 * members are only stored here.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// As a class, it is shared by reference, so a change made through one holder is seen by every
    /// other holder of the same instance.
    /// </summary>
    public  class ItemConditions
    {
        private string _itemSeriesName;
        private string _itemModelEEPInfo;//修改补充EEP
        private string _itemModelName;
        /// <summary>
        /// This starts null, unlike the numeric fields, so a list must be assigned through
        /// ItemLstModelName before names can be added.
        /// </summary>
        private List<string> _itemLstModelName;
        private int _itemOTPValue = 0;
        private int _itemSeriesFlag = 0;
        private int _itemModelFlag = 0;
        /// <summary>
        /// It is an integer, but Chart3Power_Limited divides it by double voltages, so no
        /// truncation happens there; for example, 100 at 50 gives 2, and the 60% curve uses 100 *
        /// 0.6 = 60.
        /// </summary>
        private int _itemLedPower = 0;

        private int _itemDimEn = 0;
        /// <summary>
        /// There is no initializer, so like other fields without one it starts at the type default,
        /// 0 or null.
        /// </summary>
        private int _itemTimeMinDim;
        private string _itemExpTabName;

        private int _itemOTPFlag = 0;
        private int _itemExpOTPFlag = 0;
        private string _itemDBCpuChip;
        /// <summary>
        /// ItemIntOTPTrig and ItemIntOTPRecory hold text while ItemIntOTPDerated is an int, so any
        /// conversion between them is up to the caller.
        /// </summary>
        private string _itemIntOTPTrig;
        private string _itemIntOTPRecory;
        private int _itemIntOTPDerated = 0;

        /// <summary>
        /// These four bounds and ItemMaxCurrent start at 0 and are not compared with each other, so
        /// a minimum above its maximum is accepted.
        /// </summary>
        private double _itemSmallMaxCur = 0;
        private double _itemSmallMinCur = 0;
        private double _itemLargeMaxCur = 0;
        private double _itemLargeMinCur = 0;
        private double _itemMaxCurrent = 0;
        /// <summary>
        /// Upper end of the drawn voltage range. Chart3Power_Limited needs it above ItemMinVot to
        /// add more than one point per loop, and a zero in either limit makes its divisions yield
        /// infinite currents.
        /// </summary>
        private double _itemMaxVol;
        private double _itemIntervalY;
        private double _itemMaximumY;
        private double _itemIntervalX;
        private double _itemMaximumX;
        private double _itemLedModelValue=0;
        private double _itemDefaultVot;
        /// <summary>
        /// Lower end of that range, where the 60% curve starts; for example, power 100 at 27 gives
        /// about 2.22.
        /// </summary>
        private double _itemMinVot;
        public string ItemSeriesName
        {
            get { return _itemSeriesName; }
            set { _itemSeriesName = value; }
        }
        public string ItemModelEEPInfo
        {
            get { return _itemModelEEPInfo; }
            set { _itemModelEEPInfo = value; }
        }
        public string ItemModelName
        {
            get { return _itemModelName; }
            set { _itemModelName = value; }
        }
        public List<string> ItemLstModelName
        {
            get { return _itemLstModelName; }
            set { _itemLstModelName = value; }
        }
        public int ItemOTPValue
        {
            get { return _itemOTPValue; }
            set { _itemOTPValue = value; }
        }
        public int ItemSeriesFlag
        {
            get { return _itemSeriesFlag; }
            set { _itemSeriesFlag = value; }
        }
        public int ItemModelFlag
        {
            get { return _itemModelFlag; }
            set { _itemModelFlag = value; }
        }
        public int ItemLedPower
        {
            get { return _itemLedPower; }
            set { _itemLedPower = value; }
        }
        public int ItemDimEn
        {
            get { return _itemDimEn; }
            set { _itemDimEn = value; }
        }
        public int ItemTimeMinDim
        {
            get { return _itemTimeMinDim; }
            set { _itemTimeMinDim = value; }
        }
        public string ItemExpTabName
        {
            get { return _itemExpTabName; }
            set { _itemExpTabName = value; }
        }
        public int ItemOTPFlag
        {
            get { return _itemOTPFlag; }
            set { _itemOTPFlag = value; }
        }
        public int ItemExpOTPFlag
        {
            get { return _itemExpOTPFlag; }
            set { _itemExpOTPFlag = value; }
        }
        public string ItemDBCpuChip
        {
            get { return _itemDBCpuChip; }
            set { _itemDBCpuChip = value; }
        }
        public string ItemIntOTPTrig
        {
            get { return _itemIntOTPTrig; }
            set { _itemIntOTPTrig = value; }
        }
        public string ItemIntOTPRecory
        {
            get { return _itemIntOTPRecory; }
            set { _itemIntOTPRecory = value; }
        }
        public int ItemIntOTPDerated
        {
            get { return _itemIntOTPDerated; }
            set { _itemIntOTPDerated = value; }
        }
        public double ItemSmallMaxCur
        {
            get { return _itemSmallMaxCur; }
            set { _itemSmallMaxCur = value; }
        }

        public double ItemSmallMinCur
        {
            get { return _itemSmallMinCur; }
            set { _itemSmallMinCur = value; }
        }

        public double ItemLargeMaxCur
        {
            get { return _itemLargeMaxCur; }
            set { _itemLargeMaxCur = value; }
        }

        public double ItemLargeMinCur
        {
            get { return _itemLargeMinCur; }
            set { _itemLargeMinCur = value; }
        }
        public double ItemMaxCurrent
        {
            get { return _itemMaxCurrent; }
            set { _itemMaxCurrent = value; }
        }
        public double ItemMaxVol
        {
            get { return _itemMaxVol; }
            set { _itemMaxVol = value; }
        }
        public double ItemIntervalY
        {
            get { return _itemIntervalY; }
            set { _itemIntervalY = value; }
        }
        public double ItemMaximumY
        {
            get { return _itemMaximumY; }
            set { _itemMaximumY = value; }
        }

        public double ItemIntervalX
        {
            get { return _itemIntervalX; }
            set { _itemIntervalX = value; }
        }

        public double ItemMaximumX
        {
            get { return _itemMaximumX; }
            set { _itemMaximumX = value; }
        }
        public double ItemLedModelValue
        {
            get { return _itemLedModelValue; }
            set { _itemLedModelValue = value; }
        }

        public double ItemDefaultVot
        {
            get { return _itemDefaultVot; }
            set { _itemDefaultVot = value; }
        }

        public double ItemMinVot
        {
            get { return _itemMinVot; }
            set { _itemMinVot = value; }
        }
    }


}
