/*
 * Provides small fixed dialogs used around programmer communication: a progress window, an offline
 * variant with its own message, and a result box. The caller shows the progress window with Come,
 * subscribes the work to Task and starts it with DoTask on a background thread. SetUpdateProBar
 * then moves the bar forward.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;

namespace TDD_ANPNProgramme
{
    /// <summary>
    /// 通讯进度窗口：Come 显示，DoTask 在后台线程执行 Task，SetUpdateProBar 推进进度
    /// </summary>
    public class CommunicationTip : Form
    {
        public event Action Task;
        protected Label labelTip = new Label();
        private ProgressBar progressBar = new ProgressBar();

        public CommunicationTip()
        {
            this.Text = TransCtr.Translate("Communicating");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 80);
            labelTip.Text = TransCtr.Translate("Communicating, please wait...");
            labelTip.SetBounds(12, 10, 296, 20);
            progressBar.SetBounds(12, 40, 296, 22);
            this.Controls.Add(labelTip);
            this.Controls.Add(progressBar);
        }

        public void Come()
        {
            this.Show();
        }

        public void DoTask()
        {
            // A background thread does not keep the process alive. If no handler is subscribed,
            // Task is null and the call throws on that thread.
            Thread thread = new Thread(() => Task());
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 进度加上 Step；Done 为真时直接完成
        /// </summary>
        public void SetUpdateProBar(int Step, bool Done)
        {
            // The value never passes Maximum, which is 100 by default. At 90, a Step of 25 gives
            // 100, and Done jumps straight to Maximum.
            progressBar.Value = Done ? progressBar.Maximum : Math.Min(progressBar.Maximum, progressBar.Value + Step);
        }
    }

    /// <summary>
    /// 离线编程器侦测窗口
    /// </summary>
    public class FormOffline : CommunicationTip
    {
        public FormOffline()
        {
            labelTip.Text = TransCtr.Translate("Checking the programmer...");
        }
    }

    /// <summary>
    /// 读写结果窗口：ErrStr 为空时显示成功，否则显示错误
    /// </summary>
    public class FormResult : Form
    {
        public Label labelResult = new Label();

        /// <param name="ErrStr">错误信息</param>
        /// <param name="ReadOrWrite">1 读取，0 写入</param>
        public FormResult(string ErrStr, int ReadOrWrite)
        {
            this.Text = TransCtr.Translate("Message");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 100);
            // Only the empty string counts as success. A null ErrStr takes the error branch and
            // shows an empty red label.
            if (ErrStr == "")
            {
                // Any value other than 1, not just 0, shows the write message.
                labelResult.Text = TransCtr.Translate(ReadOrWrite == 1 ? "Read successfully!" : "Write successfully!");
                labelResult.ForeColor = Color.Green;
            }
            else
            {
                labelResult.Text = ErrStr;
                labelResult.ForeColor = Color.Red;
            }
            labelResult.SetBounds(12, 15, 296, 40);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(122, 62, 75, 26);
            this.AcceptButton = buttonOK;
            this.Controls.Add(labelResult);
            this.Controls.Add(buttonOK);
        }
    }
}
