namespace JukeDoX2.Forms
{
    partial class ActivationOfflineForm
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
            this.labelSerial = new System.Windows.Forms.Label();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.labelHyphen = new System.Windows.Forms.Label();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.buttonOK = new JDButton();
            this.buttonCancel = new JDButton();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDescription.Location = new System.Drawing.Point(11, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(405, 26);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "ライセンスキー（8桁－8桁）を入力し、「認証する」ボタンを押してください。\r\nインターネットに接続していない環境でもユーザ認証を行うことができます。";
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.BackColor = System.Drawing.Color.Transparent;
            this.labelSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSerial.Location = new System.Drawing.Point(12, 54);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new System.Drawing.Size(91, 12);
            this.labelSerial.TabIndex = 1;
            this.labelSerial.Text = "ライセンスキー(&L)";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new System.Drawing.Point(119, 51);
            this.textBoxSerial.MaxLength = 8;
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new System.Drawing.Size(100, 19);
            this.textBoxSerial.TabIndex = 2;
            // 
            // labelHyphen
            // 
            this.labelHyphen.AutoSize = true;
            this.labelHyphen.BackColor = System.Drawing.Color.Transparent;
            this.labelHyphen.Location = new System.Drawing.Point(225, 54);
            this.labelHyphen.Name = "labelHyphen";
            this.labelHyphen.Size = new System.Drawing.Size(11, 12);
            this.labelHyphen.TabIndex = 3;
            this.labelHyphen.Text = "-";
            // 
            // textBoxID
            // 
            this.textBoxID.Location = new System.Drawing.Point(242, 51);
            this.textBoxID.MaxLength = 8;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(100, 19);
            this.textBoxID.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleName = "認証する";
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.Image = global::JukeDoX2.Properties.Resources.user_certify_nm;
            this.buttonOK.ImageMouseDown = global::JukeDoX2.Properties.Resources.user_certify_cl;
            this.buttonOK.ImageMouseEnter = global::JukeDoX2.Properties.Resources.user_certify_mo;
            this.buttonOK.ImageNormal = global::JukeDoX2.Properties.Resources.user_certify_nm;
            this.buttonOK.Location = new System.Drawing.Point(230, 88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Pushed = false;
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "認証する";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleName = "閉じる";
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::JukeDoX2.Properties.Resources.user_close_nm;
            this.buttonCancel.ImageMouseDown = global::JukeDoX2.Properties.Resources.user_close_cl;
            this.buttonCancel.ImageMouseEnter = global::JukeDoX2.Properties.Resources.user_close_mo;
            this.buttonCancel.ImageNormal = global::JukeDoX2.Properties.Resources.user_close_nm;
            this.buttonCancel.Location = new System.Drawing.Point(338, 88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // ActivationOfflineForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 130);
            this.ControlBox = false;
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelSerial);
            this.Controls.Add(this.textBoxSerial);
            this.Controls.Add(this.labelHyphen);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationOfflineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オフライン認証";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.TextBox textBoxSerial;
        private System.Windows.Forms.Label labelHyphen;
        private System.Windows.Forms.TextBox textBoxID;
        private JDButton buttonOK;
        private JDButton buttonCancel;
    }
}
