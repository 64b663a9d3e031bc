namespace JukeDoX2.Forms
{
    partial class ProcessingForm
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
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.labelMain = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.progressBarPercentage = new System.Windows.Forms.ProgressBar();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.buttonCancel = new JDButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLoading.Image = global::JukeDoX2.Properties.Resources.desktopicon;
            this.pictureBoxLoading.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLoading.TabIndex = 0;
            this.pictureBoxLoading.TabStop = false;
            // 
            // labelMain
            // 
            this.labelMain.AutoEllipsis = true;
            this.labelMain.BackColor = System.Drawing.Color.Transparent;
            this.labelMain.Location = new System.Drawing.Point(72, 12);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(360, 14);
            this.labelMain.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Location = new System.Drawing.Point(72, 30);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(360, 52);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "処理中です...";
            // 
            // progressBarPercentage
            // 
            this.progressBarPercentage.Location = new System.Drawing.Point(12, 90);
            this.progressBarPercentage.Name = "progressBarPercentage";
            this.progressBarPercentage.Size = new System.Drawing.Size(370, 18);
            this.progressBarPercentage.TabIndex = 3;
            // 
            // labelPercentage
            // 
            this.labelPercentage.BackColor = System.Drawing.Color.Transparent;
            this.labelPercentage.Location = new System.Drawing.Point(388, 93);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(44, 12);
            this.labelPercentage.TabIndex = 4;
            this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleName = "キャンセル";
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.Image = global::JukeDoX2.Properties.Resources.cancel_nm;
            this.buttonCancel.ImageMouseDown = global::JukeDoX2.Properties.Resources.cancel_cl;
            this.buttonCancel.ImageMouseEnter = global::JukeDoX2.Properties.Resources.cancel_mo;
            this.buttonCancel.ImageNormal = global::JukeDoX2.Properties.Resources.cancel_nm;
            this.buttonCancel.Location = new System.Drawing.Point(342, 118);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ProcessingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 160);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxLoading);
            this.Controls.Add(this.labelMain);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.progressBarPercentage);
            this.Controls.Add(this.labelPercentage);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "処理中";
            this.VisibleChanged += new System.EventHandler(this.ProcessingForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.PictureBox pictureBoxLoading;
        public System.Windows.Forms.Label labelMain;
        public System.Windows.Forms.Label labelDescription;
        public System.Windows.Forms.ProgressBar progressBarPercentage;
        public System.Windows.Forms.Label labelPercentage;
        private JDButton buttonCancel;
    }
}
