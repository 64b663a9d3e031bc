namespace JukeDoX2.Forms
{
    partial class PropertyForm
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
            this.listViewProperty = new System.Windows.Forms.ListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.buttonClose = new JDButton();
            this.SuspendLayout();
            // 
            // listViewProperty
            // 
            this.listViewProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderValue});
            this.listViewProperty.FullRowSelect = true;
            this.listViewProperty.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewProperty.Location = new System.Drawing.Point(12, 12);
            this.listViewProperty.MultiSelect = false;
            this.listViewProperty.Name = "listViewProperty";
            this.listViewProperty.Size = new System.Drawing.Size(440, 330);
            this.listViewProperty.TabIndex = 0;
            this.listViewProperty.UseCompatibleStateImageBehavior = false;
            this.listViewProperty.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "項目";
            this.columnHeaderItem.Width = 110;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "値";
            this.columnHeaderValue.Width = 310;
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleName = "閉じる";
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.Image = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.ImageMouseDown = global::JukeDoX2.Properties.Resources.close_cl;
            this.buttonClose.ImageMouseEnter = global::JukeDoX2.Properties.Resources.close_mo;
            this.buttonClose.ImageNormal = global::JukeDoX2.Properties.Resources.close_nm;
            this.buttonClose.Location = new System.Drawing.Point(362, 354);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Pushed = false;
            this.buttonClose.Size = new System.Drawing.Size(90, 30);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // PropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JukeDoX2.Properties.Resources.mainR_base_mini;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(464, 396);
            this.Controls.Add(this.listViewProperty);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文書のプロパティ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listViewProperty;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private JDButton buttonClose;
    }
}
