// Stand-in for the third-party CSharpWin.TrackBarEx control: a Windows Forms TrackBar with the
// one member the designers set beyond TrackBar's own, ColorTable, which this plain bar does not
// paint with.
using System.Windows.Forms;

namespace CSharpWin
{
    public class TrackBarColorTable
    {
    }

    public class TrackBarEx : TrackBar
    {
        public TrackBarColorTable ColorTable { get; set; }
    }
}
