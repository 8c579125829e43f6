using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Exercises the language switch and the zh-CN resource table; both tests touch static language
    /// state.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void ChineseButtonSwitchesTheWindowAndMessagesAndBack()
        {
            var messages = new List<string>();
            try
            {
                Ui.Run(f =>
                {
                    Button chinese = Ui.Get<Button>(f, "btnChinese");
                    chinese.PerformClick();
                    Assert.Equal("English", chinese.Text);
                    Assert.Equal("读取驱动器", Ui.Get<Button>(f, "btnReadDriver").Text);
                    Assert.Equal("系列", Ui.Get<Label>(f, "label2").Text);
                    Assert.EndsWith(" 1.0.3.17", f.Text);
                    // With no ports listed, Read Driver reports the missing port, and the message
                    // must arrive already translated.
                    Ui.Get<ComboBox>(f, "comboBoxPort").Items.Clear();
                    Ui.OnMessage(messages);
                    Ui.Get<Button>(f, "btnReadDriver").PerformClick();

                    // A second click toggles back, so the button always names the other language.
                    chinese.PerformClick();
                    Assert.Equal("中文界面", chinese.Text);
                    Assert.Equal("Read Driver", Ui.Get<Button>(f, "btnReadDriver").Text);
                    Assert.Equal("Series", Ui.Get<Label>(f, "label2").Text);
                });
                Assert.Equal(new[] { "未找到串口。请连接编程器后关闭并重新打开软件。" }, messages);
            }
            finally
            {
                // The flag and UI culture are static, so they are reset even on failure to keep
                // later tests in English.
                TransCtr.Languageflag = 0;
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            }
        }

        [Fact]
        public void EveryTranslatedKeyHasItsChineseText()
        {
            // Four levels up from the test output directory is the repository root.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var sources = new[] { "002_CommonTimerFun/src/CommonTimerFun/ClassLib", "002_CommonTimerFun/src/DALRIVIK", "006_TDDANPNProgramme/src" }
                .SelectMany(d => Directory.GetFiles(Path.Combine(root, d), "*.cs", SearchOption.AllDirectories));
            // Only literal Translate("...") keys are found; keys built at run time escape this
            // check.
            var keys = sources.SelectMany(p => Regex.Matches(File.ReadAllText(p), "Translate\\(\"([^\"]+)\"\\)").Cast<Match>().Select(m => m.Groups[1].Value)).Distinct().ToList();
            // Guards against wrong paths or a broken pattern making the empty check pass on
            // nothing.
            Assert.True(keys.Count > 40);
            var rm = new ResourceManager("DALRIVIK.ClassLib.TransCtr", typeof(TransCtr).Assembly);
            var zh = new CultureInfo("zh-CN");
            // A key counts as untranslated when zh-CN has no entry or the entry equals the key.
            Assert.Empty(keys.Where(k => rm.GetString(k, zh) == null || rm.GetString(k, zh) == k));
        }
    }
}
