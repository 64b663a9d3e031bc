namespace JukeDoX2.Forms
{
    partial class LatestVersionForm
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
            this.labelDescription = new System.Windows.Forms.Label();
            this.linkLabelUrl = new System.Windows.Forms.LinkLabel();
            this.buttonClose = new JDButton();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(367, 30);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "JukeDoX2 の新しいバージョンが公開されています。\r\n下記のページからダウンロードしてください。";
            // 
            // linkLabelUrl
            // 
            this.linkLabelUrl.AutoSize = true;
            this.linkLabelUrl.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUrl.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linkLabelUrl.Location = new System.Drawing.Point(12, 56);
            this.linkLabelUrl.Name = "linkLabelUrl";
            this.linkLabelUrl.Size = new System.Drawing.Size(0, 15);
            this.linkLabelUrl.TabIndex = 1;
            this.linkLabelUrl.TabStop = true;
            this.linkLabelUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUrl_LinkClicked);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleName = "閉じる";
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Image = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.ImageMouseDown = global::JukeDoX2.Properties.Resources.close_cl;
            this.buttonClose.ImageMouseEnter = global::JukeDoX2.Properties.Resources.close_mo;
            this.buttonClose.ImageNormal = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.Location = new System.Drawing.Point(377, 92);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Pushed = false;
            this.buttonClose.Size = new System.Drawing.Size(90, 30);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // LatestVersionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(479, 134);
            this.ControlBox = false;
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.linkLabelUrl);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LatestVersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "最新版のお知らせ";
            this.Load += new System.EventHandler(this.LatestVersionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.LinkLabel linkLabelUrl;
        private JDButton buttonClose;
    }
}
