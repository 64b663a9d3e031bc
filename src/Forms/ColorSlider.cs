/*
 * A custom-drawn horizontal slider that holds an integer Value between Minimum and Maximum. Mouse
 * presses, drags and arrow or page keys all go through ChangeValue, which clamps the value, stores
 * it, repaints, and raises Scroll only when the value really changed. The property setters change
 * the fields and repaint without raising Scroll. ValueFromX maps a pointer X to a value, and
 * OnPaint maps the value back to a thumb position, and both use the same usable width of
 * ClientSize.Width minus ThumbWidth. Painting draws the whole bar, then the elapsed part up to the
 * thumb centre, then the thumb, then a focus rectangle when focused.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 色付きのスライダー。設定タブの各トラックバーに使う。
    /// The bar left of the thumb is drawn in the Elapsed colours, the rest in the Bar colours.
    /// Scroll is raised only when the user (mouse or keys) changes Value.
    /// </summary>
    public class ColorSlider : Control
    {
        /// <summary>つまみの幅</summary>
        private const int ThumbWidth = 10;

        /// <summary>
        /// Backing field for Value, which the Minimum and Maximum setters and ChangeValue keep
        /// inside the range.
        /// </summary>
        private int value = 0;
        [Category("ColorSlider")]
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
                // Like TrackBar, a value outside Minimum..Maximum is refused.
                if (value < this.minimum || value > this.maximum)
                {
                    throw new ArgumentOutOfRangeException("Value");
                }
                // A value set in code repaints the control but raises no Scroll event.
                this.value = value;
                this.Invalidate();
            }
        }

        private int minimum = 0;
        [Category("ColorSlider")]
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
                // The current value is pulled into the new range.
                this.minimum = value;
                // The value is pulled up to the new minimum, so a value of 3 becomes 10 when
                // Minimum is set to 10, without raising Scroll.
                if (this.value < value)
                {
                    this.value = value;
                }
                this.Invalidate();
            }
        }

        private int maximum = 100;
        [Category("ColorSlider")]
        [Description("最大値")]
        [DefaultValue(100)]
        public int Maximum
        {
            get
            {
                return this.maximum;
            }
            set
            {
                this.maximum = value;
                // The value is pulled down to the new maximum, so a value of 80 becomes 50 when
                // Maximum is set to 50.
                if (this.value > value)
                {
                    this.value = value;
                }
                this.Invalidate();
            }
        }

        private uint smallChange = 1;
        [Category("ColorSlider")]
        [Description("矢印キーで動く量")]
        [DefaultValue(typeof(uint), "1")]
        public uint SmallChange
        {
            get
            {
                return this.smallChange;
            }
            set
            {
                this.smallChange = value;
            }
        }

        private uint largeChange = 5;
        [Category("ColorSlider")]
        [Description("PageUp/PageDownキーで動く量")]
        [DefaultValue(typeof(uint), "5")]
        public uint LargeChange
        {
            get
            {
                return this.largeChange;
            }
            set
            {
                this.largeChange = value;
            }
        }

        private Color barInnerColor = Color.LightSkyBlue;
        [Category("ColorSlider")]
        [Description("バーの塗りつぶし色")]
        public Color BarInnerColor
        {
            get
            {
                return this.barInnerColor;
            }
            set
            {
                this.barInnerColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// This colour also outlines the thumb in OnPaint.
        /// </summary>
        private Color barOuterColor = Color.SteelBlue;
        [Category("ColorSlider")]
        [Description("バーの枠の色")]
        public Color BarOuterColor
        {
            get
            {
                return this.barOuterColor;
            }
            set
            {
                this.barOuterColor = value;
                this.Invalidate();
            }
        }

        private Color elapsedInnerColor = Color.LightGreen;
        [Category("ColorSlider")]
        [Description("つまみまでのバーの塗りつぶし色")]
        public Color ElapsedInnerColor
        {
            get
            {
                return this.elapsedInnerColor;
            }
            set
            {
                this.elapsedInnerColor = value;
                this.Invalidate();
            }
        }

        private Color elapsedOuterColor = Color.Green;
        [Category("ColorSlider")]
        [Description("つまみまでのバーの枠の色")]
        public Color ElapsedOuterColor
        {
            get
            {
                return this.elapsedOuterColor;
            }
            set
            {
                this.elapsedOuterColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The rounding is the arc width and height, and RoundRect caps it at the rectangle's size.
        /// </summary>
        private Size borderRoundRectSize = new Size(8, 8);
        [Category("ColorSlider")]
        [Description("バーの角の丸み")]
        public Size BorderRoundRectSize
        {
            get
            {
                return this.borderRoundRectSize;
            }
            set
            {
                this.borderRoundRectSize = value;
                this.Invalidate();
            }
        }

        private Size thumbRoundRectSize = new Size(8, 8);
        [Category("ColorSlider")]
        [Description("つまみの角の丸み")]
        public Size ThumbRoundRectSize
        {
            get
            {
                return this.thumbRoundRectSize;
            }
            set
            {
                this.thumbRoundRectSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ユーザー操作で値が変わった時のイベント
        /// </summary>
        public event ScrollEventHandler Scroll;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorSlider()
        {
            // SupportsTransparentBackColor lets the designer set BackColor to Transparent.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// ユーザー操作で値を変える。範囲内に収め、変わった時だけScrollを起こす。
        /// </summary>
        private void ChangeValue(int newValue, ScrollEventType type)
        {
            // Clamps the result to the range, so with range 0..100, value 98 and SmallChange 5 the
            // target 103 becomes 100.
            newValue = Math.Max(this.minimum, Math.Min(this.maximum, newValue));
            // An unchanged value returns early, so pressing Right at Maximum or dragging within
            // one step causes no repaint and no event.
            if (newValue == this.value)
            {
                return;
            }
            this.value = newValue;
            this.Invalidate();
            // Scroll is null when nothing subscribes.
            if (Scroll != null)
            {
                Scroll(this, new ScrollEventArgs(type, newValue));
            }
        }

        /// <summary>
        /// X座標から値を求める。つまみの中心が動ける幅を最小値から最大値に割り当てる。
        /// </summary>
        private int ValueFromX(int x)
        {
            // The usable width is where the thumb's left edge can go, so a width of 110 gives 100
            // pixels.
            int range = this.ClientSize.Width - ThumbWidth;
            if (range <= 0)
            {
                // When the control is no wider than the thumb, every X maps to Minimum, which also
                // prevents a division by zero.
                return this.minimum;
            }
            // Half the thumb width is subtracted so the pointer sits at the thumb centre: with
            // width 110 and range 0..100, x = 55 gives (55 - 5) * 100 / 100 = 50. X values beyond
            // either end give out-of-range results that ChangeValue clamps.
            return this.minimum + (int)Math.Round((double)(x - ThumbWidth / 2) * (this.maximum - this.minimum) / range);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Taking focus lets arrow keys reach this slider after a click, and capturing the
                // mouse keeps MouseMove events arriving while dragging outside the bounds.
                this.Focus();
                this.Capture = true;
                ChangeValue(ValueFromX(e.X), ScrollEventType.ThumbTrack);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The thumb follows the pointer while the left button is held.
            if (e.Button == MouseButtons.Left)
            {
                ChangeValue(ValueFromX(e.X), ScrollEventType.ThumbTrack);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Capture is released for any button.
            this.Capture = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Arrow keys are marked as input keys so they reach OnKeyDown instead of being used to
        /// move focus between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Arrows move by SmallChange, PageUp/PageDown by LargeChange.
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Up:
                    // Up increases the value in the same way as Right, and Down decreases it like
                    // Left.
                    ChangeValue(this.value + (int)this.smallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.Left:
                case Keys.Down:
                    ChangeValue(this.value - (int)this.smallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.PageUp:
                    ChangeValue(this.value + (int)this.largeChange, ScrollEventType.LargeIncrement);
                    break;
                case Keys.PageDown:
                    ChangeValue(this.value - (int)this.largeChange, ScrollEventType.LargeDecrement);
                    break;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Repaints so the focus rectangle appears; OnLostFocus repaints to remove it.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            this.Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 角の丸い四角形のパスを作る
        /// </summary>
        private static GraphicsPath RoundRect(Rectangle r, Size round)
        {
            // Caps the arc size at the rectangle size and keeps it at least 1, so an 8x8 rounding
            // on a 9x4 rectangle uses 8x4 arcs.
            int w = Math.Max(1, Math.Min(round.Width, r.Width));
            int h = Math.Max(1, Math.Min(round.Height, r.Height));
            GraphicsPath path = new GraphicsPath();
            // Arcs go clockwise from the top-left corner, and CloseFigure joins them with straight
            // edges.
            path.AddArc(r.Left, r.Top, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 角の丸い四角形を塗りつぶして枠を描く
        /// </summary>
        private static void DrawRoundRect(Graphics g, Rectangle r, Size round, Color inner, Color outer)
        {
            using (GraphicsPath path = RoundRect(r, round))
            using (SolidBrush brush = new SolidBrush(inner))
            using (Pen pen = new Pen(outer))
            {
                // Filling comes before outlining so the fill doesn't cover the border.
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The bar is a third of the height, centred; the thumb spans the height.
            int barHeight = Math.Max(4, this.ClientSize.Height / 3);
            // The bar starts half a thumb width in, so its ends line up with the thumb centre at
            // Minimum and Maximum, and it is one pixel short so the right outline stays inside the
            // control.
            Rectangle bar = new Rectangle(ThumbWidth / 2, (this.ClientSize.Height - barHeight) / 2,
                Math.Max(1, this.ClientSize.Width - ThumbWidth - 1), barHeight);
            int range = this.maximum - this.minimum;
            // The long cast keeps the product from overflowing. With width 110, range 0..100 and
            // value 50 the result is 50 * 100 / 100 = 50, so the thumb's left edge is at 50 and
            // its centre at 55. An empty range puts the thumb at the left edge.
            int thumbX = range <= 0 ? 0 :
                (int)((long)(this.value - this.minimum) * (this.ClientSize.Width - ThumbWidth) / range);

            DrawRoundRect(g, bar, this.borderRoundRectSize, this.barInnerColor, this.barOuterColor);
            // The elapsed width works out to thumbX, so at Minimum it is 0 and the next check
            // skips drawing it.
            Rectangle elapsed = new Rectangle(bar.Left, bar.Top, thumbX + ThumbWidth / 2 - bar.Left, bar.Height);
            if (elapsed.Width > 0)
            {
                DrawRoundRect(g, elapsed, this.borderRoundRectSize, this.elapsedInnerColor, this.elapsedOuterColor);
            }

            // The thumb is inset one pixel at the top and made shorter and narrower so its outline
            // stays inside the client area.
            Rectangle thumb = new Rectangle(thumbX, 1, ThumbWidth - 1, this.ClientSize.Height - 3);
            // The thumb fill is always white, and its border uses BarOuterColor.
            DrawRoundRect(g, thumb, this.thumbRoundRectSize, Color.White, this.barOuterColor);

            if (this.Focused)
            {
                // The focus rectangle covers the whole client area, over the bar and the thumb.
                ControlPaint.DrawFocusRectangle(g, this.ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
