/*
 * Shows a window holding a custom tab control with two pages whose tab headers the form paints
 * itself. InitializeComponent builds the control, makes its tabs fixed-size, owner-drawn and
 * placed on the left, and hooks tabControl1_DrawItem. That handler then repaints every tab header
 * each time the control raises DrawItem.
 */
using CydeTec;
using CommonTimerFun;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using CommonDB;
namespace DALRIVIK
{
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
           
        }
       
        /// <summary>
        /// Ignores e.Index and e.Bounds, so each call repaints the frame and all tab headers using
        /// GetTabRect, whichever tab raised the event.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Rectangle paintRect = tabcontrolTF1.ClientRectangle;
            System.Drawing.Pen blackPen = new Pen(System.Drawing.Color.Black, 300);
            blackPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            // A 300-pixel-wide black pen drawn over the control's full size paints a heavy black
            // frame before any header is drawn.
            e.Graphics.DrawRectangle(blackPen,0, 0, tabcontrolTF1.Width, tabcontrolTF1.Height);
// Draw string. Center the text.
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush backBrush = new SolidBrush(Color.Black);
            SolidBrush foreBrush = new SolidBrush(Color.White);
            Font newFont = new Font("微软雅黑", 12);
            Font regFont = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            StringFormat sf2 = new StringFormat();
            sf2.LineAlignment = StringAlignment.Center;
            sf2.Alignment = StringAlignment.Center;

            // Both loops fill each tab rectangle black before drawing its text, so the second
            // loop's fill covers this pass and its white text is what stays visible.
            for (int i = 0; i < tabcontrolTF1.TabPages.Count; i++)
            {
                // Get the item from the collection.
                string sTabName = tabcontrolTF1.TabPages[i].Text;
                // Get the rectangle for the tab.
                Rectangle tabRect = tabcontrolTF1.GetTabRect(i);
                // Fill the rect.
                e.Graphics.FillRectangle(backBrush, tabRect);
                // Draw the tab name.
                e.Graphics.DrawString(sTabName, regFont, Brushes.Black, tabRect, sf2);
            }
            // Loop through each tab control.
            for (int i = 0; i < tabcontrolTF1.TabPages.Count; i++)
            {
// Get the item from the collection.
string sTabName = tabcontrolTF1.TabPages[i].Text;
// Get the rectangle for the tab.
Rectangle tabRect = tabcontrolTF1.GetTabRect(i);
// Fill the rect.
e.Graphics.FillRectangle(backBrush, tabRect);
// Draw the tab name.
e.Graphics.DrawString(sTabName, newFont, foreBrush, tabRect, stringFormat);
            }
            // The pen, brushes, fonts and formats are created anew on every paint and released
            // here at its end.
            blackPen.Dispose();
            stringFormat.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();
            newFont.Dispose();
            regFont.Dispose();
            sf2.Dispose();
        }

        private void InitializeComponent()
        {
            this.tabcontrolTF1 = new DALRIVIK.TabcontrolTF();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabcontrolTF1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcontrolTF1
            // 
            this.tabcontrolTF1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabcontrolTF1.Controls.Add(this.tabPage1);
            this.tabcontrolTF1.Controls.Add(this.tabPage2);
            this.tabcontrolTF1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabcontrolTF1.ItemSize = new System.Drawing.Size(36, 100);
            this.tabcontrolTF1.Location = new System.Drawing.Point(37, 53);
            this.tabcontrolTF1.Multiline = true;
            this.tabcontrolTF1.Name = "tabcontrolTF1";
            this.tabcontrolTF1.SelectedIndex = 0;
            this.tabcontrolTF1.Size = new System.Drawing.Size(411, 197);
            this.tabcontrolTF1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabcontrolTF1.TabIndex = 0;
            this.tabcontrolTF1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(104, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(303, 189);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(104, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(303, 189);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 262);
            this.Controls.Add(this.tabcontrolTF1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.tabcontrolTF1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Created in InitializeComponent and read by the draw handler.
        /// </summary>
        private TabcontrolTF tabcontrolTF1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
