namespace JukeDoX2.Forms
{
    partial class SlertControlForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonPrev = new JDButton();
            this.buttonRewind = new JDButton();
            this.buttonPlay = new JDButton();
            this.buttonStop = new JDButton();
            this.buttonFastForward = new JDButton();
            this.buttonNext = new JDButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // buttonPrev
            // 
            this.buttonPrev.AccessibleName = "前のファイル";
            this.buttonPrev.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrev.Image = global::JukeDoX2.Properties.Resources.skipR_nm;
            this.buttonPrev.ImageMouseDown = global::JukeDoX2.Properties.Resources.skipR_cl;
            this.buttonPrev.ImageMouseEnter = global::JukeDoX2.Properties.Resources.skipR_mo;
            this.buttonPrev.ImageNormal = global::JukeDoX2.Properties.Resources.skipR_nm;
            this.buttonPrev.Location = new System.Drawing.Point(6, 11);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Pushed = false;
            this.buttonPrev.Size = new System.Drawing.Size(30, 30);
            this.buttonPrev.TabIndex = 0;
            this.buttonPrev.Text = "|<";
            this.toolTip1.SetToolTip(this.buttonPrev, "前のファイル");
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonRewind
            // 
            this.buttonRewind.AccessibleName = "前のチャプター";
            this.buttonRewind.BackColor = System.Drawing.Color.Transparent;
            this.buttonRewind.Image = global::JukeDoX2.Properties.Resources.rewind_nm;
            this.buttonRewind.ImageMouseDown = global::JukeDoX2.Properties.Resources.rewind_cl;
            this.buttonRewind.ImageMouseEnter = global::JukeDoX2.Properties.Resources.rewind_mo;
            this.buttonRewind.ImageNormal = global::JukeDoX2.Properties.Resources.rewind_nm;
            this.buttonRewind.Location = new System.Drawing.Point(42, 11);
            this.buttonRewind.Name = "buttonRewind";
            this.buttonRewind.Pushed = false;
            this.buttonRewind.Size = new System.Drawing.Size(30, 30);
            this.buttonRewind.TabIndex = 1;
            this.buttonRewind.Text = "<<";
            this.toolTip1.SetToolTip(this.buttonRewind, "前のチャプター");
            this.buttonRewind.UseVisualStyleBackColor = false;
            this.buttonRewind.Click += new System.EventHandler(this.buttonRewind_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.AccessibleName = "再生";
            this.buttonPlay.BackColor = System.Drawing.Color.Transparent;
            this.buttonPlay.Image = global::JukeDoX2.Properties.Resources.play_nm;
            this.buttonPlay.ImageMouseDown = global::JukeDoX2.Properties.Resources.play_cl;
            this.buttonPlay.ImageMouseEnter = global::JukeDoX2.Properties.Resources.play_mo;
            this.buttonPlay.ImageNormal = global::JukeDoX2.Properties.Resources.play_nm;
            this.buttonPlay.Location = new System.Drawing.Point(78, 6);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Pushed = false;
            this.buttonPlay.Size = new System.Drawing.Size(40, 40);
            this.buttonPlay.TabIndex = 2;
            this.buttonPlay.Text = "再生";
            this.toolTip1.SetToolTip(this.buttonPlay, "再生");
            this.buttonPlay.UseVisualStyleBackColor = false;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.AccessibleName = "停止";
            this.buttonStop.BackColor = System.Drawing.Color.Transparent;
            this.buttonStop.Image = global::JukeDoX2.Properties.Resources.stop_nm1;
            this.buttonStop.ImageMouseDown = global::JukeDoX2.Properties.Resources.stop_cl;
            this.buttonStop.ImageMouseEnter = global::JukeDoX2.Properties.Resources.stop_mo;
            this.buttonStop.ImageNormal = global::JukeDoX2.Properties.Resources.stop_nm1;
            this.buttonStop.Location = new System.Drawing.Point(124, 6);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Pushed = false;
            this.buttonStop.Size = new System.Drawing.Size(40, 40);
            this.buttonStop.TabIndex = 3;
            this.buttonStop.Text = "停止";
            this.toolTip1.SetToolTip(this.buttonStop, "停止");
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonFastForward
            // 
            this.buttonFastForward.AccessibleName = "次のチャプター";
            this.buttonFastForward.BackColor = System.Drawing.Color.Transparent;
            this.buttonFastForward.Image = global::JukeDoX2.Properties.Resources.forward_nm;
            this.buttonFastForward.ImageMouseDown = global::JukeDoX2.Properties.Resources.forward_cl;
            this.buttonFastForward.ImageMouseEnter = global::JukeDoX2.Properties.Resources.forward_mo;
            this.buttonFastForward.ImageNormal = global::JukeDoX2.Properties.Resources.forward_nm;
            this.buttonFastForward.Location = new System.Drawing.Point(170, 11);
            this.buttonFastForward.Name = "buttonFastForward";
            this.buttonFastForward.Pushed = false;
            this.buttonFastForward.Size = new System.Drawing.Size(30, 30);
            this.buttonFastForward.TabIndex = 4;
            this.buttonFastForward.Text = ">>";
            this.toolTip1.SetToolTip(this.buttonFastForward, "次のチャプター");
            this.buttonFastForward.UseVisualStyleBackColor = false;
            this.buttonFastForward.Click += new System.EventHandler(this.buttonFastForward_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleName = "次のファイル";
            this.buttonNext.BackColor = System.Drawing.Color.Transparent;
            this.buttonNext.Image = global::JukeDoX2.Properties.Resources.skipF_nm;
            this.buttonNext.ImageMouseDown = global::JukeDoX2.Properties.Resources.skipF_cl;
            this.buttonNext.ImageMouseEnter = global::JukeDoX2.Properties.Resources.skipF_mo;
            this.buttonNext.ImageNormal = global::JukeDoX2.Properties.Resources.skipF_nm;
            this.buttonNext.Location = new System.Drawing.Point(206, 11);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Pushed = false;
            this.buttonNext.Size = new System.Drawing.Size(30, 30);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = ">|";
            this.toolTip1.SetToolTip(this.buttonNext, "次のファイル");
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // SlertControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.metal_texture_long;
            this.ClientSize = new System.Drawing.Size(242, 52);
            this.ControlBox = false;
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonRewind);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonFastForward);
            this.Controls.Add(this.buttonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlertControlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JukeDoX2";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private JDButton buttonPrev;
        private JDButton buttonRewind;
        public JDButton buttonPlay;
        private JDButton buttonStop;
        private JDButton buttonFastForward;
        private JDButton buttonNext;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
