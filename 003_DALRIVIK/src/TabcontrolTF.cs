using System.Windows.Forms;

namespace DALRIVIK
{
    /// <summary>
    /// 标签页控件：标签由所在窗体的 DrawItem 处理绘制（OwnerDrawFixed）
    /// </summary>
    public class TabcontrolTF : TabControl
    {
    }
}
