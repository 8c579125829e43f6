/*
 * Builds a grid of NumericUpDown boxes, one row per stage, and keeps it in step with values stored
 * elsewhere through three abstract hooks. On load, FillCells shows what ReadLevels returns. An
 * edit takes the stored table, overwrites it with every box's value, and passes it to WriteLevels.
 * It then redraws and refills the boxes. The IsLoading flag stops that refill from firing
 * ValueChanged into another write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;

namespace DALRIVIK
{
    /// <summary>
    /// 曲线调节窗口的共用部分：每段一行数值框，改动即写回 GlobalClass 并重画主界面曲线。
    /// 最后一段只有亮度。
    /// </summary>
    public abstract class LevelDialog : Form
    {
        /// <summary>
        /// Rows are stages and columns follow Columns. The last row has only column 0, so its other
        /// cells stay null and every loop must skip nulls.
        /// </summary>
        protected NumericUpDown[,] Cells;
        private bool IsLoading = false;

        /// <param name="Columns">各列标题，第一列为亮度</param>
        /// <param name="Steps">段数</param>
        /// <param name="Maximum">各列最大值</param>
        /// <param name="Increment">各列步进</param>
        /// <param name="MinDim">亮度最小值</param>
        protected LevelDialog(string Title, string[] Columns, int Steps, int[] Maximum, int[] Increment, int MinDim)
        {
            this.Text = TransCtr.Translate(Title);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            Cells = new NumericUpDown[Steps, Columns.Length];
            for (int c = 0; c < Columns.Length; c++)
            {
                Label head = new Label();
                head.Text = TransCtr.Translate(Columns[c]);
                head.SetBounds(80 + c * 90, 10, 88, 20);
                this.Controls.Add(head);
            }
            for (int r = 0; r < Steps; r++)
            {
                Label name = new Label();
                name.Text = TransCtr.Translate("Step") + " " + (r + 1);
                name.SetBounds(10, 38 + r * 30, 68, 20);
                this.Controls.Add(name);
                // With Steps 6 and five columns, rows 0 to 4 get five boxes each and row 5 gets
                // one.
                int count = r == Steps - 1 ? 1 : Columns.Length;
                for (int c = 0; c < count; c++)
                {
                    NumericUpDown cell = new NumericUpDown();
                    // Only the level column uses MinDim as its floor; time columns start at 0.
                    cell.Minimum = c == 0 ? MinDim : 0;
                    cell.Maximum = Maximum[c];
                    cell.Increment = Increment[c];
                    cell.SetBounds(80 + c * 90, 35 + r * 30, 70, 22);
                    cell.ValueChanged += Cell_ValueChanged;
                    Cells[r, c] = cell;
                    this.Controls.Add(cell);
                }
            }
            Button buttonClose = new Button();
            buttonClose.Text = TransCtr.Translate("Close");
            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.SetBounds(80, 45 + Steps * 30, 90, 28);
            this.Controls.Add(buttonClose);
            this.AcceptButton = buttonClose;
            // The width fits every column and never goes below 280; for example, five columns give
            // 90 + 450 = 540.
            this.ClientSize = new Size(Math.Max(280, 90 + Columns.Length * 90), 85 + Steps * 30);
            this.Load += (sender, e) => FillCells();
        }

        /// <summary>
        /// 由 GlobalClass 读出各段数值（行：段，列：同 Columns）
        /// </summary>
        protected abstract int[,] ReadLevels();

        /// <summary>
        /// 写回 GlobalClass
        /// </summary>
        protected abstract void WriteLevels(int[,] Levels);

        /// <summary>
        /// 重画主界面曲线
        /// </summary>
        protected abstract void Redraw();

        /// <summary>
        /// 数值框显示 GlobalClass 的值（画图规则可能已调整过）
        /// </summary>
        private void FillCells()
        {
            IsLoading = true;
            int[,] levels = ReadLevels();
            for (int r = 0; r < Cells.GetLength(0); r++)
            {
                for (int c = 0; c < Cells.GetLength(1); c++)
                {
                    if (Cells[r, c] != null)
                    {
                        // Stored values are clamped into the box's range first, because assigning
                        // an out-of-range Value to a NumericUpDown throws.
                        Cells[r, c].Value = Math.Max(Cells[r, c].Minimum, Math.Min(Cells[r, c].Maximum, levels[r, c]));
                    }
                }
            }
            IsLoading = false;
        }

        private void Cell_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            // Starting from ReadLevels keeps entries that have no box, such as the last row's time
            // columns, at their stored values.
            int[,] levels = ReadLevels();
            for (int r = 0; r < Cells.GetLength(0); r++)
            {
                for (int c = 0; c < Cells.GetLength(1); c++)
                {
                    if (Cells[r, c] != null)
                    {
                        levels[r, c] = (int)Cells[r, c].Value;
                    }
                }
            }
            WriteLevels(levels);
            Redraw();
            // Refilling after Redraw makes the boxes show the stored values as they are now, which
            // may differ from what was typed.
            FillCells();
        }
    }
}
