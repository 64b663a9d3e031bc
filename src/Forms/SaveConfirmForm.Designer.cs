namespace JukeDoX2.Forms
{
    partial class SaveConfirmForm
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
            this.buttonOverride = new JDButton();
            this.buttonSaveAs = new JDButton();
            this.buttonNoSave = new JDButton();
            this.buttonCancel = new JDButton();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.Location = new System.Drawing.Point(12, 15);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(232, 15);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "編集した内容を保存しますか？";
            // 
            // buttonOverride
            // 
            this.buttonOverride.AccessibleName = "上書き保存";
            this.buttonOverride.BackColor = System.Drawing.Color.Transparent;
            this.buttonOverride.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonOverride.Image = global::JukeDoX2.Properties.Resources.saveclose_nm;
            this.buttonOverride.ImageMouseDown = global::JukeDoX2.Properties.Resources.saveclose_cl;
            this.buttonOverride.ImageMouseEnter = global::JukeDoX2.Properties.Resources.saveclose_mo;
            this.buttonOverride.ImageNormal = global::JukeDoX2.Properties.Resources.saveclose_nm;
            this.buttonOverride.Location = new System.Drawing.Point(12, 48);
            this.buttonOverride.Name = "buttonOverride";
            this.buttonOverride.Pushed = false;
            this.buttonOverride.Size = new System.Drawing.Size(90, 30);
            this.buttonOverride.TabIndex = 1;
            this.buttonOverride.Text = "上書き保存(&S)";
            this.buttonOverride.UseVisualStyleBackColor = false;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.AccessibleName = "名前を付けて保存";
            this.buttonSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.buttonSaveAs.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonSaveAs.Image = global::JukeDoX2.Properties.Resources.save_nm;
            this.buttonSaveAs.ImageMouseDown = global::JukeDoX2.Properties.Resources.save_cl;
            this.buttonSaveAs.ImageMouseEnter = global::JukeDoX2.Properties.Resources.save_mo;
            this.buttonSaveAs.ImageNormal = global::JukeDoX2.Properties.Resources.save_nm;
            this.buttonSaveAs.Location = new System.Drawing.Point(108, 48);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Pushed = false;
            this.buttonSaveAs.Size = new System.Drawing.Size(90, 30);
            this.buttonSaveAs.TabIndex = 2;
            this.buttonSaveAs.Text = "名前を付けて保存(&A)";
            this.buttonSaveAs.UseVisualStyleBackColor = false;
            // 
            // buttonNoSave
            // 
            this.buttonNoSave.AccessibleName = "保存しない";
            this.buttonNoSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonNoSave.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNoSave.Image = global::JukeDoX2.Properties.Resources.nosaveclose_nm;
            this.buttonNoSave.ImageMouseDown = global::JukeDoX2.Properties.Resources.nosaveclose_cl;
            this.buttonNoSave.ImageMouseEnter = global::JukeDoX2.Properties.Resources.nosaveclose_mo;
            this.buttonNoSave.ImageNormal = global::JukeDoX2.Properties.Resources.nosaveclose_nm;
            this.buttonNoSave.Location = new System.Drawing.Point(204, 48);
            this.buttonNoSave.Name = "buttonNoSave";
            this.buttonNoSave.Pushed = false;
            this.buttonNoSave.Size = new System.Drawing.Size(90, 30);
            this.buttonNoSave.TabIndex = 3;
            this.buttonNoSave.Text = "保存しない(&N)";
            this.buttonNoSave.UseVisualStyleBackColor = false;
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
            this.buttonCancel.Location = new System.Drawing.Point(300, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // SaveConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(402, 90);
            this.ControlBox = false;
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOverride);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.buttonNoSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveConfirmForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存確認";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        private JDButton buttonOverride;
        private JDButton buttonSaveAs;
        private JDButton buttonNoSave;
        private JDButton buttonCancel;
    }
}
