#pragma warning disable 1591

namespace JukeDoX2.Forms
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializePicturePaneAndForm()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripButtonCancel.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.ImageMouseDown")));
            this.toolStripButtonCancel.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.ImageMouseEnter")));
            this.toolStripButtonCancel.ImageNormal = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.ImageNormal")));
            this.toolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.ShowDropDownArrow = false;
            this.toolStripButtonCancel.Size = new System.Drawing.Size(20, 20);
            this.toolStripButtonCancel.Text = "編集を終了する";
            this.toolStripButtonCancel.ToolTipText = "編集を終了する";
            this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // dataGridViewTest
            // 
            this.dataGridViewTest.AllowDrop = true;
            this.dataGridViewTest.AllowUserToAddRows = false;
            this.dataGridViewTest.AllowUserToDeleteRows = false;
            this.dataGridViewTest.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTest.ContextMenuStrip = this.contextMenuStripDataGridView;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTest.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTest.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTest.Name = "dataGridViewTest";
            this.dataGridViewTest.ReadOnly = true;
            this.dataGridViewTest.Size = new System.Drawing.Size(150, 46);
            this.dataGridViewTest.TabIndex = 0;
            this.dataGridViewTest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTest_CellContentClick);
            this.dataGridViewTest.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.dataGridViewTest.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // labelTitle
            // 
            this.labelTitle.Image = ((System.Drawing.Image)(resources.GetObject("labelTitle.Image")));
            this.labelTitle.Location = new System.Drawing.Point(19, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(274, 50);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "                ";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            // 
            // buttonMenuHide
            // 
            this.buttonMenuHide.Location = new System.Drawing.Point(427, 12);
            this.buttonMenuHide.Name = "buttonMenuHide";
            this.buttonMenuHide.Size = new System.Drawing.Size(47, 23);
            this.buttonMenuHide.TabIndex = 0;
            this.buttonMenuHide.Text = "(゜ω゜)";
            this.buttonMenuHide.UseVisualStyleBackColor = true;
            this.buttonMenuHide.Visible = false;
            // 
            // panelMouseOver
            // 
            this.panelMouseOver.BackColor = System.Drawing.Color.DimGray;
            this.panelMouseOver.Controls.Add(this.button1);
            this.panelMouseOver.Controls.Add(this.button2);
            this.panelMouseOver.Controls.Add(this.button3);
            this.panelMouseOver.Controls.Add(this.button6);
            this.panelMouseOver.Controls.Add(this.button4);
            this.panelMouseOver.Controls.Add(this.button5);
            this.panelMouseOver.Location = new System.Drawing.Point(585, 131);
            this.panelMouseOver.Name = "panelMouseOver";
            this.panelMouseOver.Size = new System.Drawing.Size(561, 50);
            this.panelMouseOver.TabIndex = 2;
            this.panelMouseOver.Visible = false;
            this.panelMouseOver.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlPanelMouseOver_Paint);
            // 
            // panelPictureAndZoom
            // 
            this.panelPictureAndZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPictureAndZoom.BackColor = System.Drawing.Color.Transparent;
            this.panelPictureAndZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelPictureAndZoom.BackgroundImage")));
            this.panelPictureAndZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelPictureAndZoom.Controls.Add(this.panelImage);
            this.panelPictureAndZoom.Controls.Add(this.buttonImageZoomIn);
            this.panelPictureAndZoom.Controls.Add(this.buttonImageZoomOut);
            this.panelPictureAndZoom.Controls.Add(this.progressBarZoomPicture);
            this.panelPictureAndZoom.Location = new System.Drawing.Point(18, 0);
            this.panelPictureAndZoom.Name = "panelPictureAndZoom";
            this.panelPictureAndZoom.Size = new System.Drawing.Size(574, 244);
            this.panelPictureAndZoom.TabIndex = 3;
            this.panelPictureAndZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.panelPictureAndZoom.MouseEnter += new System.EventHandler(this.panelPictureAndZoom_MouseEnter);
            this.panelPictureAndZoom.MouseLeave += new System.EventHandler(this.panelPictureAndZoom_MouseLeave);
            this.panelPictureAndZoom.MouseHover += new System.EventHandler(this.panelPictureAndZoom_MouseHover);
            this.panelPictureAndZoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            // 
            // panelImage
            // 
            this.panelImage.AccessibleName = "画像";
            this.panelImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImage.BackColor = System.Drawing.Color.Black;
            this.panelImage.Controls.Add(this.button7);
            this.panelImage.Location = new System.Drawing.Point(14, 14);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(544, 195);
            this.panelImage.TabIndex = 2;
            this.panelImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.Picture_DragDrop);
            this.panelImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.Picture_DragEnter);
            this.panelImage.Resize += new System.EventHandler(this.panelImage_Resize);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(452, 4);
            this.button7.Name = "button7";
            this.button7.Pushed = false;
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 1;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // progressBarZoomPicture
            // 
            this.progressBarZoomPicture.AccessibleName = "画像拡大縮小スライダ";
            this.progressBarZoomPicture.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBarZoomPicture.ColorBar = System.Drawing.Color.CadetBlue;
            this.progressBarZoomPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.progressBarZoomPicture.Location = new System.Drawing.Point(234, 214);
            this.progressBarZoomPicture.MarqueeAnimationSpeed = 0;
            this.progressBarZoomPicture.Maximum = 400;
            this.progressBarZoomPicture.Minimum = 25;
            this.progressBarZoomPicture.Name = "progressBarZoomPicture";
            this.progressBarZoomPicture.Size = new System.Drawing.Size(100, 23);
            this.progressBarZoomPicture.Step = 25;
            this.progressBarZoomPicture.TabIndex = 1;
            this.progressBarZoomPicture.Value = 100;
            this.progressBarZoomPicture.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.progressBarZoomPicture.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.progressBarZoomPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBarZoomPicture_MouseDown);
            this.progressBarZoomPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.progressBarZoomPicture_MouseMove);
            // 
            // MainForm
            // 
            this.AccessibleName = "JukeDoX2";
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(921, 730);
            this.ControlBox = false;
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_maximize);
            this.Controls.Add(this.button_minimize);
            this.Controls.Add(this.splitContainerTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.AltMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JukeDoX2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.contextMenuStripDataGridView.ResumeLayout(false);
            this.contextMenuStripFile.ResumeLayout(false);
            this.contextMenuStripParagraph.ResumeLayout(false);
            this.contextMenuStripMainForm.ResumeLayout(false);
            this.contextMenuStripTextRead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomPicture)).EndInit();
            this.contextMenuAddTag.ResumeLayout(false);
            this.contextMenuStripPanelControl.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel1.PerformLayout();
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.AltMenu.ResumeLayout(false);
            this.AltMenu.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeterVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeterSpeed)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.splitContainerFileAndParagraph.Panel1.ResumeLayout(false);
            this.splitContainerFileAndParagraph.Panel1.PerformLayout();
            this.splitContainerFileAndParagraph.Panel2.ResumeLayout(false);
            this.splitContainerFileAndParagraph.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFileAndParagraph)).EndInit();
            this.splitContainerFileAndParagraph.ResumeLayout(false);
            this.tabPageSound.ResumeLayout(false);
            this.tabPageSound.PerformLayout();
            this.groupBoxSAPI.ResumeLayout(false);
            this.groupBoxSAPI.PerformLayout();
            this.groupBoxFS.ResumeLayout(false);
            this.groupBoxFS.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBoxBGM.ResumeLayout(false);
            this.groupBoxBGM.PerformLayout();
            this.SettingGroupBox.ResumeLayout(false);
            this.SettingGroupBox.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            this.panelTextAndZoom.ResumeLayout(false);
            this.panelTextAndZoom.PerformLayout();
            this.splitContainerTextAndCell.Panel1.ResumeLayout(false);
            this.splitContainerTextAndCell.Panel1.PerformLayout();
            this.splitContainerTextAndCell.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTextAndCell)).EndInit();
            this.splitContainerTextAndCell.ResumeLayout(false);
            this.panelDocx.ResumeLayout(false);
            this.panelText.ResumeLayout(false);
            this.toolStripModifyText.ResumeLayout(false);
            this.toolStripModifyText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTest)).EndInit();
            this.panelMouseOver.ResumeLayout(false);
            this.panelPictureAndZoom.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
#pragma warning restore 1591
