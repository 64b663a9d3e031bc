/*
 * A toolbar drop-down button that swaps its Image among three pictures. The constructor hooks the
 * button's own mouse events: entering shows the mouse-enter picture, pressing shows the mouse-down
 * picture, and releasing returns to the mouse-enter picture. Leaving restores the normal picture.
 * Only ImageNormal is shown as soon as it is set; the other two are stored until their event
 * fires. Every handler keeps the current image when its picture is null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// ツールバーのドロップダウンボタン。JDButtonと同じく、通常・マウスオーバー・クリック中で
    /// 画像を切り替える。
    /// </summary>
    public class JDToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Restored on MouseLeave.
        /// </summary>
        private System.Drawing.Image imageNormal;
        [Category("JDToolStripDropDownButton")]
        [Description("通常表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImageNormal
        {
            get
            {
                return this.imageNormal;
            }
            set
            {
                this.imageNormal = value;
                // Shown straight away, as with JDButton.
                this.Image = value;
            }
        }

        /// <summary>
        /// Shown on MouseEnter and again on MouseUp.
        /// </summary>
        private System.Drawing.Image imageMouseEnter;
        [Category("JDToolStripDropDownButton")]
        [Description("マウスを上に置いた際に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImageMouseEnter
        {
            get
            {
                return this.imageMouseEnter;
            }
            set
            {
                this.imageMouseEnter = value;
            }
        }

        /// <summary>
        /// Shown while a button is held down over the item.
        /// </summary>
        private System.Drawing.Image imageMouseDown;
        [Category("JDToolStripDropDownButton")]
        [Description("マウスクリック中に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImageMouseDown
        {
            get
            {
                return this.imageMouseDown;
            }
            set
            {
                this.imageMouseDown = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JDToolStripDropDownButton()
        {
            // The handlers stay attached for the button's lifetime, so the swapping needs no
            // further calls from the owner.
            this.MouseEnter += new EventHandler(this.JDToolStripDropDownButton_MouseEnter);
            this.MouseLeave += new EventHandler(this.JDToolStripDropDownButton_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.JDToolStripDropDownButton_MouseDown);
            this.MouseUp += new MouseEventHandler(this.JDToolStripDropDownButton_MouseUp);
        }

        private void JDToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            // With no mouse-enter picture, hovering keeps the image already shown.
            if (this.imageMouseEnter != null)
            {
                this.Image = this.imageMouseEnter;
            }
        }

        private void JDToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            // If ImageNormal is null, the last hover or press picture stays after the pointer
            // leaves.
            if (this.imageNormal != null)
            {
                this.Image = this.imageNormal;
            }
        }

        private void JDToolStripDropDownButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.imageMouseDown != null)
            {
                this.Image = this.imageMouseDown;
            }
        }

        private void JDToolStripDropDownButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The pointer is still over the button after the click.
            if (this.imageMouseEnter != null)
            {
                // Without a mouse-enter picture, the mouse-down picture stays shown until the
                // pointer leaves.
                this.Image = this.imageMouseEnter;
            }
        }
    }
}
