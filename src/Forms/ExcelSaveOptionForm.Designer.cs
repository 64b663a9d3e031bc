namespace JukeDoX2.Forms
{
    partial class ExcelSaveOptionForm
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
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.labelFileNameNote = new System.Windows.Forms.Label();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.radioButtonCol = new System.Windows.Forms.RadioButton();
            this.radioButtonRow = new System.Windows.Forms.RadioButton();
            this.labelPath = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonPath = new JDButton();
            this.buttonOK = new JDButton();
            this.buttonCancel = new JDButton();
            this.folderBrowserDialogPath = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.BackColor = System.Drawing.Color.Transparent;
            this.labelFileName.Location = new System.Drawing.Point(12, 15);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(89, 12);
            this.labelFileName.TabIndex = 0;
            this.labelFileName.Text = "ファイル名(&N)";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(107, 12);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(200, 19);
            this.textBoxFileName.TabIndex = 1;
            // 
            // labelFileNameNote
            // 
            this.labelFileNameNote.AutoSize = true;
            this.labelFileNameNote.BackColor = System.Drawing.Color.Transparent;
            this.labelFileNameNote.Location = new System.Drawing.Point(105, 36);
            this.labelFileNameNote.Name = "labelFileNameNote";
            this.labelFileNameNote.Size = new System.Drawing.Size(305, 24);
            this.labelFileNameNote.TabIndex = 2;
            this.labelFileNameNote.Text = "選択したセルを「ファイル名＋連番」で保存します。\r\n空欄の場合はシートの全てのセルをセル名で保存します。";
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOrder.Controls.Add(this.radioButtonCol);
            this.groupBoxOrder.Controls.Add(this.radioButtonRow);
            this.groupBoxOrder.Location = new System.Drawing.Point(12, 68);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(398, 44);
            this.groupBoxOrder.TabIndex = 3;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "連番の順序";
            // 
            // radioButtonCol
            // 
            this.radioButtonCol.AutoSize = true;
            this.radioButtonCol.Checked = true;
            this.radioButtonCol.Location = new System.Drawing.Point(12, 18);
            this.radioButtonCol.Name = "radioButtonCol";
            this.radioButtonCol.Size = new System.Drawing.Size(71, 16);
            this.radioButtonCol.TabIndex = 0;
            this.radioButtonCol.TabStop = true;
            this.radioButtonCol.Text = "列順(&C)";
            this.radioButtonCol.UseVisualStyleBackColor = true;
            // 
            // radioButtonRow
            // 
            this.radioButtonRow.AutoSize = true;
            this.radioButtonRow.Location = new System.Drawing.Point(120, 18);
            this.radioButtonRow.Name = "radioButtonRow";
            this.radioButtonRow.Size = new System.Drawing.Size(71, 16);
            this.radioButtonRow.TabIndex = 1;
            this.radioButtonRow.Text = "行順(&R)";
            this.radioButtonRow.UseVisualStyleBackColor = true;
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.BackColor = System.Drawing.Color.Transparent;
            this.labelPath.Location = new System.Drawing.Point(12, 127);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(65, 12);
            this.labelPath.TabIndex = 4;
            this.labelPath.Text = "保存先(&P)";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(107, 124);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(200, 19);
            this.textBoxPath.TabIndex = 5;
            // 
            // buttonPath
            // 
            this.buttonPath.AccessibleName = "参照";
            this.buttonPath.BackColor = System.Drawing.Color.Transparent;
            this.buttonPath.Image = global::JukeDoX2.Properties.Resources.search_nm;
            this.buttonPath.ImageMouseDown = global::JukeDoX2.Properties.Resources.search_cl;
            this.buttonPath.ImageMouseEnter = global::JukeDoX2.Properties.Resources.search_mo;
            this.buttonPath.ImageNormal = global::JukeDoX2.Properties.Resources.search_nm;
            this.buttonPath.Location = new System.Drawing.Point(320, 118);
            this.buttonPath.Name = "buttonPath";
            this.buttonPath.Pushed = false;
            this.buttonPath.Size = new System.Drawing.Size(90, 30);
            this.buttonPath.TabIndex = 6;
            this.buttonPath.Text = "参照...";
            this.buttonPath.UseVisualStyleBackColor = false;
            this.buttonPath.Click += new System.EventHandler(this.buttonPath_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleName = "OK";
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.Image = global::JukeDoX2.Properties.Resources.ok_nm;
            this.buttonOK.ImageMouseDown = global::JukeDoX2.Properties.Resources.ok_cl;
            this.buttonOK.ImageMouseEnter = global::JukeDoX2.Properties.Resources.ok_mo;
            this.buttonOK.ImageNormal = global::JukeDoX2.Properties.Resources.ok_nm;
            this.buttonOK.Location = new System.Drawing.Point(224, 162);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Pushed = false;
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
            this.buttonCancel.Location = new System.Drawing.Point(320, 162);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // folderBrowserDialogPath
            // 
            this.folderBrowserDialogPath.Description = "録音したファイルの保存先フォルダを選択してください。";
            // 
            // ExcelSaveOptionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(422, 204);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.labelFileNameNote);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.buttonPath);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelSaveOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "セル録音";
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelFileName;
        public System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Label labelFileNameNote;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        public System.Windows.Forms.RadioButton radioButtonCol;
        private System.Windows.Forms.RadioButton radioButtonRow;
        private System.Windows.Forms.Label labelPath;
        public System.Windows.Forms.TextBox textBoxPath;
        private JDButton buttonPath;
        private JDButton buttonOK;
        private JDButton buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogPath;
    }
}
