namespace JukeDoX2.Forms
{
    partial class ActivationOnlineForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationOnlineForm));
            this.buttonCancel = new JDButton();
            this.buttonOK = new JDButton();
            this.labelShop = new System.Windows.Forms.Label();
            this.textBoxShop = new System.Windows.Forms.TextBox();
            this.labelEmailConfirm = new System.Windows.Forms.Label();
            this.textBoxEmailConfirm = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textBoxTel = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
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
            this.buttonCancel.Location = new System.Drawing.Point(363, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleName = "認証する";
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.Image = global::JukeDoX2.Properties.Resources.user_certify_nm;
            this.buttonOK.ImageMouseDown = global::JukeDoX2.Properties.Resources.user_certify_cl;
            this.buttonOK.ImageMouseEnter = global::JukeDoX2.Properties.Resources.user_certify_mo;
            this.buttonOK.ImageNormal = global::JukeDoX2.Properties.Resources.user_certify_nm;
            this.buttonOK.Location = new System.Drawing.Point(255, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Pushed = false;
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 28;
            this.buttonOK.Text = "認証する";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelShop
            // 
            this.labelShop.AutoSize = true;
            this.labelShop.BackColor = System.Drawing.Color.Transparent;
            this.labelShop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelShop.Location = new System.Drawing.Point(12, 216);
            this.labelShop.Name = "labelShop";
            this.labelShop.Size = new System.Drawing.Size(56, 12);
            this.labelShop.TabIndex = 26;
            this.labelShop.Text = "購入先(&S)";
            // 
            // textBoxShop
            // 
            this.textBoxShop.Location = new System.Drawing.Point(119, 213);
            this.textBoxShop.MaxLength = 100;
            this.textBoxShop.Name = "textBoxShop";
            this.textBoxShop.Size = new System.Drawing.Size(334, 19);
            this.textBoxShop.TabIndex = 27;
            // 
            // labelEmailConfirm
            // 
            this.labelEmailConfirm.AutoSize = true;
            this.labelEmailConfirm.BackColor = System.Drawing.Color.Transparent;
            this.labelEmailConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEmailConfirm.Location = new System.Drawing.Point(12, 191);
            this.labelEmailConfirm.Name = "labelEmailConfirm";
            this.labelEmailConfirm.Size = new System.Drawing.Size(99, 12);
            this.labelEmailConfirm.TabIndex = 24;
            this.labelEmailConfirm.Text = "E-Mail(確認用)(&C)";
            // 
            // textBoxEmailConfirm
            // 
            this.textBoxEmailConfirm.Location = new System.Drawing.Point(119, 188);
            this.textBoxEmailConfirm.MaxLength = 256;
            this.textBoxEmailConfirm.Name = "textBoxEmailConfirm";
            this.textBoxEmailConfirm.Size = new System.Drawing.Size(334, 19);
            this.textBoxEmailConfirm.TabIndex = 25;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEmail.Location = new System.Drawing.Point(12, 166);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(54, 12);
            this.labelEmail.TabIndex = 22;
            this.labelEmail.Text = "E-Mail(&E)";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(119, 163);
            this.textBoxEmail.MaxLength = 256;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(334, 19);
            this.textBoxEmail.TabIndex = 23;
            // 
            // labelTel
            // 
            this.labelTel.AutoSize = true;
            this.labelTel.BackColor = System.Drawing.Color.Transparent;
            this.labelTel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTel.Location = new System.Drawing.Point(12, 141);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(68, 12);
            this.labelTel.TabIndex = 20;
            this.labelTel.Text = "電話番号(&T)";
            // 
            // textBoxTel
            // 
            this.textBoxTel.Location = new System.Drawing.Point(119, 138);
            this.textBoxTel.MaxLength = 40;
            this.textBoxTel.Name = "textBoxTel";
            this.textBoxTel.Size = new System.Drawing.Size(334, 19);
            this.textBoxTel.TabIndex = 21;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAddress.Location = new System.Drawing.Point(12, 116);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(45, 12);
            this.labelAddress.TabIndex = 18;
            this.labelAddress.Text = "住所(&A)";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(119, 113);
            this.textBoxAddress.MaxLength = 100;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(334, 19);
            this.textBoxAddress.TabIndex = 19;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDescription.Location = new System.Drawing.Point(11, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(442, 65);
            this.labelDescription.TabIndex = 15;
            this.labelDescription.Text = "お客様の情報を全て入力し、「認証する」ボタンを押してください。(全て必須項目です)\r\n入力された情報、及びご使用のPC情報が弊社に送信され、認証が完了します。\r\n\r\n※入力されたお客様の個人情報の取り扱いは、弊社プライバシーポリシーに基づき\r\n\u3000厳正に取り扱います。";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelName.Location = new System.Drawing.Point(12, 91);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(45, 12);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "名前(&N)";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(119, 88);
            this.textBoxName.MaxLength = 40;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(334, 19);
            this.textBoxName.TabIndex = 17;
            // 
            // ActivationOnlineForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(469, 287);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelShop);
            this.Controls.Add(this.textBoxShop);
            this.Controls.Add(this.labelEmailConfirm);
            this.Controls.Add(this.textBoxEmailConfirm);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.textBoxTel);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationOnlineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オンライン認証";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private JDButton buttonCancel;
        private JDButton buttonOK;
        private System.Windows.Forms.Label labelShop;
        private System.Windows.Forms.TextBox textBoxShop;
        private System.Windows.Forms.Label labelEmailConfirm;
        private System.Windows.Forms.TextBox textBoxEmailConfirm;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.TextBox textBoxTel;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
    }
}
