/*
 * Runs the program against a separate device process that opens a pseudo-terminal serial port,
 * then checks write and read round trips, offline programmer mode, the clear-offset button, port
 * refresh and error reporting. Device starts the process, takes the port name from its first
 * output line, and reads or writes its memory through the program's own Comport class, so a test
 * can inspect or alter what the window wrote. Exchange clicks a button or presses a key and waits
 * for the FormResult window's text. Checks that a value came back from the device first reset the
 * shared static levels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;
using TDD_ANPNProgramme;
using Xunit;

namespace Tests
{
    /// <summary>The LED driver stand-in (stubs/LedDriver) on its pseudo-terminal port.</summary>
    sealed class Device : IDisposable
    {
        /// <summary>
        /// The child process keeps running until Dispose closes its standard input.
        /// </summary>
        readonly Process process;
        public readonly string Port;

        public Device(params string[] args)
        {
            // The executable path is built from the test output folder and run through mono with
            // the given flags; input and output are redirected so the port can be read and the
            // process ended.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/LedDriver/bin/Debug/net48/LedDriver.exe"));
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // The first output line must be "ready " followed by the port name, and the
            // constructor blocks until that line arrives.
            Port = process.StandardOutput.ReadLine().Substring("ready ".Length);
        }

        /// <summary>Reads the driver memory through the program's own serial code.</summary>
        public string Read(int addr, int count)
        {
            // Each Read and Write opens its own port and closes it again; the byte count goes out
            // as two hex digits, and the reply comes back as text with two hex characters a byte,
            // as the tests compare it.
            var port = new communication.Comport();
            port.Setcom(Port, 1, 8, 1);
            string err = "";
            string data = port.ReadfromDriver("35", addr, count.ToString("X2"), ref err);
            port.WritetoDriver("37", 0xFE, "", ref err);
            port.Close_port();
            return data;
        }

        /// <summary>Writes the driver memory through the program's own serial code.</summary>
        public void Write(int addr, string data)
        {
            var port = new communication.Comport();
            port.Setcom(Port, 1, 8, 1);
            string err = "";
            port.WritetoDriver("37", addr, data, ref err);
            port.Close_port();
        }

        public void Dispose()
        {
            // Dispose closes the child's standard input and waits at most five seconds for it to
            // exit, without killing it.
            process.StandardInput.Close();
            process.WaitForExit(5000);
        }
    }

    public class SerialTests
    {
        /// <summary>Clicks a button (or presses its key) and waits for the result window's text.</summary>
        static string Exchange(TDDMain f, Action start)
        {
            string result = null;
            // The handler is registered before start so the modal result window is caught; the
            // wait is capped at 300 × 20 ms = 6 s with messages pumped each round, and the result
            // stays null if no window appears.
            Ui.OnDialog(d => result = ((FormResult)d).labelResult.Text, "FormResult");
            start();
            for (int i = 0; i < 300 && result == null; i++) { Application.DoEvents(); Thread.Sleep(20); }
            // A last pump lets the closed result window finish before control returns.
            Ui.Pump();
            return result;
        }

        static void Click(TDDMain f, string button) { Ui.Get<Button>(f, button).PerformClick(); }

        /// <summary>
        /// Level 3 in all three sets becomes 40 and two midnight fade minutes become 0, unlike the
        /// values the tests write, so a 70, 50 or 30 seen after a read must have come from the
        /// device.
        /// </summary>
        static void ResetLevels()
        {
            GlobalClass.lightLevel3.Dim3 = GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.lightLevelPercentage3.Dim3 = 40;
            GlobalClass.lightLevelMidNight2.StopFadtimeM2 = GlobalClass.lightLevelMidNight3.StopFadtimeM3 = 0;
        }

        [Fact]
        public void WriteThenReadRoundTripsEachMode()
        {
            using (var device = new Device())
            {
                // Each mode is written in one Run and read back in a fresh one, so the second
                // window shares only the static levels with the first, and ResetLevels overwrites
                // those in between.
                foreach (string mode in new[] { "radioBtnTimer", "radioBtnMid", "radioBtnPer", "radioBtnStpDim", "radioBtnPWMDim" })
                {
                    Ui.Run(f =>
                    {
                        // On start the window has already picked the device's port.
                        Assert.Equal(device.Port, Ui.Get<ComboBox>(f, "comboBoxPort").Text);
                        Ui.Get<ComboBox>(f, "comSeries").Text = "TDD-ANPN150 Series";
                        Ui.Get<ComboBox>(f, "comModel").Text = "ANPN150-210mA";
                        Ui.Get<RadioButton>(f, mode).PerformClick();
                        GlobalClass.lightLevel3.Dim3 = GlobalClass.lightLevelMidNight3.Dim3 = GlobalClass.lightLevelPercentage3.Dim3 = 70;
                        // Midnight: a 50-minute fade from 20:00 and a 150-minute fade from 23:00.
                        GlobalClass.lightLevelMidNight2.StopFadtimeH2 = 20;
                        GlobalClass.lightLevelMidNight2.StopFadtimeM2 = 50;
                        GlobalClass.lightLevelMidNight3.StopFadtimeH3 = 1;
                        GlobalClass.lightLevelMidNight3.StopFadtimeM3 = 30;
                        // Step mode also writes a step count of 4 and PWM mode a "-" choice; both
                        // are checked after the read.
                        if (mode == "radioBtnStpDim") Ui.Get<ComboBox>(f, "comboBoxStepNo").Text = "4";
                        if (mode == "radioBtnPWMDim") Ui.Get<ComboBox>(f, "comboBoxPWM").Text = "-";
                        // The write is started by calling the key-up handler with W through
                        // reflection.
                        Assert.Equal("Write successfully!", Exchange(f, () => Ui.Call(f, "TDDMain_KeyUp", f, new KeyEventArgs(Keys.W))));
                    });
                    ResetLevels();
                    Ui.Run(f =>
                    {
                        Assert.Equal("Read successfully!", Exchange(f, () => Click(f, "btnReadDriver")));
                        Assert.True(Ui.Get<RadioButton>(f, mode).Checked, mode);
                        Assert.Equal("TDD-ANPN150 Series", Ui.Get<ComboBox>(f, "comSeries").Text);
                        Assert.Equal("ANPN150-210mA", Ui.Get<ComboBox>(f, "comModel").Text);
                        if (mode == "radioBtnTimer" || mode == "radioBtnStpDim") Assert.Equal(70, GlobalClass.lightLevel3.Dim3);
                        if (mode == "radioBtnMid")
                        {
                            Assert.Equal(70, GlobalClass.lightLevelMidNight3.Dim3);
                            Assert.Equal(50, GlobalClass.lightLevelMidNight2.StopFadtimeM2);
                            Assert.Equal(1, GlobalClass.lightLevelMidNight3.StopFadtimeH3);
                            Assert.Equal(30, GlobalClass.lightLevelMidNight3.StopFadtimeM3);
                        }
                        if (mode == "radioBtnPer") Assert.Equal(70, GlobalClass.lightLevelPercentage3.Dim3);
                        if (mode == "radioBtnStpDim") Assert.Equal("4", Ui.Get<ComboBox>(f, "comboBoxStepNo").Text);
                        if (mode == "radioBtnPWMDim") Assert.Equal("-", Ui.Get<ComboBox>(f, "comboBoxPWM").Text);
                    });
                }

                // A stored percentage that does not match its level is refused, on the first level too.
                Ui.Run(f =>
                {
                    Ui.Get<RadioButton>(f, "radioBtnTimer").PerformClick();
                    Assert.Equal("Write successfully!", Exchange(f, () => Ui.Call(f, "TDDMain_KeyUp", f, new KeyEventArgs(Keys.W))));
                });
                // After a clean timer-mode write, 05 is written at 0x36 straight to the device,
                // and the next read must end with the dimming response error.
                device.Write(0x36, "05");
                Ui.Run(f => Assert.Equal("Response error(Dimming)", Exchange(f, () => Click(f, "btnReadDriver"))));
            }
        }

        [Fact]
        public void OfflineModeWritesAndReadsTheProgrammer()
        {
            using (var device = new Device())
            {
                Ui.Run(f =>
                {
                    CheckBox offline = Ui.Get<CheckBox>(f, "CheckOffLine");
                    Assert.True(offline.Enabled);
                    // Checking the box raises a message box, answered by pressing its Yes button;
                    // the write button then reads Write Programmer.
                    Ui.OnDialog(d => Ui.Get<Button[]>(d, "buttons").First(b => b.Text == "Yes").PerformClick(), "MessageBoxForm");
                    offline.Checked = true;
                    Assert.Equal("Write Programmer", Ui.Get<Button>(f, "btnWriteDriver").Text);
                    Ui.Get<RadioButton>(f, "radioBtnTimer").PerformClick();
                    GlobalClass.lightLevel3.Dim3 = 70;
                    Assert.Equal("Write successfully!", Exchange(f, () => Click(f, "btnWriteDriver")));
                    ResetLevels();
                    // The read brings back 70 and sets the mode box to Auto Mode.
                    Assert.Equal("Read successfully!", Exchange(f, () => Click(f, "btnReadDriver")));
                    Assert.Equal(70, GlobalClass.lightLevel3.Dim3);
                    Assert.Equal("Auto Mode", Ui.Get<TextBox>(f, "textBoxProMode").Text);
                });
                // The driver itself was not written.
                Assert.Equal("000000", device.Read(0x20, 3));
            }
            // With a device started as --silent the offline box starts disabled.
            using (new Device("--silent"))
            {
                Ui.Run(f => Assert.False(Ui.Get<CheckBox>(f, "CheckOffLine").Enabled));
            }
        }

        [Fact]
        public void ClearOffsetWritesZerosAt0xFE()
        {
            using (var device = new Device())
            {
                // The two bytes at 0xFE read FFFF before the button and 0000 after it.
                Assert.Equal("FFFF", device.Read(0xFE, 2));
                Ui.Run(f => Click(f, "buttonClrOffset"));
                Assert.Equal("0000", device.Read(0xFE, 2));
            }
        }

        [Fact]
        public void RefreshListsTheVcpPorts()
        {
            using (var device = new Device())
            {
                Ui.Run(f =>
                {
                    ComboBox ports = Ui.Get<ComboBox>(f, "comboBoxPort");
                    ports.Items.Clear();
                    // label7_Click refills the emptied port list with only the device's port and
                    // selects it.
                    Ui.Call(f, "label7_Click", f, EventArgs.Empty);
                    Assert.Equal(new[] { device.Port }, ports.Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Equal(device.Port, ports.Text);
                });
            }
        }

        [Fact]
        public void ErrorsAreReported()
        {
            var messages = new List<string>();
            Ui.Run(f =>
            {
                // With the port list emptied the read raises exactly one message box, captured by
                // OnMessage, beginning "No serial port found."
                Ui.Get<ComboBox>(f, "comboBoxPort").Items.Clear();
                Ui.OnMessage(messages);
                Click(f, "btnReadDriver");
            });
            Assert.StartsWith("No serial port found.", messages.Single());

            // Each row holds a device flag, the button to click and the expected result text:
            // --silent and --product give the product error on reading, --product also on writing,
            // and --bad-pointer gives the system-time error on writing.
            foreach (var c in new[] { new[] { "--silent", "btnReadDriver", "Response error(Product)" },
                                      new[] { "--product", "btnReadDriver", "Response error(Product)" },
                                      new[] { "--product", "btnWriteDriver", "Response error(Product)" },
                                      new[] { "--bad-pointer", "btnWriteDriver", "Response error(System Time)" } })
            {
                // A fresh device is started for each row and disposed before the next row.
                using (new Device(c[0]))
                {
                    Ui.Run(f => Assert.Equal(c[2], Exchange(f, () => Click(f, c[1]))));
                }
            }
        }
    }
}
