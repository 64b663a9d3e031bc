using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// ジョグダイヤル(音量)。背景画像のダイヤルの上につまみ画像を値の角度に回して描く。
    /// The dial turns from -135 degrees (Minimum, lower left) through the top to +135 degrees
    /// (Maximum, lower right). Pressing or dragging with the left button sets Value from the
    /// angle of the pointer before the MouseDown/MouseMove events are raised.
    /// </summary>
    public class JDPanelJogDial : Panel
    {
        /// <summary>真上から左右への振れ幅(度)</summary>
        private const double SweepAngle = 135;

        private int minimum = 0;
        [Category("JDPanelJogDial")]
        [Description("最小値")]
        [DefaultValue(0)]
        public int Minimum
        {
            get
            {
                return this.minimum;
            }
            set
            {
                this.minimum = value;
            }
        }

        private int maximum = 10;
        [Category("JDPanelJogDial")]
        [Description("最大値")]
        [DefaultValue(10)]
        public int Maximum
        {
            get
            {
                return this.maximum;
            }
            set
            {
                this.maximum = value;
            }
        }

        private int step = 1;
        [Category("JDPanelJogDial")]
        [Description("1目盛りの値")]
        [DefaultValue(1)]
        public int Step
        {
            get
            {
                return this.step;
            }
            set
            {
                this.step = value;
            }
        }

        private int value = 0;
        [Category("JDPanelJogDial")]
        [Description("現在値")]
        [DefaultValue(0)]
        public int Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // The dial is redrawn for the new value straight away.
                this.value = value;
                SelectPicture(value);
            }
        }

        private Image imageTumami;
        [Category("JDPanelJogDial")]
        [Description("つまみの画像")]
        [DefaultValue(null)]
        public Image ImageTumami
        {
            get
            {
                return this.imageTumami;
            }
            set
            {
                this.imageTumami = value;
                this.Invalidate();
            }
        }

        /// <summary>表示中の値</summary>
        private int shownValue;

        /// <summary>
        /// 値に合わせてダイヤルの絵を切り替える
        /// </summary>
        /// <param name="value">表示する値</param>
        public virtual void SelectPicture(int value)
        {
            this.shownValue = value;
            this.Invalidate();
        }

        /// <summary>
        /// 値の位置を0(最小)から1(最大)の割合で返す。範囲外は端に収める。
        /// </summary>
        protected double Ratio(int value)
        {
            if (this.maximum <= this.minimum)
            {
                return 0;
            }
            return Math.Max(0, Math.Min(1, (double)(value - this.minimum) / (this.maximum - this.minimum)));
        }

        /// <summary>
        /// マウスの位置の角度から値を決める。真下の隙間では近い方の端になる。
        /// </summary>
        private void TurnTo(Point p)
        {
            double dx = p.X - this.ClientSize.Width / 2.0;
            double dy = p.Y - this.ClientSize.Height / 2.0;
            // 0 degrees is straight up, angles grow clockwise.
            double angle = Math.Atan2(dx, -dy) * 180 / Math.PI;
            angle = Math.Max(-SweepAngle, Math.Min(SweepAngle, angle));
            int steps = (int)Math.Round((angle + SweepAngle) / (2 * SweepAngle) * (this.maximum - this.minimum) / this.step);
            this.Value = Math.Min(this.maximum, this.minimum + steps * this.step);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TurnTo(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The dial only turns while the left button is held.
            if (e.Button == MouseButtons.Left)
            {
                TurnTo(e.Location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.imageTumami != null)
            {
                // The knob image is drawn over the whole dial, rotated about the centre.
                float cx = this.ClientSize.Width / 2f;
                float cy = this.ClientSize.Height / 2f;
                e.Graphics.TranslateTransform(cx, cy);
                e.Graphics.RotateTransform((float)(Ratio(this.shownValue) * 2 * SweepAngle - SweepAngle));
                e.Graphics.TranslateTransform(-cx, -cy);
                e.Graphics.DrawImage(this.imageTumami, this.ClientRectangle);
                e.Graphics.ResetTransform();
            }
        }
    }
}
