using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.VisualBasic;
using JukeDoX2;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// メインフォーム。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Most controls route DragDrop and DragEnter to the form's own handlers, so files can be
        /// dropped anywhere.
        /// </summary>
        private void InitializeButtons()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonRecFile.AllowDrop = true;
            this.buttonRecFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRecFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonRecFile.Image")));
            this.buttonRecFile.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonRecFile.ImageMouseDown")));
            this.buttonRecFile.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonRecFile.ImageMouseEnter")));
            this.buttonRecFile.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonRecFile.ImageNormal")));
            this.buttonRecFile.Location = new System.Drawing.Point(191, 28);
            this.buttonRecFile.MaximumSize = new System.Drawing.Size(40, 40);
            this.buttonRecFile.MinimumSize = new System.Drawing.Size(40, 40);
            this.buttonRecFile.Name = "buttonRecFile";
            this.buttonRecFile.Pushed = false;
            this.buttonRecFile.Size = new System.Drawing.Size(40, 40);
            this.buttonRecFile.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonRecFile, "録音");
            this.buttonRecFile.UseVisualStyleBackColor = true;
            this.buttonRecFile.Click += new System.EventHandler(this.buttonRecFile_Click);
            this.buttonRecFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonRecFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // progressBarTime
            // 
            this.progressBarTime.AccessibleName = "進行状況";
            this.progressBarTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.progressBarTime.Location = new System.Drawing.Point(5, 12);
            this.progressBarTime.Name = "progressBarTime";
            this.progressBarTime.Size = new System.Drawing.Size(257, 10);
            this.progressBarTime.TabIndex = 0;
            this.toolTip1.SetToolTip(this.progressBarTime, "進行状況");
            this.progressBarTime.Click += new System.EventHandler(this.progressBarTime_Click);
            this.progressBarTime.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.progressBarTime.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.ForeColor = System.Drawing.Color.Black;
            this.labelTime.Location = new System.Drawing.Point(266, 10);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(45, 12);
            this.labelTime.TabIndex = 1;
            this.labelTime.Text = "00:00:00";
            this.toolTip1.SetToolTip(this.labelTime, "経過時間");
            this.labelTime.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.labelTime.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.AccessibleName = "更新";
            this.buttonRefresh.AllowDrop = true;
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
            this.buttonRefresh.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.ImageMouseDown")));
            this.buttonRefresh.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.ImageMouseEnter")));
            this.buttonRefresh.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.ImageNormal")));
            this.buttonRefresh.Location = new System.Drawing.Point(134, 2);
            this.buttonRefresh.MaximumSize = new System.Drawing.Size(30, 20);
            this.buttonRefresh.MinimumSize = new System.Drawing.Size(30, 20);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Pushed = false;
            this.buttonRefresh.Size = new System.Drawing.Size(30, 20);
            this.buttonRefresh.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonRefresh, "更新");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonMaxDown
            // 
            this.buttonMaxDown.AccessibleName = "一番下へ";
            this.buttonMaxDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMaxDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonMaxDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMaxDown.Image")));
            this.buttonMaxDown.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonMaxDown.ImageMouseDown")));
            this.buttonMaxDown.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonMaxDown.ImageMouseEnter")));
            this.buttonMaxDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonMaxDown.ImageNormal")));
            this.buttonMaxDown.Location = new System.Drawing.Point(251, 106);
            this.buttonMaxDown.Name = "buttonMaxDown";
            this.buttonMaxDown.Pushed = false;
            this.buttonMaxDown.Size = new System.Drawing.Size(20, 20);
            this.buttonMaxDown.TabIndex = 8;
            this.toolTip1.SetToolTip(this.buttonMaxDown, "一番下へ");
            this.buttonMaxDown.UseVisualStyleBackColor = false;
            this.buttonMaxDown.Click += new System.EventHandler(this.buttonMaxDown_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.AccessibleName = "下へ";
            this.buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonDown.ImageMouseDown")));
            this.buttonDown.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonDown.ImageMouseEnter")));
            this.buttonDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonDown.ImageNormal")));
            this.buttonDown.Location = new System.Drawing.Point(251, 80);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Pushed = false;
            this.buttonDown.Size = new System.Drawing.Size(20, 20);
            this.buttonDown.TabIndex = 7;
            this.toolTip1.SetToolTip(this.buttonDown, "下へ");
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.AccessibleName = "上へ";
            this.buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonUp.ImageMouseDown")));
            this.buttonUp.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonUp.ImageMouseEnter")));
            this.buttonUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonUp.ImageNormal")));
            this.buttonUp.Location = new System.Drawing.Point(252, 54);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Pushed = false;
            this.buttonUp.Size = new System.Drawing.Size(20, 20);
            this.buttonUp.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonUp, "上へ");
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonMaxUp
            // 
            this.buttonMaxUp.AccessibleName = "一番上へ";
            this.buttonMaxUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMaxUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonMaxUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMaxUp.Image")));
            this.buttonMaxUp.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonMaxUp.ImageMouseDown")));
            this.buttonMaxUp.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonMaxUp.ImageMouseEnter")));
            this.buttonMaxUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonMaxUp.ImageNormal")));
            this.buttonMaxUp.Location = new System.Drawing.Point(251, 28);
            this.buttonMaxUp.Name = "buttonMaxUp";
            this.buttonMaxUp.Pushed = false;
            this.buttonMaxUp.Size = new System.Drawing.Size(20, 20);
            this.buttonMaxUp.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonMaxUp, "一番上へ");
            this.buttonMaxUp.UseVisualStyleBackColor = false;
            this.buttonMaxUp.Click += new System.EventHandler(this.buttonMaxUp_Click);
            // 
            // buttonPlayListRepeat
            // 
            this.buttonPlayListRepeat.AccessibleName = "リピート";
            this.buttonPlayListRepeat.AllowDrop = true;
            this.buttonPlayListRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlayListRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPlayListRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlayListRepeat.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlayListRepeat.Image")));
            this.buttonPlayListRepeat.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlayListRepeat.ImageMouseDown")));
            this.buttonPlayListRepeat.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlayListRepeat.ImageMouseEnter")));
            this.buttonPlayListRepeat.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPlayListRepeat.ImageNormal")));
            this.buttonPlayListRepeat.Location = new System.Drawing.Point(205, 2);
            this.buttonPlayListRepeat.MaximumSize = new System.Drawing.Size(30, 20);
            this.buttonPlayListRepeat.MinimumSize = new System.Drawing.Size(30, 20);
            this.buttonPlayListRepeat.Name = "buttonPlayListRepeat";
            this.buttonPlayListRepeat.Pushed = false;
            this.buttonPlayListRepeat.Size = new System.Drawing.Size(30, 20);
            this.buttonPlayListRepeat.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonPlayListRepeat, "リピート");
            this.buttonPlayListRepeat.UseVisualStyleBackColor = true;
            this.buttonPlayListRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            this.buttonPlayListRepeat.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPlayListRepeat.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonPlayListShuffle
            // 
            this.buttonPlayListShuffle.AccessibleName = "シャッフル";
            this.buttonPlayListShuffle.AllowDrop = true;
            this.buttonPlayListShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlayListShuffle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPlayListShuffle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlayListShuffle.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.Image")));
            this.buttonPlayListShuffle.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImageMouseDown")));
            this.buttonPlayListShuffle.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImageMouseEnter")));
            this.buttonPlayListShuffle.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImageNormal")));
            this.buttonPlayListShuffle.ImagePushed = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImagePushed")));
            this.buttonPlayListShuffle.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImagePushedMouseDown")));
            this.buttonPlayListShuffle.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlayListShuffle.ImagePushedMouseEnter")));
            this.buttonPlayListShuffle.Location = new System.Drawing.Point(170, 2);
            this.buttonPlayListShuffle.MaximumSize = new System.Drawing.Size(30, 20);
            this.buttonPlayListShuffle.MinimumSize = new System.Drawing.Size(30, 20);
            this.buttonPlayListShuffle.Name = "buttonPlayListShuffle";
            this.buttonPlayListShuffle.Pushed = false;
            this.buttonPlayListShuffle.Size = new System.Drawing.Size(30, 20);
            this.buttonPlayListShuffle.TabIndex = 40;
            this.toolTip1.SetToolTip(this.buttonPlayListShuffle, "シャッフル");
            this.buttonPlayListShuffle.UseVisualStyleBackColor = true;
            this.buttonPlayListShuffle.Click += new System.EventHandler(this.buttonShuffle_Click);
            this.buttonPlayListShuffle.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPlayListShuffle.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonPlayListNext
            // 
            this.buttonPlayListNext.AccessibleName = "次のファイル";
            this.buttonPlayListNext.AllowDrop = true;
            this.buttonPlayListNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlayListNext.FlatAppearance.BorderSize = 0;
            this.buttonPlayListNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPlayListNext.ForeColor = System.Drawing.Color.Black;
            this.buttonPlayListNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlayListNext.Image")));
            this.buttonPlayListNext.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlayListNext.ImageMouseDown")));
            this.buttonPlayListNext.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlayListNext.ImageMouseEnter")));
            this.buttonPlayListNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPlayListNext.ImageNormal")));
            this.buttonPlayListNext.Location = new System.Drawing.Point(80, 1);
            this.buttonPlayListNext.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonPlayListNext.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonPlayListNext.Name = "buttonPlayListNext";
            this.buttonPlayListNext.Pushed = false;
            this.buttonPlayListNext.Size = new System.Drawing.Size(25, 25);
            this.buttonPlayListNext.TabIndex = 1;
            this.buttonPlayListNext.Text = ">|";
            this.toolTip1.SetToolTip(this.buttonPlayListNext, "次のファイル");
            this.buttonPlayListNext.UseVisualStyleBackColor = true;
            this.buttonPlayListNext.Visible = false;
            this.buttonPlayListNext.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonPlayListNext.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPlayListNext.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonPlayListPrev
            // 
            this.buttonPlayListPrev.AccessibleName = "前のファイル";
            this.buttonPlayListPrev.AllowDrop = true;
            this.buttonPlayListPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlayListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPlayListPrev.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonPlayListPrev.FlatAppearance.BorderSize = 0;
            this.buttonPlayListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPlayListPrev.ForeColor = System.Drawing.Color.Black;
            this.buttonPlayListPrev.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlayListPrev.Image")));
            this.buttonPlayListPrev.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlayListPrev.ImageMouseDown")));
            this.buttonPlayListPrev.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlayListPrev.ImageMouseEnter")));
            this.buttonPlayListPrev.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPlayListPrev.ImageNormal")));
            this.buttonPlayListPrev.Location = new System.Drawing.Point(47, 1);
            this.buttonPlayListPrev.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlayListPrev.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonPlayListPrev.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonPlayListPrev.Name = "buttonPlayListPrev";
            this.buttonPlayListPrev.Pushed = false;
            this.buttonPlayListPrev.Size = new System.Drawing.Size(25, 25);
            this.buttonPlayListPrev.TabIndex = 1;
            this.buttonPlayListPrev.Text = "|<";
            this.toolTip1.SetToolTip(this.buttonPlayListPrev, "前のファイル");
            this.buttonPlayListPrev.UseVisualStyleBackColor = true;
            this.buttonPlayListPrev.Visible = false;
            this.buttonPlayListPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPlayListPrev.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPlayListPrev.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphFastForward
            // 
            this.buttonParagraphFastForward.AccessibleName = "次のチャプター";
            this.buttonParagraphFastForward.AllowDrop = true;
            this.buttonParagraphFastForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphFastForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphFastForward.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonParagraphFastForward.FlatAppearance.BorderSize = 0;
            this.buttonParagraphFastForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphFastForward.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphFastForward.Image")));
            this.buttonParagraphFastForward.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphFastForward.ImageMouseDown")));
            this.buttonParagraphFastForward.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphFastForward.ImageMouseEnter")));
            this.buttonParagraphFastForward.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphFastForward.ImageNormal")));
            this.buttonParagraphFastForward.Location = new System.Drawing.Point(79, 0);
            this.buttonParagraphFastForward.Margin = new System.Windows.Forms.Padding(0);
            this.buttonParagraphFastForward.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonParagraphFastForward.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonParagraphFastForward.Name = "buttonParagraphFastForward";
            this.buttonParagraphFastForward.Pushed = false;
            this.buttonParagraphFastForward.Size = new System.Drawing.Size(25, 25);
            this.buttonParagraphFastForward.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonParagraphFastForward, "次のチャプター");
            this.buttonParagraphFastForward.UseVisualStyleBackColor = true;
            this.buttonParagraphFastForward.Visible = false;
            this.buttonParagraphFastForward.Click += new System.EventHandler(this.buttonFastForward_Click);
            this.buttonParagraphFastForward.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphFastForward.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphRewind
            // 
            this.buttonParagraphRewind.AccessibleName = "前のチャプター";
            this.buttonParagraphRewind.AllowDrop = true;
            this.buttonParagraphRewind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphRewind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphRewind.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonParagraphRewind.FlatAppearance.BorderSize = 0;
            this.buttonParagraphRewind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphRewind.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRewind.Image")));
            this.buttonParagraphRewind.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRewind.ImageMouseDown")));
            this.buttonParagraphRewind.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRewind.ImageMouseEnter")));
            this.buttonParagraphRewind.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRewind.ImageNormal")));
            this.buttonParagraphRewind.Location = new System.Drawing.Point(46, 0);
            this.buttonParagraphRewind.Margin = new System.Windows.Forms.Padding(0);
            this.buttonParagraphRewind.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonParagraphRewind.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonParagraphRewind.Name = "buttonParagraphRewind";
            this.buttonParagraphRewind.Pushed = false;
            this.buttonParagraphRewind.Size = new System.Drawing.Size(25, 25);
            this.buttonParagraphRewind.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonParagraphRewind, "前のチャプター");
            this.buttonParagraphRewind.UseVisualStyleBackColor = true;
            this.buttonParagraphRewind.Visible = false;
            this.buttonParagraphRewind.Click += new System.EventHandler(this.buttonRewind_Click);
            this.buttonParagraphRewind.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphRewind.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphRepeat
            // 
            this.buttonParagraphRepeat.AccessibleName = "リピート";
            this.buttonParagraphRepeat.AllowDrop = true;
            this.buttonParagraphRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphRepeat.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRepeat.Image")));
            this.buttonParagraphRepeat.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRepeat.ImageMouseDown")));
            this.buttonParagraphRepeat.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRepeat.ImageMouseEnter")));
            this.buttonParagraphRepeat.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphRepeat.ImageNormal")));
            this.buttonParagraphRepeat.Location = new System.Drawing.Point(203, 5);
            this.buttonParagraphRepeat.MaximumSize = new System.Drawing.Size(30, 20);
            this.buttonParagraphRepeat.MinimumSize = new System.Drawing.Size(30, 20);
            this.buttonParagraphRepeat.Name = "buttonParagraphRepeat";
            this.buttonParagraphRepeat.Pushed = false;
            this.buttonParagraphRepeat.Size = new System.Drawing.Size(30, 20);
            this.buttonParagraphRepeat.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonParagraphRepeat, "リピート");
            this.buttonParagraphRepeat.UseVisualStyleBackColor = true;
            this.buttonParagraphRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            this.buttonParagraphRepeat.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphRepeat.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphShuffle
            // 
            this.buttonParagraphShuffle.AccessibleName = "シャッフル";
            this.buttonParagraphShuffle.AllowDrop = true;
            this.buttonParagraphShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphShuffle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphShuffle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphShuffle.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.Image")));
            this.buttonParagraphShuffle.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImageMouseDown")));
            this.buttonParagraphShuffle.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImageMouseEnter")));
            this.buttonParagraphShuffle.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImageNormal")));
            this.buttonParagraphShuffle.ImagePushed = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImagePushed")));
            this.buttonParagraphShuffle.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImagePushedMouseDown")));
            this.buttonParagraphShuffle.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphShuffle.ImagePushedMouseEnter")));
            this.buttonParagraphShuffle.Location = new System.Drawing.Point(151, -51);
            this.buttonParagraphShuffle.MaximumSize = new System.Drawing.Size(30, 20);
            this.buttonParagraphShuffle.MinimumSize = new System.Drawing.Size(30, 20);
            this.buttonParagraphShuffle.Name = "buttonParagraphShuffle";
            this.buttonParagraphShuffle.Pushed = false;
            this.buttonParagraphShuffle.Size = new System.Drawing.Size(30, 20);
            this.buttonParagraphShuffle.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonParagraphShuffle, "シャッフル");
            this.buttonParagraphShuffle.UseVisualStyleBackColor = true;
            this.buttonParagraphShuffle.Visible = false;
            this.buttonParagraphShuffle.Click += new System.EventHandler(this.buttonShuffle_Click);
            this.buttonParagraphShuffle.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphShuffle.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonDefaultVoice
            // 
            this.buttonDefaultVoice.AccessibleName = "初期設定に戻す(&D)";
            this.buttonDefaultVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonDefaultVoice.BackColor = System.Drawing.Color.Transparent;
            this.buttonDefaultVoice.Image = ((System.Drawing.Image)(resources.GetObject("buttonDefaultVoice.Image")));
            this.buttonDefaultVoice.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonDefaultVoice.ImageMouseDown")));
            this.buttonDefaultVoice.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonDefaultVoice.ImageMouseEnter")));
            this.buttonDefaultVoice.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonDefaultVoice.ImageNormal")));
            this.buttonDefaultVoice.Location = new System.Drawing.Point(190, 447);
            this.buttonDefaultVoice.Name = "buttonDefaultVoice";
            this.buttonDefaultVoice.Pushed = false;
            this.buttonDefaultVoice.Size = new System.Drawing.Size(85, 25);
            this.buttonDefaultVoice.TabIndex = 6;
            this.buttonDefaultVoice.Text = "初期設定に戻す(&D)";
            this.buttonDefaultVoice.Click += new System.EventHandler(this.buttonDefaultVoice_Click);
            this.buttonDefaultVoice.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.buttonDefaultVoice, "音声タブの設定を初期状態に戻します。");
            // 
            // buttonApply
            // 
            this.buttonApply.AccessibleName = "適用(&A)";
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonApply.BackColor = System.Drawing.Color.Transparent;
            this.buttonApply.Enabled = false;
            this.buttonApply.Image = ((System.Drawing.Image)(resources.GetObject("buttonApply.Image")));
            this.buttonApply.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonApply.ImageMouseDown")));
            this.buttonApply.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonApply.ImageMouseEnter")));
            this.buttonApply.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonApply.ImageNormal")));
            this.buttonApply.Location = new System.Drawing.Point(8, 447);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Pushed = false;
            this.buttonApply.Size = new System.Drawing.Size(85, 25);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "適用(&A)";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            this.buttonApply.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.buttonApply, "音声タブの設定を適用します。");
            // 
            // checkBoxSignMode
            // 
            this.checkBoxSignMode.AutoSize = true;
            this.checkBoxSignMode.Location = new System.Drawing.Point(9, 216);
            this.checkBoxSignMode.Name = "checkBoxSignMode";
            this.checkBoxSignMode.Size = new System.Drawing.Size(146, 16);
            this.checkBoxSignMode.TabIndex = 2;
            this.checkBoxSignMode.Text = "記号の読み上げを行う(&K)";
            this.checkBoxSignMode.UseVisualStyleBackColor = true;
            this.checkBoxSignMode.CheckStateChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);
            this.toolTip1.SetToolTip(this.checkBoxSignMode, "「、。_-=」などの記号の読み上げを行います。");

            // 
            // checkBoxBilingual
            // 
            this.checkBoxBilingual.AutoSize = true;
            this.checkBoxBilingual.Location = new System.Drawing.Point(9, 238);
            this.checkBoxBilingual.Name = "checkBoxBilingual";
            this.checkBoxBilingual.Size = new System.Drawing.Size(244, 16);
            this.checkBoxBilingual.TabIndex = 3;
            this.checkBoxBilingual.Text = "半角英数の文章をSAPI音声で読み上げる(&C)";
            this.checkBoxBilingual.UseVisualStyleBackColor = true;
            this.checkBoxBilingual.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);
            this.toolTip1.SetToolTip(this.checkBoxBilingual, "半角英数の文章を、SAPI音声を使用して読み上げます。");

            // 
            // checkBoxSuspendNext
            // 
            this.checkBoxSuspendNext.AutoSize = true;
            this.checkBoxSuspendNext.Location = new System.Drawing.Point(13, 425);
            this.checkBoxSuspendNext.Name = "checkBoxSuspendNext";
            this.checkBoxSuspendNext.Size = new System.Drawing.Size(199, 16);
            this.checkBoxSuspendNext.TabIndex = 3;
            this.checkBoxSuspendNext.Text = "自動的に次のファイルを読み上げない";
            this.checkBoxSuspendNext.UseVisualStyleBackColor = true;
            this.checkBoxSuspendNext.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);
            this.toolTip1.SetToolTip(this.checkBoxSuspendNext, "自動的に次のファイルを読み上げない");

            // 
            // ButtonCancelSave
            // 
            this.ButtonCancelSave.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelSave.Image")));
            this.ButtonCancelSave.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("ButtonCancelSave.ImageMouseDown")));
            this.ButtonCancelSave.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("ButtonCancelSave.ImageMouseEnter")));
            this.ButtonCancelSave.ImageNormal = ((System.Drawing.Image)(resources.GetObject("ButtonCancelSave.ImageNormal")));
            this.ButtonCancelSave.Location = new System.Drawing.Point(99, 530);
            this.ButtonCancelSave.Name = "ButtonCancelSave";
            this.ButtonCancelSave.Pushed = false;
            this.ButtonCancelSave.Size = new System.Drawing.Size(85, 25);
            this.ButtonCancelSave.TabIndex = 4;
            this.ButtonCancelSave.Text = "jdButton1";
            this.ButtonCancelSave.UseVisualStyleBackColor = true;
            this.ButtonCancelSave.Click += new System.EventHandler(this.buttonCancelSave_Click);
            this.toolTip1.SetToolTip(this.ButtonCancelSave, "設定した内容をキャンセルして、直前に保存した内容に戻します。");

            // 
            // jdButtonTestPlay
            // 
            this.jdButtonTestPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jdButtonTestPlay.BackColor = System.Drawing.Color.Transparent;
            this.jdButtonTestPlay.Image = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.Image")));
            this.jdButtonTestPlay.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImageMouseDown")));
            this.jdButtonTestPlay.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImageMouseEnter")));
            this.jdButtonTestPlay.ImageNormal = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImageNormal")));
            this.jdButtonTestPlay.ImagePushed = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImagePushed")));
            this.jdButtonTestPlay.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImagePushedMouseDown")));
            this.jdButtonTestPlay.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("jdButtonTestPlay.ImagePushedMouseEnter")));
            this.jdButtonTestPlay.Location = new System.Drawing.Point(167, 78);
            this.jdButtonTestPlay.Name = "jdButtonTestPlay";
            this.jdButtonTestPlay.Pushed = false;
            this.jdButtonTestPlay.Size = new System.Drawing.Size(90, 26);
            this.jdButtonTestPlay.TabIndex = 5;
            this.jdButtonTestPlay.Text = "BGMのテスト再生(&T)";
            this.jdButtonTestPlay.UseVisualStyleBackColor = false;
            this.jdButtonTestPlay.Click += new System.EventHandler(this.jdButtonTestPlay_Click);
            this.toolTip1.SetToolTip(this.jdButtonTestPlay, "選択された音声ファイルをテスト再生します。");

            // 
            // buttonRemove
            // 
            this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
            this.buttonRemove.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonRemove.ImageMouseDown")));
            this.buttonRemove.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonRemove.ImageMouseEnter")));
            this.buttonRemove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonRemove.ImageNormal")));
            this.buttonRemove.Location = new System.Drawing.Point(7, 78);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Pushed = false;
            this.buttonRemove.Size = new System.Drawing.Size(90, 26);
            this.buttonRemove.TabIndex = 4;
            this.buttonRemove.Text = "初期設定に戻す(&D)";
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);

            this.toolTip1.SetToolTip(this.buttonRemove, "設定タブの設定を初期状態に戻します。");
            // 
            // buttonDefaultSave
            // 
            this.buttonDefaultSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonDefaultSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonDefaultSave.Image")));
            this.buttonDefaultSave.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonDefaultSave.ImageMouseDown")));
            this.buttonDefaultSave.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonDefaultSave.ImageMouseEnter")));
            this.buttonDefaultSave.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonDefaultSave.ImageNormal")));
            this.buttonDefaultSave.Location = new System.Drawing.Point(192, 530);
            this.buttonDefaultSave.Name = "buttonDefaultSave";
            this.buttonDefaultSave.Pushed = false;
            this.buttonDefaultSave.Size = new System.Drawing.Size(85, 25);
            this.buttonDefaultSave.TabIndex = 5;
            this.buttonDefaultSave.Text = "初期設定に戻す(&D)";
            this.buttonDefaultSave.UseVisualStyleBackColor = false;
            this.buttonDefaultSave.Click += new System.EventHandler(this.buttonDefaultSave_Click);
            this.toolTip1.SetToolTip(this.buttonDefaultSave, "設定タブの設定を初期状態に戻します。");

            // 
            // buttonApplySave
            // 
            this.buttonApplySave.BackColor = System.Drawing.Color.Transparent;
            this.buttonApplySave.Enabled = false;
            this.buttonApplySave.Image = ((System.Drawing.Image)(resources.GetObject("buttonApplySave.Image")));
            this.buttonApplySave.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonApplySave.ImageMouseDown")));
            this.buttonApplySave.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonApplySave.ImageMouseEnter")));
            this.buttonApplySave.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonApplySave.ImageNormal")));
            this.buttonApplySave.Location = new System.Drawing.Point(8, 530);
            this.buttonApplySave.Name = "buttonApplySave";
            this.buttonApplySave.Pushed = false;
            this.buttonApplySave.Size = new System.Drawing.Size(85, 25);
            this.buttonApplySave.TabIndex = 3;
            this.buttonApplySave.Text = "適用(&A)";
            this.buttonApplySave.UseVisualStyleBackColor = false;
            this.buttonApplySave.Click += new System.EventHandler(this.buttonApplySave_Click);
            this.toolTip1.SetToolTip(this.buttonApplySave, "設定タブの設定を適用します。");

            // 
            // checkBoxHideImageErea
            // 
            this.checkBoxHideImageErea.AutoSize = true;
            this.checkBoxHideImageErea.Location = new System.Drawing.Point(7, 18);
            this.checkBoxHideImageErea.Name = "checkBoxHideImageErea";
            this.checkBoxHideImageErea.Size = new System.Drawing.Size(146, 16);
            this.checkBoxHideImageErea.TabIndex = 0;
            this.checkBoxHideImageErea.Text = "画像エリアを表示しない(&I)";
            this.checkBoxHideImageErea.UseVisualStyleBackColor = true;
            this.checkBoxHideImageErea.CheckStateChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);

            this.toolTip1.SetToolTip(this.checkBoxHideImageErea, "テキスト画面の画像エリアを表示します。");
            // 
            // checkBoxDispTag
            // 
            this.checkBoxDispTag.AutoSize = true;
            this.checkBoxDispTag.Location = new System.Drawing.Point(7, 40);
            this.checkBoxDispTag.Name = "checkBoxDispTag";
            this.checkBoxDispTag.Size = new System.Drawing.Size(177, 16);
            this.checkBoxDispTag.TabIndex = 1;
            this.checkBoxDispTag.Checked = true;
            this.checkBoxDispTag.Text = "テキスト画面にタグを表示する(&T)";
            this.checkBoxDispTag.UseVisualStyleBackColor = true;
            this.checkBoxDispTag.CheckStateChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);

            this.toolTip1.SetToolTip(this.checkBoxDispTag, "テキスト画面の閲覧モードでもJukeDoX2独自のタグを表示します。");
            // 
            // checkBoxParagraph
            // 
            this.checkBoxParagraph.AutoSize = true;
            this.checkBoxParagraph.Location = new System.Drawing.Point(14, 18);
            this.checkBoxParagraph.Name = "checkBoxParagraph";
            this.checkBoxParagraph.Size = new System.Drawing.Size(183, 16);
            this.checkBoxParagraph.TabIndex = 0;
            this.checkBoxParagraph.Text = "見出しごとに分割して録音する(&P)";
            this.checkBoxParagraph.UseVisualStyleBackColor = true;
            this.checkBoxParagraph.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);

            this.toolTip1.SetToolTip(this.checkBoxParagraph, "見出しを含むファイルを保存する場合、見出しごとに分割して保存します。");
            // 
            // checkBoxMainBackGround
            // 
            this.checkBoxMainBackGround.AutoSize = true;
            this.checkBoxMainBackGround.Enabled = false;
            this.checkBoxMainBackGround.Location = new System.Drawing.Point(50, 7);
            this.checkBoxMainBackGround.Name = "checkBoxMainBackGround";
            this.checkBoxMainBackGround.Size = new System.Drawing.Size(181, 16);
            this.checkBoxMainBackGround.TabIndex = 1;
            this.checkBoxMainBackGround.Text = "メイン画面の背景画像を選択(&B)";
            this.checkBoxMainBackGround.UseVisualStyleBackColor = true;
            this.checkBoxMainBackGround.Visible = false;
            this.checkBoxMainBackGround.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);

            this.toolTip1.SetToolTip(this.checkBoxMainBackGround, "JukeDoX2の背景画像を変更します。");
            // 
            // buttonSubWindow
            // 
            this.buttonSubWindow.AccessibleName = "折りたたむ";
            this.buttonSubWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSubWindow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSubWindow.ForeColor = System.Drawing.Color.Transparent;
            this.buttonSubWindow.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubWindow.Image")));
            this.buttonSubWindow.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonSubWindow.ImageNormal")));
            this.buttonSubWindow.Location = new System.Drawing.Point(-6, 259);
            this.buttonSubWindow.Name = "buttonSubWindow";
            this.buttonSubWindow.Pushed = false;
            this.buttonSubWindow.Size = new System.Drawing.Size(24, 182);
            this.buttonSubWindow.TabIndex = 0;
            this.buttonSubWindow.UseVisualStyleBackColor = true;
            this.buttonSubWindow.Click += new System.EventHandler(this.buttonSubWindow_Click);
            this.toolTip1.SetToolTip(this.buttonSubWindow, "折りたたむ");
            this.buttonSubWindow.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonSubWindow.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.AccessibleName = "テキスト縮小";
            this.buttonZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonZoomOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.Image")));
            this.buttonZoomOut.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ImageMouseDown")));
            this.buttonZoomOut.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ImageMouseEnter")));
            this.buttonZoomOut.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ImageNormal")));
            this.buttonZoomOut.Location = new System.Drawing.Point(197, 385);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Pushed = false;
            this.buttonZoomOut.Size = new System.Drawing.Size(30, 30);
            this.buttonZoomOut.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonZoomOut, "テキスト縮小");
            this.buttonZoomOut.UseVisualStyleBackColor = true;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            this.buttonZoomOut.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonZoomOut.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // trackBarZoomText
            // 
            this.trackBarZoomText.AllowDrop = true;
            this.trackBarZoomText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.trackBarZoomText.AutoSize = false;
            this.trackBarZoomText.BackColor = System.Drawing.Color.DarkBlue;
            this.trackBarZoomText.Location = new System.Drawing.Point(386, 391);
            this.trackBarZoomText.Minimum = 1;
            this.trackBarZoomText.Name = "trackBarZoomText";
            this.trackBarZoomText.Size = new System.Drawing.Size(89, 35);
            this.trackBarZoomText.TabIndex = 33;
            this.trackBarZoomText.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.toolTip1.SetToolTip(this.trackBarZoomText, "テキスト拡大縮小スライダ");
            this.trackBarZoomText.Value = 1;
            this.trackBarZoomText.Visible = false;
            this.trackBarZoomText.Scroll += new System.EventHandler(this.trackBarZoomText_Scroll);
            this.trackBarZoomText.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.trackBarZoomText.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.AccessibleName = "テキスト拡大";
            this.buttonZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonZoomIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.Image")));
            this.buttonZoomIn.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ImageMouseDown")));
            this.buttonZoomIn.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ImageMouseEnter")));
            this.buttonZoomIn.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ImageNormal")));
            this.buttonZoomIn.Location = new System.Drawing.Point(341, 383);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Pushed = false;
            this.buttonZoomIn.Size = new System.Drawing.Size(35, 35);
            this.buttonZoomIn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonZoomIn, "テキスト拡大");
            this.buttonZoomIn.UseVisualStyleBackColor = true;
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            this.buttonZoomIn.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonZoomIn.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // trackBarZoomPicture
            // 
            this.trackBarZoomPicture.AllowDrop = true;
            this.trackBarZoomPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.trackBarZoomPicture.AutoSize = false;
            this.trackBarZoomPicture.BackColor = System.Drawing.Color.DarkBlue;
            this.trackBarZoomPicture.Location = new System.Drawing.Point(463, 391);
            this.trackBarZoomPicture.Minimum = 1;
            this.trackBarZoomPicture.Name = "trackBarZoomPicture";
            this.trackBarZoomPicture.Size = new System.Drawing.Size(89, 35);
            this.trackBarZoomPicture.TabIndex = 34;
            this.trackBarZoomPicture.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.toolTip1.SetToolTip(this.trackBarZoomPicture, "画像拡大縮小スライダ");
            this.trackBarZoomPicture.Value = 1;
            this.trackBarZoomPicture.Visible = false;
            this.trackBarZoomPicture.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.trackBarZoomPicture.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.AccessibleName = "タイトル";
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTitle.Location = new System.Drawing.Point(15, 17);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new System.Drawing.Size(483, 19);
            this.textBoxTitle.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBoxTitle, "タイトル");
            this.textBoxTitle.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.textBoxTitle.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphAfter
            // 
            this.buttonParagraphAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphAfter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphAfter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphAfter.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphAfter.Image")));
            this.buttonParagraphAfter.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonParagraphAfter.ImageMouseDown")));
            this.buttonParagraphAfter.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphAfter.ImageMouseEnter")));
            this.buttonParagraphAfter.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphAfter.ImageNormal")));
            this.buttonParagraphAfter.Location = new System.Drawing.Point(469, 8);
            this.buttonParagraphAfter.MaximumSize = new System.Drawing.Size(30, 30);
            this.buttonParagraphAfter.MinimumSize = new System.Drawing.Size(30, 30);
            this.buttonParagraphAfter.Name = "buttonParagraphAfter";
            this.buttonParagraphAfter.Pushed = false;
            this.buttonParagraphAfter.Size = new System.Drawing.Size(30, 30);
            this.buttonParagraphAfter.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonParagraphAfter, "次の見出し本文");
            this.buttonParagraphAfter.UseVisualStyleBackColor = true;
            this.buttonParagraphAfter.Visible = false;
            this.buttonParagraphAfter.Click += new System.EventHandler(this.buttonParagraphAfter_Click);
            this.buttonParagraphAfter.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphAfter.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonParagraphBefore
            // 
            this.buttonParagraphBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParagraphBefore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonParagraphBefore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonParagraphBefore.Image = ((System.Drawing.Image)(resources.GetObject("buttonParagraphBefore.Image")));
            this.buttonParagraphBefore.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonParagraphBefore.ImageMouseEnter")));
            this.buttonParagraphBefore.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonParagraphBefore.ImageNormal")));
            this.buttonParagraphBefore.ImagePushed = ((System.Drawing.Image)(resources.GetObject("buttonParagraphBefore.ImagePushed")));
            this.buttonParagraphBefore.Location = new System.Drawing.Point(429, 8);
            this.buttonParagraphBefore.MaximumSize = new System.Drawing.Size(30, 30);
            this.buttonParagraphBefore.MinimumSize = new System.Drawing.Size(30, 30);
            this.buttonParagraphBefore.Name = "buttonParagraphBefore";
            this.buttonParagraphBefore.Pushed = false;
            this.buttonParagraphBefore.Size = new System.Drawing.Size(30, 30);
            this.buttonParagraphBefore.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonParagraphBefore, "前の見出し本文");
            this.buttonParagraphBefore.UseVisualStyleBackColor = true;
            this.buttonParagraphBefore.Visible = false;
            this.buttonParagraphBefore.Click += new System.EventHandler(this.buttonParagraphBefore_Click);
            this.buttonParagraphBefore.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonParagraphBefore.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonModify
            // 
            this.buttonModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonModify.Image = ((System.Drawing.Image)(resources.GetObject("buttonModify.Image")));
            this.buttonModify.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonModify.ImageNormal")));
            this.buttonModify.Location = new System.Drawing.Point(511, 3);
            this.buttonModify.MaximumSize = new System.Drawing.Size(52, 38);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Pushed = false;
            this.buttonModify.Size = new System.Drawing.Size(40, 38);
            this.buttonModify.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonModify, "編集");
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            this.buttonModify.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonModify.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button1
            // 
            this.button1.AccessibleName = "再生";
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button1.ImageMouseDown")));
            this.button1.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button1.ImageMouseEnter")));
            this.button1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button1.ImageNormal")));
            this.button1.ImagePushed = ((System.Drawing.Image)(resources.GetObject("button1.ImagePushed")));
            this.button1.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("button1.ImagePushedMouseDown")));
            this.button1.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("button1.ImagePushedMouseEnter")));
            this.button1.Location = new System.Drawing.Point(285, 8);
            this.button1.MaximumSize = new System.Drawing.Size(40, 40);
            this.button1.MinimumSize = new System.Drawing.Size(40, 40);
            this.button1.Name = "button1";
            this.button1.Pushed = false;
            this.button1.Size = new System.Drawing.Size(40, 40);
            this.button1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.button1, "再生");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.buttonPlay_Click);
            this.button1.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button1.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button2
            // 
            this.button2.AccessibleName = "停止";
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button2.ImageMouseDown")));
            this.button2.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button2.ImageMouseEnter")));
            this.button2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button2.ImageNormal")));
            this.button2.Location = new System.Drawing.Point(236, 8);
            this.button2.MaximumSize = new System.Drawing.Size(40, 40);
            this.button2.MinimumSize = new System.Drawing.Size(40, 40);
            this.button2.Name = "button2";
            this.button2.Pushed = false;
            this.button2.Size = new System.Drawing.Size(40, 40);
            this.button2.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button2, "停止");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.buttonStop_Click);
            this.button2.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button2.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button3
            // 
            this.button3.AccessibleName = "前のファイル";
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button3.ImageMouseDown")));
            this.button3.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button3.ImageMouseEnter")));
            this.button3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button3.ImageNormal")));
            this.button3.Location = new System.Drawing.Point(153, 13);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.MaximumSize = new System.Drawing.Size(30, 30);
            this.button3.MinimumSize = new System.Drawing.Size(30, 30);
            this.button3.Name = "button3";
            this.button3.Pushed = false;
            this.button3.Size = new System.Drawing.Size(30, 30);
            this.button3.TabIndex = 0;
            this.button3.Text = "|<";
            this.toolTip1.SetToolTip(this.button3, "前のファイル");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.buttonPrev_Click);
            this.button3.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button3.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button6
            // 
            this.button6.AccessibleName = "次のチャプター";
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
            this.button6.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button6.ImageMouseDown")));
            this.button6.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button6.ImageMouseEnter")));
            this.button6.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button6.ImageNormal")));
            this.button6.Location = new System.Drawing.Point(333, 13);
            this.button6.Margin = new System.Windows.Forms.Padding(0);
            this.button6.MaximumSize = new System.Drawing.Size(30, 30);
            this.button6.MinimumSize = new System.Drawing.Size(30, 30);
            this.button6.Name = "button6";
            this.button6.Pushed = false;
            this.button6.Size = new System.Drawing.Size(30, 30);
            this.button6.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button6, "次のチャプター");
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.buttonFastForward_Click);
            this.button6.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button6.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button4
            // 
            this.button4.AccessibleName = "次のファイル";
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button4.ImageMouseDown")));
            this.button4.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button4.ImageMouseEnter")));
            this.button4.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button4.ImageNormal")));
            this.button4.Location = new System.Drawing.Point(377, 13);
            this.button4.MaximumSize = new System.Drawing.Size(30, 30);
            this.button4.MinimumSize = new System.Drawing.Size(30, 30);
            this.button4.Name = "button4";
            this.button4.Pushed = false;
            this.button4.Size = new System.Drawing.Size(30, 30);
            this.button4.TabIndex = 37;
            this.button4.Text = ">|";
            this.toolTip1.SetToolTip(this.button4, "次のファイル");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.buttonNext_Click);
            this.button4.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button4.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // button5
            // 
            this.button5.AccessibleName = "前のチャプター";
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
            this.button5.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button5.ImageMouseDown")));
            this.button5.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button5.ImageMouseEnter")));
            this.button5.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button5.ImageNormal")));
            this.button5.Location = new System.Drawing.Point(197, 13);
            this.button5.Margin = new System.Windows.Forms.Padding(0);
            this.button5.MaximumSize = new System.Drawing.Size(30, 30);
            this.button5.MinimumSize = new System.Drawing.Size(30, 30);
            this.button5.Name = "button5";
            this.button5.Pushed = false;
            this.button5.Size = new System.Drawing.Size(30, 30);
            this.button5.TabIndex = 1;
            this.toolTip1.SetToolTip(this.button5, "前のチャプター");
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.buttonRewind_Click);
            this.button5.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.button5.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonImageZoomIn
            // 
            this.buttonImageZoomIn.AccessibleName = "画像拡大";
            this.buttonImageZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonImageZoomIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonImageZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomIn.BackgroundImage")));
            this.buttonImageZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonImageZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImageZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomIn.Image")));
            this.buttonImageZoomIn.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomIn.ImageMouseDown")));
            this.buttonImageZoomIn.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomIn.ImageMouseEnter")));
        }
    }
}
