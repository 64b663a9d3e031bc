namespace JukeDoX2.Forms
{
    partial class SplitRecForm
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
            this.checkBoxCR = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriodJ = new System.Windows.Forms.CheckBox();
            this.checkBoxCommaJ = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxComma = new System.Windows.Forms.CheckBox();
            this.checkBoxOther = new System.Windows.Forms.CheckBox();
            this.textBoxOther = new System.Windows.Forms.TextBox();
            this.buttonOK = new JDButton();
            this.buttonCancel = new JDButton();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(281, 12);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "区切り文字を選択してください。区切りごとに録音します。";
            // 
            // checkBoxCR
            // 
            this.checkBoxCR.AutoSize = true;
            this.checkBoxCR.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCR.Checked = true;
            this.checkBoxCR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCR.Location = new System.Drawing.Point(14, 34);
            this.checkBoxCR.Name = "checkBoxCR";
            this.checkBoxCR.Size = new System.Drawing.Size(65, 16);
            this.checkBoxCR.TabIndex = 1;
            this.checkBoxCR.Text = "改行(&R)";
            this.checkBoxCR.UseVisualStyleBackColor = false;
            // 
            // checkBoxPeriodJ
            // 
            this.checkBoxPeriodJ.AutoSize = true;
            this.checkBoxPeriodJ.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPeriodJ.Location = new System.Drawing.Point(14, 56);
            this.checkBoxPeriodJ.Name = "checkBoxPeriodJ";
            this.checkBoxPeriodJ.Size = new System.Drawing.Size(83, 16);
            this.checkBoxPeriodJ.TabIndex = 2;
            this.checkBoxPeriodJ.Text = "句点「。」(&J)";
            this.checkBoxPeriodJ.UseVisualStyleBackColor = false;
            // 
            // checkBoxCommaJ
            // 
            this.checkBoxCommaJ.AutoSize = true;
            this.checkBoxCommaJ.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCommaJ.Location = new System.Drawing.Point(150, 56);
            this.checkBoxCommaJ.Name = "checkBoxCommaJ";
            this.checkBoxCommaJ.Size = new System.Drawing.Size(84, 16);
            this.checkBoxCommaJ.TabIndex = 3;
            this.checkBoxCommaJ.Text = "読点「、」(&K)";
            this.checkBoxCommaJ.UseVisualStyleBackColor = false;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPeriod.Location = new System.Drawing.Point(14, 78);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.Size = new System.Drawing.Size(107, 16);
            this.checkBoxPeriod.TabIndex = 4;
            this.checkBoxPeriod.Text = "ピリオド「.」(&P)";
            this.checkBoxPeriod.UseVisualStyleBackColor = false;
            // 
            // checkBoxComma
            // 
            this.checkBoxComma.AutoSize = true;
            this.checkBoxComma.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxComma.Location = new System.Drawing.Point(150, 78);
            this.checkBoxComma.Name = "checkBoxComma";
            this.checkBoxComma.Size = new System.Drawing.Size(100, 16);
            this.checkBoxComma.TabIndex = 5;
            this.checkBoxComma.Text = "カンマ「,」(&C)";
            this.checkBoxComma.UseVisualStyleBackColor = false;
            // 
            // checkBoxOther
            // 
            this.checkBoxOther.AutoSize = true;
            this.checkBoxOther.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxOther.Location = new System.Drawing.Point(14, 102);
            this.checkBoxOther.Name = "checkBoxOther";
            this.checkBoxOther.Size = new System.Drawing.Size(74, 16);
            this.checkBoxOther.TabIndex = 6;
            this.checkBoxOther.Text = "その他(&O)";
            this.checkBoxOther.UseVisualStyleBackColor = false;
            this.checkBoxOther.CheckedChanged += new System.EventHandler(this.checkBoxOther_CheckedChanged);
            // 
            // textBoxOther
            // 
            this.textBoxOther.Enabled = false;
            this.textBoxOther.Location = new System.Drawing.Point(150, 100);
            this.textBoxOther.Name = "textBoxOther";
            this.textBoxOther.Size = new System.Drawing.Size(140, 19);
            this.textBoxOther.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleName = "OK";
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = global::JukeDoX2.Properties.Resources.ok_nm;
            this.buttonOK.ImageMouseDown = global::JukeDoX2.Properties.Resources.ok_cl;
            this.buttonOK.ImageMouseEnter = global::JukeDoX2.Properties.Resources.ok_mo;
            this.buttonOK.ImageNormal = global::JukeDoX2.Properties.Resources.ok_nm;
            this.buttonOK.Location = new System.Drawing.Point(104, 134);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Pushed = false;
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleName = "キャンセル";
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::JukeDoX2.Properties.Resources.cancel_nm;
            this.buttonCancel.ImageMouseDown = global::JukeDoX2.Properties.Resources.cancel_cl;
            this.buttonCancel.ImageMouseEnter = global::JukeDoX2.Properties.Resources.cancel_mo;
            this.buttonCancel.ImageNormal = global::JukeDoX2.Properties.Resources.cancel_nm;
            this.buttonCancel.Location = new System.Drawing.Point(200, 134);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // SplitRecForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(302, 176);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxCR);
            this.Controls.Add(this.checkBoxPeriodJ);
            this.Controls.Add(this.checkBoxCommaJ);
            this.Controls.Add(this.checkBoxPeriod);
            this.Controls.Add(this.checkBoxComma);
            this.Controls.Add(this.checkBoxOther);
            this.Controls.Add(this.textBoxOther);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitRecForm";
            this.ShowInTaskbar = false;
            this.Text = "区切り録音";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        public System.Windows.Forms.CheckBox checkBoxCR;
        public System.Windows.Forms.CheckBox checkBoxPeriodJ;
        public System.Windows.Forms.CheckBox checkBoxCommaJ;
        public System.Windows.Forms.CheckBox checkBoxPeriod;
        public System.Windows.Forms.CheckBox checkBoxComma;
        public System.Windows.Forms.CheckBox checkBoxOther;
        public System.Windows.Forms.TextBox textBoxOther;
        private JDButton buttonOK;
        private JDButton buttonCancel;
    }
}
