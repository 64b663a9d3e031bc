/*
 * A progress bar used as a slider. It paints itself: OnPaint fills a width proportional to Value
 * in ColorBar inside a border. A left-button press or drag goes through SetValueFromX, which turns
 * the pointer's X into Value. The base events are raised afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// スライダーとして使うプログレスバー(拡大率のバー)。バーをColorBarで自前で描く。
    /// Pressing or dragging with the left button sets Value from the pointer's X position
    /// before the MouseDown/MouseMove events are raised, so their handlers read the new value.
    /// </summary>
    public class JDProgressBar : System.Windows.Forms.ProgressBar
    {
        /// <summary>
        /// Defaults to the system highlight colour; the setter invalidates so a change repaints at
        /// once.
        /// </summary>
        private Color colorBar = SystemColors.Highlight;
        [Category("JDProgressBar")]
        [Description("バーの色")]
        public Color ColorBar
        {
            get
            {
                return this.colorBar;
            }
            set
            {
                this.colorBar = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JDProgressBar()
        {
            // UserPaint makes OnPaint draw the control instead of the native bar; double buffering
            // keeps dragging from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// X座標の位置の値をValueにする。左端が最小値、右端が最大値。
        /// </summary>
        private void SetValueFromX(int x)
        {
            // The last pixel column, width minus one, maps to Maximum; Math.Max(1, …) prevents
            // division by zero on a zero- or one-pixel-wide control.
            int width = Math.Max(1, this.ClientSize.Width - 1);
            x = Math.Max(0, Math.Min(width, x));
            // Example: ClientSize.Width 101, Minimum 0, Maximum 100, x 50 gives 50·100/100 = 50.
            // An x of −5 clamps to Minimum and 300 clamps to Maximum, so Value never leaves its
            // range.
            this.Value = this.Minimum + (int)Math.Round((double)x * (this.Maximum - this.Minimum) / width);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetValueFromX(e.X);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Button is a flag set during a move, so the drag still counts while other buttons are
            // also held.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                SetValueFromX(e.X);
            }
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Control, rect);
            int range = this.Maximum - this.Minimum;
            // A zero range would divide by zero, so the bar is left empty.
            if (range > 0)
            {
                // The long cast keeps width times value from overflowing int. Example: width 202,
                // range 100, Value 25 gives 200·25/100 = 50 pixels inside the one-pixel border.
                int width = (int)((long)(rect.Width - 2) * (this.Value - this.Minimum) / range);
                using (SolidBrush brush = new SolidBrush(this.colorBar))
                {
                    e.Graphics.FillRectangle(brush, 1, 1, width, rect.Height - 2);
                }
            }
            // Drawn last so the filled bar never covers the border.
            ControlPaint.DrawBorder(e.Graphics, rect, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
