namespace JukeDoX2.Forms
{
    partial class UserDicForm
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
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.listViewUserDic = new System.Windows.Forms.ListView();
            this.columnHeaderWord = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReading = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderKind = new System.Windows.Forms.ColumnHeader();
            this.labelWord = new System.Windows.Forms.Label();
            this.textBoxWord = new System.Windows.Forms.TextBox();
            this.labelReading = new System.Windows.Forms.Label();
            this.textBoxReading = new System.Windows.Forms.TextBox();
            this.labelKind = new System.Windows.Forms.Label();
            this.comboBoxKind = new System.Windows.Forms.ComboBox();
            this.buttonAdd = new JDButton();
            this.buttonChange = new JDButton();
            this.buttonDelete = new JDButton();
            this.buttonTestPlay = new JDButton();
            this.buttonClose = new JDButton();
            this.SuspendLayout();
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.BackColor = System.Drawing.Color.Transparent;
            this.labelLanguage.Location = new System.Drawing.Point(12, 15);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(47, 12);
            this.labelLanguage.TabIndex = 0;
            this.labelLanguage.Text = "辞書(&L)";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(80, 12);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(200, 20);
            this.comboBoxLanguage.TabIndex = 1;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // listViewUserDic
            // 
            this.listViewUserDic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderWord,
            this.columnHeaderReading,
            this.columnHeaderKind});
            this.listViewUserDic.FullRowSelect = true;
            this.listViewUserDic.HideSelection = false;
            this.listViewUserDic.Location = new System.Drawing.Point(12, 40);
            this.listViewUserDic.MultiSelect = false;
            this.listViewUserDic.Name = "listViewUserDic";
            this.listViewUserDic.Size = new System.Drawing.Size(456, 200);
            this.listViewUserDic.TabIndex = 2;
            this.listViewUserDic.UseCompatibleStateImageBehavior = false;
            this.listViewUserDic.View = System.Windows.Forms.View.Details;
            this.listViewUserDic.SelectedIndexChanged += new System.EventHandler(this.listViewUserDic_SelectedIndexChanged);
            // 
            // columnHeaderWord
            // 
            this.columnHeaderWord.Text = "単語";
            this.columnHeaderWord.Width = 170;
            // 
            // columnHeaderReading
            // 
            this.columnHeaderReading.Text = "読み";
            this.columnHeaderReading.Width = 170;
            // 
            // columnHeaderKind
            // 
            this.columnHeaderKind.Text = "種類";
            this.columnHeaderKind.Width = 90;
            // 
            // labelWord
            // 
            this.labelWord.AutoSize = true;
            this.labelWord.BackColor = System.Drawing.Color.Transparent;
            this.labelWord.Location = new System.Drawing.Point(12, 255);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new System.Drawing.Size(47, 12);
            this.labelWord.TabIndex = 3;
            this.labelWord.Text = "単語(&W)";
            // 
            // textBoxWord
            // 
            this.textBoxWord.Location = new System.Drawing.Point(80, 252);
            this.textBoxWord.MaxLength = 64;
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new System.Drawing.Size(200, 19);
            this.textBoxWord.TabIndex = 4;
            // 
            // labelReading
            // 
            this.labelReading.AutoSize = true;
            this.labelReading.BackColor = System.Drawing.Color.Transparent;
            this.labelReading.Location = new System.Drawing.Point(12, 280);
            this.labelReading.Name = "labelReading";
            this.labelReading.Size = new System.Drawing.Size(47, 12);
            this.labelReading.TabIndex = 5;
            this.labelReading.Text = "読み(&R)";
            // 
            // textBoxReading
            // 
            this.textBoxReading.Location = new System.Drawing.Point(80, 277);
            this.textBoxReading.MaxLength = 64;
            this.textBoxReading.Name = "textBoxReading";
            this.textBoxReading.Size = new System.Drawing.Size(200, 19);
            this.textBoxReading.TabIndex = 6;
            // 
            // labelKind
            // 
            this.labelKind.AutoSize = true;
            this.labelKind.BackColor = System.Drawing.Color.Transparent;
            this.labelKind.Location = new System.Drawing.Point(12, 305);
            this.labelKind.Name = "labelKind";
            this.labelKind.Size = new System.Drawing.Size(47, 12);
            this.labelKind.TabIndex = 7;
            this.labelKind.Text = "種類(&K)";
            // 
            // comboBoxKind
            // 
            this.comboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKind.FormattingEnabled = true;
            this.comboBoxKind.Location = new System.Drawing.Point(80, 302);
            this.comboBoxKind.Name = "comboBoxKind";
            this.comboBoxKind.Size = new System.Drawing.Size(200, 20);
            this.comboBoxKind.TabIndex = 8;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AccessibleName = "追加";
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdd.Image = global::JukeDoX2.Properties.Resources.tuika_nm;
            this.buttonAdd.ImageMouseDown = global::JukeDoX2.Properties.Resources.tuika_cl;
            this.buttonAdd.ImageMouseEnter = global::JukeDoX2.Properties.Resources.tuika_mo;
            this.buttonAdd.ImageNormal = global::JukeDoX2.Properties.Resources.tuika_nm;
            this.buttonAdd.Location = new System.Drawing.Point(282, 250);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Pushed = false;
            this.buttonAdd.Size = new System.Drawing.Size(90, 30);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "追加(&A)";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.AccessibleName = "変更";
            this.buttonChange.BackColor = System.Drawing.Color.Transparent;
            this.buttonChange.Image = global::JukeDoX2.Properties.Resources.henshu_nm;
            this.buttonChange.ImageMouseDown = global::JukeDoX2.Properties.Resources.henshu_cl;
            this.buttonChange.ImageMouseEnter = global::JukeDoX2.Properties.Resources.henshu_mo;
            this.buttonChange.ImageNormal = global::JukeDoX2.Properties.Resources.henshu_nm;
            this.buttonChange.Location = new System.Drawing.Point(378, 250);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Pushed = false;
            this.buttonChange.Size = new System.Drawing.Size(90, 30);
            this.buttonChange.TabIndex = 10;
            this.buttonChange.Text = "変更(&C)";
            this.buttonChange.UseVisualStyleBackColor = false;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AccessibleName = "削除";
            this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.Image = global::JukeDoX2.Properties.Resources.delete_nm;
            this.buttonDelete.ImageMouseDown = global::JukeDoX2.Properties.Resources.delete_cl;
            this.buttonDelete.ImageMouseEnter = global::JukeDoX2.Properties.Resources.delete_mo;
            this.buttonDelete.ImageNormal = global::JukeDoX2.Properties.Resources.delete_nm;
            this.buttonDelete.Location = new System.Drawing.Point(282, 286);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Pushed = false;
            this.buttonDelete.Size = new System.Drawing.Size(90, 30);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonTestPlay
            // 
            this.buttonTestPlay.AccessibleName = "試聴";
            this.buttonTestPlay.BackColor = System.Drawing.Color.Transparent;
            this.buttonTestPlay.Image = global::JukeDoX2.Properties.Resources.testplay_nm;
            this.buttonTestPlay.ImageMouseDown = global::JukeDoX2.Properties.Resources.testplay_cl;
            this.buttonTestPlay.ImageMouseEnter = global::JukeDoX2.Properties.Resources.testplay_mo;
            this.buttonTestPlay.ImageNormal = global::JukeDoX2.Properties.Resources.testplay_nm;
            this.buttonTestPlay.Location = new System.Drawing.Point(378, 286);
            this.buttonTestPlay.Name = "buttonTestPlay";
            this.buttonTestPlay.Pushed = false;
            this.buttonTestPlay.Size = new System.Drawing.Size(90, 30);
            this.buttonTestPlay.TabIndex = 12;
            this.buttonTestPlay.Text = "試聴(&P)";
            this.buttonTestPlay.UseVisualStyleBackColor = false;
            this.buttonTestPlay.Click += new System.EventHandler(this.buttonTestPlay_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleName = "閉じる";
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.Image = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.ImageMouseDown = global::JukeDoX2.Properties.Resources.close_cl;
            this.buttonClose.ImageMouseEnter = global::JukeDoX2.Properties.Resources.close_mo;
            this.buttonClose.ImageNormal = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.Location = new System.Drawing.Point(378, 330);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Pushed = false;
            this.buttonClose.Size = new System.Drawing.Size(90, 30);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // UserDicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(480, 372);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.listViewUserDic);
            this.Controls.Add(this.labelWord);
            this.Controls.Add(this.textBoxWord);
            this.Controls.Add(this.labelReading);
            this.Controls.Add(this.textBoxReading);
            this.Controls.Add(this.labelKind);
            this.Controls.Add(this.comboBoxKind);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonTestPlay);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDicForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザー辞書";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserDicForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.UserDicForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.ListView listViewUserDic;
        private System.Windows.Forms.ColumnHeader columnHeaderWord;
        private System.Windows.Forms.ColumnHeader columnHeaderReading;
        private System.Windows.Forms.ColumnHeader columnHeaderKind;
        private System.Windows.Forms.Label labelWord;
        private System.Windows.Forms.TextBox textBoxWord;
        private System.Windows.Forms.Label labelReading;
        private System.Windows.Forms.TextBox textBoxReading;
        private System.Windows.Forms.Label labelKind;
        private System.Windows.Forms.ComboBox comboBoxKind;
        private JDButton buttonAdd;
        private JDButton buttonChange;
        private JDButton buttonDelete;
        private JDButton buttonTestPlay;
        private JDButton buttonClose;
    }
}
