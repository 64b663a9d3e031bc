namespace JukeDoX2.Forms
{
    partial class listViewVoicePriorityForm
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
            this.listViewVoicePriority = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCulture = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLanguage = new System.Windows.Forms.ColumnHeader();
            this.buttonUp = new JDButton();
            this.buttonDown = new JDButton();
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
            this.labelDescription.Size = new System.Drawing.Size(389, 24);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "文章のロケール情報に合う音声が複数ある場合、上にある音声から使用します。\r\n音声を選択し、「上へ」「下へ」ボタンで順番を変更してください。";
            // 
            // listViewVoicePriority
            // 
            this.listViewVoicePriority.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderCulture,
            this.columnHeaderLanguage});
            this.listViewVoicePriority.FullRowSelect = true;
            this.listViewVoicePriority.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewVoicePriority.HideSelection = false;
            this.listViewVoicePriority.Location = new System.Drawing.Point(12, 42);
            this.listViewVoicePriority.MultiSelect = false;
            this.listViewVoicePriority.Name = "listViewVoicePriority";
            this.listViewVoicePriority.Size = new System.Drawing.Size(400, 200);
            this.listViewVoicePriority.TabIndex = 1;
            this.listViewVoicePriority.UseCompatibleStateImageBehavior = false;
            this.listViewVoicePriority.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "音声";
            this.columnHeaderName.Width = 240;
            // 
            // columnHeaderCulture
            // 
            this.columnHeaderCulture.Text = "ロケール";
            this.columnHeaderCulture.Width = 80;
            // 
            // columnHeaderLanguage
            // 
            this.columnHeaderLanguage.Text = "言語";
            this.columnHeaderLanguage.Width = 60;
            // 
            // buttonUp
            // 
            this.buttonUp.AccessibleName = "上へ";
            this.buttonUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonUp.Image = global::JukeDoX2.Properties.Resources.up_nm;
            this.buttonUp.ImageMouseDown = global::JukeDoX2.Properties.Resources.up_cl;
            this.buttonUp.ImageMouseEnter = global::JukeDoX2.Properties.Resources.up_mo;
            this.buttonUp.ImageNormal = global::JukeDoX2.Properties.Resources.up_nm;
            this.buttonUp.Location = new System.Drawing.Point(424, 42);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Pushed = false;
            this.buttonUp.Size = new System.Drawing.Size(90, 30);
            this.buttonUp.TabIndex = 2;
            this.buttonUp.Text = "上へ(&U)";
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.AccessibleName = "下へ";
            this.buttonDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonDown.Image = global::JukeDoX2.Properties.Resources.down_nm;
            this.buttonDown.ImageMouseDown = global::JukeDoX2.Properties.Resources.down_cl;
            this.buttonDown.ImageMouseEnter = global::JukeDoX2.Properties.Resources.down_mo;
            this.buttonDown.ImageNormal = global::JukeDoX2.Properties.Resources.down_nm;
            this.buttonDown.Location = new System.Drawing.Point(424, 78);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Pushed = false;
            this.buttonDown.Size = new System.Drawing.Size(90, 30);
            this.buttonDown.TabIndex = 3;
            this.buttonDown.Text = "下へ(&D)";
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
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
            this.buttonOK.Location = new System.Drawing.Point(328, 254);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Pushed = false;
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 4;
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
            this.buttonCancel.Location = new System.Drawing.Point(424, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // listViewVoicePriorityForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(526, 296);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.listViewVoicePriority);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "listViewVoicePriorityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "音声の優先順位";
            this.VisibleChanged += new System.EventHandler(this.listViewVoicePriorityForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        public System.Windows.Forms.ListView listViewVoicePriority;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderCulture;
        private System.Windows.Forms.ColumnHeader columnHeaderLanguage;
        private JDButton buttonUp;
        private JDButton buttonDown;
        private JDButton buttonOK;
        private JDButton buttonCancel;
    }
}
