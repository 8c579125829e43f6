/*
 * Hosts the DALRIVIK user controls and a chart, with one button per library call. Each button
 * takes its arguments from Input and appends the result, or any exception, to Output. The
 * constructor puts four function names into CommonClass.lstFunctions before building the buttons.
 * The Summary button fills GlobalClass.lstClsSuyInfo and then calls the summary view's
 * setItemConditions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using CommonTimerFun.ClassLib;
using DALRIVIK;
using DALRIVIK.UserView;

namespace DALRIVIKExample
{
    /// <summary>
    /// Shows Form1 and the DALRIVIK controls and calls their public methods with the text typed
    /// in the input box. It does the host program's part: the chip functions the controls look
    /// for, and the summary list.
    /// </summary>
    public class ExampleForm : Form
    {
        public TextBox Input = new TextBox { Width = 300, Text = "64FF32" };
        public TextBox Output = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 760, Height = 110 };
        public UserDigitalDim DigitalDim = new UserDigitalDim();
        public UserFadeTime FadeTime = new UserFadeTime();
        public UserSummary Summary = new UserSummary(new ItemConditions());
        public Chart Curve = new Chart();

        public ExampleForm()
        {
            Text = "DALRIVIK controls";
            ClientSize = new Size(1000, 640);
            // The names go into a static list, so each new ExampleForm appends another copy.
            CommonClass.lstFunctions.AddRange(new[] { "DigPow", "DigPowCH2", "DigPowCH3", "FadeTime" });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 96 };
            buttons.Controls.Add(Input);
            Add(buttons, "Form1", () => new Form1().Show());
            Add(buttons, "Set levels", () => DigitalDim.SetDimPowerValue(Input.Text));
            Add(buttons, "Get levels", () =>
            {
                var map = new Dictionary<uint, string>();
                bool modify = DigitalDim.GetDimPowerValue(ref map);
                Show("modify " + modify + ": " + string.Join(" ", map.Select(kv => "0x" + kv.Key.ToString("X2") + "=" + kv.Value)));
            });
            Add(buttons, "Set fade", () => Show("enabled " + FadeTime.SetFadeTimeValue(Input.Text)));
            Add(buttons, "Get fade", () => { string v = ""; bool m = FadeTime.GetFadeTimeValue(ref v); Show("modify " + m + ": " + v); });
            Add(buttons, "Save fade CFG", () => FadeTime.SaveCFGFadeTime(Input.Text));
            Add(buttons, "Update fade from CFG", () => FadeTime.UpdateCFGFadeTime(Input.Text));
            Add(buttons, "Summary", () =>
            {
                var item = new ItemSummy { ItemSummyName = TransCtr.Translate("Modify Output Voltage"), ItemSuyBoolFg = true };
                // Input such as 24;1.5;2 fills the three entries, and missing parts become empty
                // strings. Text with no ';' goes wholly into Set Voltage.
                string[] values = Input.Text.Split(';');
                item.ItemdicSuyFun[TransCtr.Translate("Set Voltage")] = values[0];
                item.ItemdicSuyFun[TransCtr.Translate("Max Current")] = values.Length > 1 ? values[1] : "";
                item.ItemdicSuyFun[TransCtr.Translate("Driver Max Current")] = values.Length > 2 ? values[2] : "";
                // Cleared first so the list holds only this item when setItemConditions runs.
                GlobalClass.lstClsSuyInfo.Clear();
                GlobalClass.lstClsSuyInfo.Add(item);
                Summary.setItemConditions();
            });
            // Library calls: the argument is split at ';'.
            Add(buttons, "Channel limit", () =>
            {
                var box = new ComboBox { Text = Arg(0) };
                // Arg 0 becomes the text of a new ComboBox, and Arg 1 must parse as a double or
                // the handler reports the FormatException.
                Show(ClassI2Current.LimitChannelCur(2, ref box, true, double.Parse(Arg(1)), 25));
            });
            Add(buttons, "Channel curve", () =>
            {
                string current = "", maxVot = "", recVot = "", operVot = "";
                // Arg 1 is parsed as the first int argument, and Arg 0 and Arg 2 follow as text.
                // The chart and result strings come back by ref.
                bool drawn = ClassI2Current.ChartChannelCurDraw(int.Parse(Arg(1)), Arg(0), Arg(2), ref Curve, ref current, ref maxVot, ref recVot, ref operVot);
                Show("drawn " + drawn + ": max " + maxVot + " V, recommended " + recVot + " V, operating " + operVot + " V");
            });
            Add(buttons, "Cold/warm EEPROM", () => Show(ColorClass.WriteUIColdData(Arg(0), int.Parse(Arg(1)))));
            Add(buttons, "Result code", () => Show(CommonUtils.GetEnumDesc((ReasultCode)int.Parse(Arg(0)))));
            Add(buttons, "NFC errors", () =>
            {
                var records = new Dictionary<uint, string>();
                bool found = new NfcComErr().FindErrInfo(Arg(0), Arg(1), ref records);
                Show("found " + found + ": " + string.Join(" ", records.Select(kv => "0x" + kv.Key.ToString("X") + "=" + kv.Value)));
            });
            Add(buttons, "Midpoint offset", () =>
                Show((ClassTimeShift.GetMidpointOffset(false, Arg(3) == "1", int.Parse(Arg(0)), double.Parse(Arg(1)), double.Parse(Arg(2))) * 1440).ToString("0.0") + " min"));
            Add(buttons, "Hex", () => Show(CovertClass.ConvertHexValue(Arg(0), true) + " / " + CovertClass.ConvertReadData(Arg(0), true)));
            Curve.ChartAreas.Add(new ChartArea());
            Curve.Legends.Add(new Legend());
            // The chart gets one area, a legend and five series named Series0 to Series4 before
            // the curve call uses it.
            for (int i = 0; i < 5; i++) Curve.Series.Add("Series" + i);
            Curve.Size = new Size(420, 200);
            var controls = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            controls.Controls.AddRange(new Control[] { DigitalDim, Curve, FadeTime, Summary });
            Output.Dock = DockStyle.Bottom;
            Controls.Add(controls);
            // WinForms docks controls in reverse order of the Controls collection. The Fill panel
            // added first therefore takes the space the top buttons and bottom Output leave.
            Controls.Add(buttons);
            Controls.Add(Output);
        }

        void Add(Control parent, string text, Action action)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) =>
            {
                // Any exception is written to Output as its type name and message, so a bad
                // argument does not end the program.
                try { action(); }
                catch (Exception ex) { Show(ex.GetType().Name + ": " + ex.Message); }
            };
            parent.Controls.Add(b);
        }

        string Arg(int i)
        {
            string[] parts = Input.Text.Split(';');
            // A missing part becomes an empty string. For example, input "3" gives Arg(1) = "",
            // which then fails int.Parse and is reported by the button handler.
            return i < parts.Length ? parts[i] : "";
        }

        void Show(string text)
        {
            Output.AppendText(text + Environment.NewLine);
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }
}
