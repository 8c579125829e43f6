/*
 * Snaps dim levels into fixed bands: a level below 10 collapses to 0 or rises to 10, and one
 * between 91 and 99 rises to 100. GClassTime has no fields, so both methods act only on their
 * arguments.
 */
using System.Windows.Forms;

namespace CommonClassGrp
{
    public class GClassTime
    {
        /// <summary>
        /// 少于50时文本后加0，如果滑杆为0时，文本框也为0，问题时输入的十进制和滑动的不是同一个滑杆值。
        /// </summary>
        /// <param name="DimLevel">文本框的调光数据</param>
        /// <param name="TrackColdDim">color dim绿色滑动条</param>
        /// <param name="ColdDimValue">CHANNEL2(Green)调光数据</param>
        public void LimitColdDim(int DimLevel, ref System.Windows.Forms.TrackBar TrackColdDim, ref int ColdDimValue)
        {
            if (DimLevel == 0)
            {
                TrackColdDim.Value = 0;
                ColdDimValue = 0;
            }
            // Runs after the zero check, so a track just set to 0 is left alone, while 5 becomes
            // 10. Setting TrackBar.Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException.
            if (TrackColdDim.Value < 10 && TrackColdDim.Value > 0)
            {
                TrackColdDim.Value = 10;
                ColdDimValue = 10;
            }
            if (TrackColdDim.Value > 90 && TrackColdDim.Value < 100)
            {
                TrackColdDim.Value = 100;
                ColdDimValue = 100;
            }

        }

        /// <summary>
        /// 计算冷暖光参数
        /// </summary>
        /// <param name="timeDim">暖光Warm</param>
        /// <param name="cHanelDim">冷光</param>
        /// <param name="synDim"></param>
        public void SetColdWramDim(int timeDim, int cHanelDim, ref double synDim)
        {
            // Either channel under 10 forces 0 first; (50, 95) gives 100, while (50, 50) leaves
            // synDim as passed in.
            if (cHanelDim < 10 || timeDim < 10)
            {
                synDim = 0;
                return;
            }
            if (cHanelDim < 100 && cHanelDim > 90)
            {
                synDim = 100;
            }

        }




    }
}
