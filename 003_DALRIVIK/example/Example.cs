using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
        public TextBox Output = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 760, Height = 120 };
        public UserDigitalDim DigitalDim = new UserDigitalDim();
        public UserFadeTime FadeTime = new UserFadeTime();
        public UserSummary Summary = new UserSummary(new ItemConditions());

        public ExampleForm()
        {
            Text = "DALRIVIK controls";
            ClientSize = new Size(780, 520);
            CommonClass.lstFunctions.AddRange(new[] { "DigPow", "DigPowCH2", "DigPowCH3", "FadeTime" });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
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
                string[] values = Input.Text.Split(';');
                item.ItemdicSuyFun[TransCtr.Translate("Set Voltage")] = values[0];
                item.ItemdicSuyFun[TransCtr.Translate("Max Current")] = values.Length > 1 ? values[1] : "";
                item.ItemdicSuyFun[TransCtr.Translate("Driver Max Current")] = values.Length > 2 ? values[2] : "";
                GlobalClass.lstClsSuyInfo.Clear();
                GlobalClass.lstClsSuyInfo.Add(item);
                Summary.setItemConditions();
            });
            var controls = new FlowLayoutPanel { Dock = DockStyle.Fill };
            controls.Controls.AddRange(new Control[] { DigitalDim, FadeTime, Summary });
            Output.Dock = DockStyle.Bottom;
            Controls.Add(controls);
            Controls.Add(buttons);
            Controls.Add(Output);
        }

        void Add(Control parent, string text, Action action)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) =>
            {
                try { action(); }
                catch (Exception ex) { Show(ex.GetType().Name + ": " + ex.Message); }
            };
            parent.Controls.Add(b);
        }

        new void Show(string text)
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
