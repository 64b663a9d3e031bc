/*
 * A button drawn only from a set of images, which it swaps as the mouse, the enabled state and a
 * toggled "pushed" flag change. Each click flips the pushed flag through ChangePushed, which
 * chooses between the pushed and unpushed image sets, using the current cursor position to decide
 * on the hover variant. The mouse and enabled-state handlers each pick one image from the pair
 * that matches the current pushed state. They do nothing when the base image they depend on has
 * not been set. OnPaint replaces the standard drawing with that single image, stretched over the
 * control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
/// <summary>
/// コントロールの枠に出来た黒線の除去対応、FlatAppearanceで変えれない分。
/// </summary>
namespace JukeDoX2.Forms
{
    public class JDButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// This is the toggle state that decides which image set the handlers use.
        /// </summary>
        private bool pushed;
        [Category("JDButton")]
        [Description("初期状態")]
        [DefaultValue(null)]
        public bool Pushed
        {
            get
            {
                return this.pushed;
            }
            // Only stores the flag. The shown image stays as it is until ChangePushed or a mouse
            // or enabled-state event picks a new one.
            set
            {
                this.pushed = value;
            }
        }

        private System.Drawing.Image imagePushed;
        [Category("JDButton")]
        [Description("押された後表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImagePushed
        {
            get
            {
                return this.imagePushed;
            }
            set
            {
                this.imagePushed = value;
            }
        }

        private System.Drawing.Image imagePushedMouseEnter;
        [Category("JDButton")]
        [Description("押された後マウスを上に置いた際に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImagePushedMouseEnter
        {
            get
            {
                return this.imagePushedMouseEnter;
            }
            set
            {
                this.imagePushedMouseEnter = value;
            }
        }

        private System.Drawing.Image imagePushedDisabled;
        [Category("JDButton")]
        [Description("押された後Disable状態の際に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImagePushedDisabled
        {
            get
            {
                return this.imagePushedDisabled;
            }
            set
            {
                this.imagePushedDisabled = value;
            }
        }

        private System.Drawing.Image imageNormal;
        [Category("JDButton")]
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
                // Unlike the other image setters, this one also shows the image at once, so the
                // button has a picture before any event fires.
                this.Image = value;
            }
        }

        private System.Drawing.Image imageMouseEnter;
        [Category("JDButton")]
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

        private System.Drawing.Image imageDisabled;
        [Category("JDButton")]
        [Description("Disableの際に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImageDisabled
        {
            get
            {
                return this.imageDisabled;
            }
            set
            {
                this.imageDisabled = value;
            }
        }

        private System.Drawing.Image imageMouseDown;
        [Category("JDButton")]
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

        private System.Drawing.Image imagePushedMouseDown;
        [Category("JDButton")]
        [Description("押された後マウスクリック中に表示する画像")]
        [DefaultValue(null)]
        public System.Drawing.Image ImagePushedMouseDown
        {
            get
            {
                return this.imagePushedMouseDown;
            }
            set
            {
                this.imagePushedMouseDown = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JDButton()
        {
            //Call the button mouse down/up event.
            this.MouseEnter += new System.EventHandler(this.MyButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MyButton_MouseLeave);
            this.EnabledChanged += new EventHandler(this.JDButton_EnabledChanged);
            this.Click += new EventHandler(this.JDButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JDButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.JDButton_MouseUp);
            // With Opaque off, the background is still painted before OnPaint. That background
            // shows through the transparent parts of the image and wherever no image is drawn.
            this.SetStyle(System.Windows.Forms.ControlStyles.Opaque, false);
        }

        /// <summary>
        /// プッシュボタンのフラグを指定する
        /// </summary>
        /// <param name="flag"></param>
        public void ChangePushed(bool flag)
        {
            // When turned on with no imagePushed set, the flag changes but the shown image does
            // not.
            this.pushed = flag;
            if (this.pushed)
            {
                if (imagePushed != null)
                {
                    // Reads the global cursor position and converts it to client coordinates. This
                    // way the hover choice reflects where the mouse is now, even when the method
                    // is called from code rather than a click.
                    System.Drawing.Point p = Control.MousePosition;
                    p = this.PointToClient(p);
                    Rectangle rect = this.ClientRectangle;

                    if (rect.Contains(p))
                    {
                        this.Image = imagePushedMouseEnter;
                    }
                    else
                    {
                        this.Image = imagePushed;
                    }
                }
            }
            else
            {
                System.Drawing.Point p = Control.MousePosition;
                p = this.PointToClient(p);

                if (this.ClientRectangle.Contains(p))
                {
                    this.Image = imageMouseEnter;
                }
                else
                {
                    this.Image = imageNormal;
                }
            }
        }

        /// <summary>
        /// Every click flips the pushed state and swaps the image to match.
        /// </summary>
        private void JDButton_Click(object sender, System.EventArgs e)
        {
            if (this.pushed)
            {
                ChangePushed(false);
            }
            else
            {
                ChangePushed(true);
            }

        }
        /// <summary>
        /// Does nothing unless a disabled image is set. Re-enabling goes back to the pushed or
        /// normal image, never the hover image, even if the cursor is over the button.
        /// </summary>
        private void JDButton_EnabledChanged(object sender, EventArgs e)
        {
            if (this.ImageDisabled != null)
            {
                if (this.Enabled)
                {
                    if (this.pushed && this.imagePushed != null)
                    {
                        this.Image = imagePushed;
                    }
                    else
                    {
                        this.Image = imageNormal;
                    }
                }
                else
                {
                    if (this.pushed && this.imagePushedDisabled != null)
                    {
                        this.Image = imagePushedDisabled;
                    }
                    else
                    {
                        this.Image = imageDisabled;
                    }
                }
            }
        }

        /// <summary>
        /// The pushed hover image is used only when the plain hover image is set too.
        /// </summary>
        private void MyButton_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.imageMouseEnter != null)
            {
                if (this.pushed && this.imagePushedMouseEnter != null)
                {
                    this.Image = imagePushedMouseEnter;
                }
                else
                {
                    this.Image = imageMouseEnter;
                }
            }
        }

        /// <summary>
        /// Requires both the normal and hover images, so a button with no hover image keeps
        /// whatever it is showing when the mouse leaves.
        /// </summary>
        private void MyButton_MouseLeave(object sender, System.EventArgs e)
        {
            if (this.imageNormal != null && this.imageMouseEnter != null)
            {
                if (this.pushed && this.imagePushed != null)
                {
                    this.Image = imagePushed;
                }
                else
                {
                    this.Image = imageNormal;
                }
            }
        }

        /// <summary>
        /// The pushed pressed image is used only when the plain pressed image is set too.
        /// </summary>
        private void JDButton_MouseDown(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            if (this.imageMouseDown != null)
            {
                if (this.pushed && this.imagePushedMouseDown != null)
                {
                    this.Image = imagePushedMouseDown;
                }
                else
                {
                    this.Image = imageMouseDown;
                }
            }
        }

        /// <summary>
        /// Restores the resting image for the current pushed state, not the hover image, even
        /// though the cursor is usually still over the button.
        /// </summary>
        private void JDButton_MouseUp(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            if (this.imageNormal != null)
            {
                if (this.pushed && this.imagePushed != null)
                {
                    this.Image = imagePushed;
                }
                else
                {
                    this.Image = imageNormal;
                }
            }
        }
        /// <summary>
        /// Does not call the base paint, so no text, border or focus cue is drawn. The image is
        /// stretched to fill the whole client area, and a null Image leaves only the background.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Image != null)
            {
                e.Graphics.DrawImage(this.Image, this.ClientRectangle);
            }
        }

    }
}
