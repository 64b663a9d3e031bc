using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace JukeDoX2.Forms
{
    partial class MainForm
    {
		private void InitializeSettingsTabsAndTextArea()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.trackBarIntonation);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.trackBarPitch);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.labelIntonation);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.trackBarSpeed);
			this.groupBox1.Controls.Add(this.labelPitch);
			this.groupBox1.Controls.Add(this.labelSpeed);
			this.groupBox1.Location = new System.Drawing.Point(6, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(255, 115);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "音声設定";
			//
			// textBoxFSVolume
			//
			this.textBoxFSVolume.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxFSVolume.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxFSVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFSVolume.Location = new System.Drawing.Point(215, 87);
			this.textBoxFSVolume.Name = "textBoxFSVolume";
			this.textBoxFSVolume.ReadOnly = true;
			this.textBoxFSVolume.Size = new System.Drawing.Size(34, 19);
			this.textBoxFSVolume.TabIndex = 19;
			this.textBoxFSVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// textBoxFSIntonation
			//
			this.textBoxFSIntonation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxFSIntonation.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxFSIntonation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFSIntonation.Location = new System.Drawing.Point(215, 62);
			this.textBoxFSIntonation.Name = "textBoxFSIntonation";
			this.textBoxFSIntonation.ReadOnly = true;
			this.textBoxFSIntonation.Size = new System.Drawing.Size(34, 19);
			this.textBoxFSIntonation.TabIndex = 14;
			this.textBoxFSIntonation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// textBoxFSPitch
			//
			this.textBoxFSPitch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxFSPitch.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxFSPitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFSPitch.Location = new System.Drawing.Point(215, 37);
			this.textBoxFSPitch.Name = "textBoxFSPitch";
			this.textBoxFSPitch.ReadOnly = true;
			this.textBoxFSPitch.Size = new System.Drawing.Size(34, 19);
			this.textBoxFSPitch.TabIndex = 9;
			this.textBoxFSPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// textBoxFSSpeed
			//
			this.textBoxFSSpeed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxFSSpeed.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxFSSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFSSpeed.Location = new System.Drawing.Point(215, 12);
			this.textBoxFSSpeed.Name = "textBoxFSSpeed";
			this.textBoxFSSpeed.ReadOnly = true;
			this.textBoxFSSpeed.Size = new System.Drawing.Size(34, 19);
			this.textBoxFSSpeed.TabIndex = 4;
			this.textBoxFSSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(62, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 16;
			this.label2.Text = "小さい";
			//
			// label3
			//
			this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(179, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 12);
			this.label3.TabIndex = 18;
			this.label3.Text = "大きい";
			//
			// trackBarVolume
			//
			this.trackBarVolume.AccessibleDescription = "音量のスライダー";
			this.trackBarVolume.AccessibleName = "音量";
			this.trackBarVolume.AccessibleRole = AccessibleRole.Slider;
			this.trackBarVolume.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarVolume.BackColor = System.Drawing.Color.Transparent;
			this.trackBarVolume.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarVolume.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarVolume.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarVolume.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarVolume.LargeChange = ((uint)(1u));
			this.trackBarVolume.Location = new System.Drawing.Point(95, 83);
			this.trackBarVolume.Maximum = 10;
			this.trackBarVolume.Name = "trackBarVolume";
			this.trackBarVolume.Size = new System.Drawing.Size(77, 24);
			this.trackBarVolume.SmallChange = ((uint)(1u));
			this.trackBarVolume.TabIndex = 17;
			this.trackBarVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarVolume.Value = 3;
			this.trackBarVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBars_Scroll);
			//
			// labelVolume
			//
			this.labelVolume.AutoSize = true;
			this.labelVolume.Location = new System.Drawing.Point(6, 90);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(47, 12);
			this.labelVolume.TabIndex = 15;
			this.labelVolume.Text = "音量(&V):";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(62, 65);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(27, 12);
			this.label7.TabIndex = 11;
			this.label7.Text = "低い";
			//
			// label8
			//
			this.label8.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(179, 65);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(27, 12);
			this.label8.TabIndex = 13;
			this.label8.Text = "高い";
			//
			// trackBarIntonation
			//
			this.trackBarIntonation.AccessibleDescription = "抑揚のスライダー";
			this.trackBarIntonation.AccessibleName = "抑揚";
			this.trackBarIntonation.AccessibleRole = AccessibleRole.Slider;
			this.trackBarIntonation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarIntonation.BackColor = System.Drawing.Color.Transparent;
			this.trackBarIntonation.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarIntonation.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarIntonation.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarIntonation.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarIntonation.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarIntonation.LargeChange = ((uint)(1u));
			this.trackBarIntonation.Location = new System.Drawing.Point(95, 58);
			this.trackBarIntonation.Maximum = 3;
			this.trackBarIntonation.Name = "trackBarIntonation";
			this.trackBarIntonation.Size = new System.Drawing.Size(77, 24);
			this.trackBarIntonation.SmallChange = ((uint)(1u));
			this.trackBarIntonation.TabIndex = 12;
			this.trackBarIntonation.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarIntonation.Value = 3;
			this.trackBarIntonation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBars_Scroll);
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(61, 39);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(27, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "低い";
			//
			// label6
			//
			this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(179, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(27, 12);
			this.label6.TabIndex = 8;
			this.label6.Text = "高い";
			//
			// trackBarPitch
			//
			this.trackBarPitch.AccessibleDescription = "高さのスライダー";
			this.trackBarPitch.AccessibleName = "高さ";
			this.trackBarPitch.AccessibleRole = AccessibleRole.Slider;
			this.trackBarPitch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarPitch.BackColor = System.Drawing.Color.Transparent;
			this.trackBarPitch.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarPitch.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarPitch.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarPitch.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarPitch.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarPitch.LargeChange = ((uint)(1u));
			this.trackBarPitch.Location = new System.Drawing.Point(95, 32);
			this.trackBarPitch.Maximum = 5;
			this.trackBarPitch.Minimum = 1;
			this.trackBarPitch.Name = "trackBarPitch";
			this.trackBarPitch.Size = new System.Drawing.Size(77, 24);
			this.trackBarPitch.SmallChange = ((uint)(1u));
			this.trackBarPitch.TabIndex = 7;
			this.trackBarPitch.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarPitch.Value = 3;
			this.trackBarPitch.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBars_Scroll);
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(62, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "遅い";
			//
			// labelIntonation
			//
			this.labelIntonation.AutoSize = true;
			this.labelIntonation.Location = new System.Drawing.Point(6, 64);
			this.labelIntonation.Name = "labelIntonation";
			this.labelIntonation.Size = new System.Drawing.Size(42, 12);
			this.labelIntonation.TabIndex = 10;
			this.labelIntonation.Text = "抑揚(&I):";
			this.labelIntonation.Click += new System.EventHandler(this.labelIntonation_Click);
			//
			// label11
			//
			this.label11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(178, 15);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(27, 12);
			this.label11.TabIndex = 3;
			this.label11.Text = "速い";
			//
			// trackBarSpeed
			//
			this.trackBarSpeed.AccessibleDescription = "速度のスライダー";
			this.trackBarSpeed.AccessibleName = "速度";
			this.trackBarSpeed.AccessibleRole = AccessibleRole.Slider;
			this.trackBarSpeed.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarSpeed.BackColor = System.Drawing.Color.Transparent;
			this.trackBarSpeed.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarSpeed.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarSpeed.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarSpeed.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarSpeed.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarSpeed.LargeChange = ((uint)(1u));
			this.trackBarSpeed.Location = new System.Drawing.Point(95, 8);
			this.trackBarSpeed.Maximum = 20;
			this.trackBarSpeed.Minimum = 1;
			this.trackBarSpeed.Name = "trackBarSpeed";
			this.trackBarSpeed.Size = new System.Drawing.Size(77, 24);
			this.trackBarSpeed.SmallChange = ((uint)(1u));
			this.trackBarSpeed.TabIndex = 2;
			this.trackBarSpeed.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarSpeed.Value = 6;
			this.trackBarSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBars_Scroll);
			//
			// labelPitch
			//
			this.labelPitch.AutoSize = true;
			this.labelPitch.Location = new System.Drawing.Point(6, 39);
			this.labelPitch.Name = "labelPitch";
			this.labelPitch.Size = new System.Drawing.Size(42, 12);
			this.labelPitch.TabIndex = 5;
			this.labelPitch.Text = "高さ(&P):";
			//
			// labelSpeed
			//
			this.labelSpeed.AutoSize = true;
			this.labelSpeed.Location = new System.Drawing.Point(5, 14);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(46, 12);
			this.labelSpeed.TabIndex = 0;
			this.labelSpeed.Text = "速度(&S):";
			//
			// label19
			//
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(223, 251);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(45, 12);
			this.label19.TabIndex = 32;
			this.label19.Text = "言語(&L):";
			this.label19.Visible = false;
			//
			// groupBox2
			//
			this.groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.labelRate);
			this.groupBox2.Controls.Add(this.comboBoxRate);
			this.groupBox2.Controls.Add(this.labelVoice);
			this.groupBox2.Controls.Add(this.comboBoxVoice);
			this.groupBox2.Location = new System.Drawing.Point(6, 139);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(255, 71);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "声質設定";
			//
			// labelRate
			//
			this.labelRate.AutoSize = true;
			this.labelRate.Location = new System.Drawing.Point(6, 47);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(47, 12);
			this.labelRate.TabIndex = 2;
			this.labelRate.Text = "音質(&R):";
			//
			// comboBoxRate
			//
			this.comboBoxRate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRate.FormattingEnabled = true;
			this.comboBoxRate.Items.AddRange(new object[] {
            "リッチ",
            "ノーマル",
            "ライト"});
			this.comboBoxRate.Location = new System.Drawing.Point(58, 44);
			this.comboBoxRate.Name = "comboBoxRate";
			this.comboBoxRate.Size = new System.Drawing.Size(183, 20);
			this.comboBoxRate.TabIndex = 3;
			this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelVoice
			//
			this.labelVoice.AutoSize = true;
			this.labelVoice.Location = new System.Drawing.Point(6, 22);
			this.labelVoice.Name = "labelVoice";
			this.labelVoice.Size = new System.Drawing.Size(46, 12);
			this.labelVoice.TabIndex = 0;
			this.labelVoice.Text = "種類(&T):";
			//
			// comboBoxVoice
			//
			this.comboBoxVoice.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVoice.FormattingEnabled = true;
			this.comboBoxVoice.Items.AddRange(new object[] {
            "たかし",
            "けいこ",
            "けいこ(喜び)",
            "けいこ(怒り)",
            "けいこ(悲しい)",
            "けいこ(冷たい)",
            "はじめ"});
			this.comboBoxVoice.Location = new System.Drawing.Point(58, 19);
			this.comboBoxVoice.Name = "comboBoxVoice";
			this.comboBoxVoice.Size = new System.Drawing.Size(183, 20);
			this.comboBoxVoice.TabIndex = 1;
			this.comboBoxVoice.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// comboBoxLocale
			//
			this.comboBoxLocale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLocale.FormattingEnabled = true;
			this.comboBoxLocale.Location = new System.Drawing.Point(283, 247);
			this.comboBoxLocale.Name = "comboBoxLocale";
			this.comboBoxLocale.Size = new System.Drawing.Size(191, 20);
			this.comboBoxLocale.TabIndex = 31;
			this.comboBoxLocale.Visible = false;
			this.comboBoxLocale.SelectedIndexChanged += new System.EventHandler(this.comboBoxLocale_SelectedIndexChanged);
			//
			// checkBoxSAPIAutoChange
			//
			this.checkBoxSAPIAutoChange.Location = new System.Drawing.Point(181, 209);
			this.checkBoxSAPIAutoChange.Name = "checkBoxSAPIAutoChange";
			this.checkBoxSAPIAutoChange.Size = new System.Drawing.Size(104, 24);
			this.checkBoxSAPIAutoChange.TabIndex = 34;
			this.checkBoxSAPIAutoChange.Visible = false;
			//
			// buttonVoicePriorityDown
			//
			this.buttonVoicePriorityDown.Enabled = false;
			this.buttonVoicePriorityDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityDown.Image")));
			this.buttonVoicePriorityDown.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityDown.ImageMouseDown")));
			this.buttonVoicePriorityDown.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityDown.ImageMouseEnter")));
			this.buttonVoicePriorityDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityDown.ImageNormal")));
			this.buttonVoicePriorityDown.Location = new System.Drawing.Point(187, 229);
			this.buttonVoicePriorityDown.Name = "buttonVoicePriorityDown";
			this.buttonVoicePriorityDown.Pushed = false;
			this.buttonVoicePriorityDown.Size = new System.Drawing.Size(24, 23);
			this.buttonVoicePriorityDown.TabIndex = 28;
			this.buttonVoicePriorityDown.Text = "↓";
			this.buttonVoicePriorityDown.UseVisualStyleBackColor = true;
			this.buttonVoicePriorityDown.Visible = false;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(110, 214);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(299, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "再生中に設定変更できない項目はDisableにするのを忘れない";
			this.label1.Visible = false;
			//
			// buttonVoicePriorityUp
			//
			this.buttonVoicePriorityUp.Enabled = false;
			this.buttonVoicePriorityUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityUp.Image")));
			this.buttonVoicePriorityUp.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityUp.ImageMouseDown")));
			this.buttonVoicePriorityUp.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityUp.ImageMouseEnter")));
			this.buttonVoicePriorityUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonVoicePriorityUp.ImageNormal")));
			this.buttonVoicePriorityUp.Location = new System.Drawing.Point(188, 200);
			this.buttonVoicePriorityUp.Name = "buttonVoicePriorityUp";
			this.buttonVoicePriorityUp.Pushed = false;
			this.buttonVoicePriorityUp.Size = new System.Drawing.Size(24, 23);
			this.buttonVoicePriorityUp.TabIndex = 27;
			this.buttonVoicePriorityUp.Text = "↑";
			this.buttonVoicePriorityUp.UseVisualStyleBackColor = true;
			this.buttonVoicePriorityUp.Visible = false;
			//
			// tabPage1
			//
			this.tabPage1.AutoScroll = true;
			this.tabPage1.AutoScrollMargin = new System.Drawing.Size(1, 1);
			this.tabPage1.AutoScrollMinSize = new System.Drawing.Size(280, 589);
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage1.BackgroundImage")));
			this.tabPage1.Controls.Add(this.ButtonCancelSave);
			this.tabPage1.Controls.Add(this.groupBoxBGM);
			this.tabPage1.Controls.Add(this.buttonDefaultSave);
			this.tabPage1.Controls.Add(this.buttonApplySave);
			this.tabPage1.Controls.Add(this.SettingGroupBox);
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(299, 539);
			this.tabPage1.TabIndex = 3;
			this.tabPage1.Text = "設定";
			this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
			this.tabPage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.tabPage1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
			//
			// groupBoxBGM
			//
			this.groupBoxBGM.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.groupBoxBGM.Controls.Add(this.label24);
			this.groupBoxBGM.Controls.Add(this.label23);
			this.groupBoxBGM.Controls.Add(this.label22);
			this.groupBoxBGM.Controls.Add(this.textBoxBgmVolume);
			this.groupBoxBGM.Controls.Add(this.jdButtonTestPlay);
			this.groupBoxBGM.Controls.Add(this.buttonRemove);
			this.groupBoxBGM.Controls.Add(this.colorSliderVolume);
			this.groupBoxBGM.Controls.Add(this.buttonSavePath);
			this.groupBoxBGM.Controls.Add(this.textBoxBgm);
			this.groupBoxBGM.Location = new System.Drawing.Point(7, 409);
			this.groupBoxBGM.Name = "groupBoxBGM";
			this.groupBoxBGM.Size = new System.Drawing.Size(270, 115);
			this.groupBoxBGM.TabIndex = 2;
			this.groupBoxBGM.TabStop = false;
			this.groupBoxBGM.Text = "BGM設定";
			//
			// label24
			//
			this.label24.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(185, 52);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(36, 12);
			this.label24.TabIndex = 5;
			this.label24.Text = "大きい";
			//
			// label23
			//
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(65, 52);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(35, 12);
			this.label23.TabIndex = 3;
			this.label23.Text = "小さい";
			//
			// label22
			//
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(9, 52);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(45, 12);
			this.label22.TabIndex = 2;
			this.label22.Text = "音量(&V)";
			//
			// textBoxBgmVolume
			//
			this.textBoxBgmVolume.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxBgmVolume.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxBgmVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxBgmVolume.Location = new System.Drawing.Point(223, 49);
			this.textBoxBgmVolume.Name = "textBoxBgmVolume";
			this.textBoxBgmVolume.ReadOnly = true;
			this.textBoxBgmVolume.Size = new System.Drawing.Size(34, 19);
			this.textBoxBgmVolume.TabIndex = 6;
			this.textBoxBgmVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// colorSliderVolume
			//
			this.colorSliderVolume.AccessibleDescription = "音量のスライダー";
			this.colorSliderVolume.AccessibleName = "音量";
			this.colorSliderVolume.AccessibleRole = AccessibleRole.Slider;
			this.colorSliderVolume.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.colorSliderVolume.BackColor = System.Drawing.Color.Transparent;
			this.colorSliderVolume.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.colorSliderVolume.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.colorSliderVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.colorSliderVolume.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.colorSliderVolume.ElapsedOuterColor = System.Drawing.Color.Green;
			this.colorSliderVolume.LargeChange = ((uint)(5u));
			this.colorSliderVolume.Location = new System.Drawing.Point(102, 46);
			this.colorSliderVolume.Name = "colorSliderVolume";
			this.colorSliderVolume.Size = new System.Drawing.Size(82, 24);
			this.colorSliderVolume.SmallChange = ((uint)(1u));
			this.colorSliderVolume.TabIndex = 4;
			this.colorSliderVolume.TabStop = false;
			this.colorSliderVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.colorSliderVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSliderVolume_Scroll);
			//
			// buttonSavePath
			//
			this.buttonSavePath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonSavePath.Location = new System.Drawing.Point(223, 20);
			this.buttonSavePath.Name = "buttonSavePath";
			this.buttonSavePath.Size = new System.Drawing.Size(34, 23);
			this.buttonSavePath.TabIndex = 1;
			this.buttonSavePath.Text = "...";
			this.buttonSavePath.UseVisualStyleBackColor = true;
			this.buttonSavePath.Click += new System.EventHandler(this.buttonSavePath_Click);
			//
			// textBoxBgm
			//
			this.textBoxBgm.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.textBoxBgm.Enabled = false;
			this.textBoxBgm.Location = new System.Drawing.Point(10, 22);
			this.textBoxBgm.Name = "textBoxBgm";
			this.textBoxBgm.Size = new System.Drawing.Size(201, 19);
			this.textBoxBgm.TabIndex = 0;
			this.textBoxBgm.TextChanged += new System.EventHandler(this.textBoxBgm_TextChanged);
			//
			// SettingGroupBox
			//
			this.SettingGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.SettingGroupBox.Controls.Add(this.textBoxPictureZoom);
			this.SettingGroupBox.Controls.Add(this.textBoxTextZoom);
			this.SettingGroupBox.Controls.Add(this.comboBoxBackGroundColor);
			this.SettingGroupBox.Controls.Add(this.labelBackGroundColor);
			this.SettingGroupBox.Controls.Add(this.checkBoxHideImageErea);
			this.SettingGroupBox.Controls.Add(this.trackBarPictureZoom2);
			this.SettingGroupBox.Controls.Add(this.trackBarTextZoom2);
			this.SettingGroupBox.Controls.Add(this.label18);
			this.SettingGroupBox.Controls.Add(this.label17);
			this.SettingGroupBox.Controls.Add(this.comboBoxTextColor);
			this.SettingGroupBox.Controls.Add(this.labelTextColor);
			this.SettingGroupBox.Controls.Add(this.comboBoxTextBackGroundColor);
			this.SettingGroupBox.Controls.Add(this.labelTextBackGroundColor);
			this.SettingGroupBox.Controls.Add(this.comboBoxHighlightColor);
			this.SettingGroupBox.Controls.Add(this.labelHighlightColor);
			this.SettingGroupBox.Controls.Add(this.checkBoxDispTag);
			this.SettingGroupBox.Location = new System.Drawing.Point(7, 6);
			this.SettingGroupBox.Name = "SettingGroupBox";
			this.SettingGroupBox.Size = new System.Drawing.Size(270, 230);
			this.SettingGroupBox.TabIndex = 0;
			this.SettingGroupBox.TabStop = false;
			this.SettingGroupBox.Text = "画面設定";
			//
			// textBoxPictureZoom
			//
			this.textBoxPictureZoom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxPictureZoom.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxPictureZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPictureZoom.Location = new System.Drawing.Point(223, 198);
			this.textBoxPictureZoom.Name = "textBoxPictureZoom";
			this.textBoxPictureZoom.ReadOnly = true;
			this.textBoxPictureZoom.Size = new System.Drawing.Size(34, 19);
			this.textBoxPictureZoom.TabIndex = 47;
			this.textBoxPictureZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// textBoxTextZoom
			//
			this.textBoxTextZoom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxTextZoom.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxTextZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTextZoom.Location = new System.Drawing.Point(223, 171);
			this.textBoxTextZoom.Name = "textBoxTextZoom";
			this.textBoxTextZoom.ReadOnly = true;
			this.textBoxTextZoom.Size = new System.Drawing.Size(34, 19);
			this.textBoxTextZoom.TabIndex = 46;
			this.textBoxTextZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// comboBoxBackGroundColor
			//
			this.comboBoxBackGroundColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxBackGroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBackGroundColor.FormattingEnabled = true;
			this.comboBoxBackGroundColor.Location = new System.Drawing.Point(164, 67);
			this.comboBoxBackGroundColor.Name = "comboBoxBackGroundColor";
			this.comboBoxBackGroundColor.Size = new System.Drawing.Size(93, 20);
			this.comboBoxBackGroundColor.TabIndex = 3;
			this.comboBoxBackGroundColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelBackGroundColor
			//
			this.labelBackGroundColor.AutoSize = true;
			this.labelBackGroundColor.Location = new System.Drawing.Point(5, 70);
			this.labelBackGroundColor.Name = "labelBackGroundColor";
			this.labelBackGroundColor.Size = new System.Drawing.Size(117, 12);
			this.labelBackGroundColor.TabIndex = 2;
			this.labelBackGroundColor.Text = "メイン画面の背景色(&B)";
			//
			// trackBarPictureZoom2
			//
			this.trackBarPictureZoom2.AccessibleDescription = "画像表示倍率のスライダー";
			this.trackBarPictureZoom2.AccessibleName = "画像表示倍率";
			this.trackBarPictureZoom2.AccessibleRole = AccessibleRole.Slider;
			this.trackBarPictureZoom2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarPictureZoom2.BackColor = System.Drawing.Color.Transparent;
			this.trackBarPictureZoom2.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarPictureZoom2.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarPictureZoom2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarPictureZoom2.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarPictureZoom2.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarPictureZoom2.LargeChange = ((uint)(5u));
			this.trackBarPictureZoom2.Location = new System.Drawing.Point(134, 196);
			this.trackBarPictureZoom2.Maximum = 400;
			this.trackBarPictureZoom2.Minimum = 25;
			this.trackBarPictureZoom2.Name = "trackBarPictureZoom2";
			this.trackBarPictureZoom2.Size = new System.Drawing.Size(83, 24);
			this.trackBarPictureZoom2.SmallChange = ((uint)(1u));
			this.trackBarPictureZoom2.TabIndex = 13;
			this.trackBarPictureZoom2.TabStop = false;
			this.trackBarPictureZoom2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarPictureZoom2.Value = 100;
			this.trackBarPictureZoom2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBarPictureZoom2_Scroll);
			//
			// trackBarTextZoom2
			//
			this.trackBarTextZoom2.AccessibleDescription = "テキスト表示倍率のスライダー";
			this.trackBarTextZoom2.AccessibleName = "テキスト表示倍率";
			this.trackBarTextZoom2.AccessibleRole = AccessibleRole.Slider;
			this.trackBarTextZoom2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.trackBarTextZoom2.BackColor = System.Drawing.Color.Transparent;
			this.trackBarTextZoom2.BarInnerColor = System.Drawing.Color.LightSkyBlue;
			this.trackBarTextZoom2.BarOuterColor = System.Drawing.Color.SteelBlue;
			this.trackBarTextZoom2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarTextZoom2.Cursor = System.Windows.Forms.Cursors.Default;
			this.trackBarTextZoom2.ElapsedInnerColor = System.Drawing.Color.LightGreen;
			this.trackBarTextZoom2.ElapsedOuterColor = System.Drawing.Color.Green;
			this.trackBarTextZoom2.LargeChange = ((uint)(5u));
			this.trackBarTextZoom2.Location = new System.Drawing.Point(134, 168);
			this.trackBarTextZoom2.Maximum = 20;
			this.trackBarTextZoom2.Minimum = 1;
			this.trackBarTextZoom2.Name = "trackBarTextZoom2";
			this.trackBarTextZoom2.Size = new System.Drawing.Size(83, 24);
			this.trackBarTextZoom2.SmallChange = ((uint)(1u));
			this.trackBarTextZoom2.TabIndex = 11;
			this.trackBarTextZoom2.TabStop = false;
			this.trackBarTextZoom2.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarTextZoom2.Value = 1;
			this.trackBarTextZoom2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBarTextZoom2_Scroll);
			//
			// label18
			//
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(5, 200);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(92, 12);
			this.label18.TabIndex = 12;
			this.label18.Text = "画像表示倍率(&P)";
			//
			// label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(5, 173);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 12);
			this.label17.TabIndex = 10;
			this.label17.Text = "テキスト表示倍率(&T)";
			//
			// comboBoxTextColor
			//
			this.comboBoxTextColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTextColor.FormattingEnabled = true;
			this.comboBoxTextColor.Location = new System.Drawing.Point(164, 142);
			this.comboBoxTextColor.Name = "comboBoxTextColor";
			this.comboBoxTextColor.Size = new System.Drawing.Size(93, 20);
			this.comboBoxTextColor.TabIndex = 9;
			this.comboBoxTextColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelTextColor
			//
			this.labelTextColor.AutoSize = true;
			this.labelTextColor.Location = new System.Drawing.Point(5, 145);
			this.labelTextColor.Name = "labelTextColor";
			this.labelTextColor.Size = new System.Drawing.Size(128, 12);
			this.labelTextColor.TabIndex = 8;
			this.labelTextColor.Text = "テキスト画面の文字色(&M)";
			//
			// comboBoxTextBackGroundColor
			//
			this.comboBoxTextBackGroundColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxTextBackGroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTextBackGroundColor.FormattingEnabled = true;
			this.comboBoxTextBackGroundColor.Location = new System.Drawing.Point(164, 117);
			this.comboBoxTextBackGroundColor.Name = "comboBoxTextBackGroundColor";
			this.comboBoxTextBackGroundColor.Size = new System.Drawing.Size(93, 20);
			this.comboBoxTextBackGroundColor.TabIndex = 7;
			this.comboBoxTextBackGroundColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelTextBackGroundColor
			//
			this.labelTextBackGroundColor.AutoSize = true;
			this.labelTextBackGroundColor.Location = new System.Drawing.Point(5, 120);
			this.labelTextBackGroundColor.Name = "labelTextBackGroundColor";
			this.labelTextBackGroundColor.Size = new System.Drawing.Size(127, 12);
			this.labelTextBackGroundColor.TabIndex = 6;
			this.labelTextBackGroundColor.Text = "テキスト画面の背景色(&C)";
			//
			// comboBoxHighlightColor
			//
			this.comboBoxHighlightColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxHighlightColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHighlightColor.FormattingEnabled = true;
			this.comboBoxHighlightColor.Location = new System.Drawing.Point(164, 93);
			this.comboBoxHighlightColor.Name = "comboBoxHighlightColor";
			this.comboBoxHighlightColor.Size = new System.Drawing.Size(93, 20);
			this.comboBoxHighlightColor.TabIndex = 5;
			this.comboBoxHighlightColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelHighlightColor
			//
			this.labelHighlightColor.AutoSize = true;
			this.labelHighlightColor.Location = new System.Drawing.Point(5, 96);
			this.labelHighlightColor.Name = "labelHighlightColor";
			this.labelHighlightColor.Size = new System.Drawing.Size(150, 12);
			this.labelHighlightColor.TabIndex = 4;
			this.labelHighlightColor.Text = "読み上げ位置強調表示色(&H)";
			//
			// groupBox5
			//
			this.groupBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.groupBox4);
			this.groupBox5.Controls.Add(this.groupBox3);
			this.groupBox5.Controls.Add(this.checkBoxMainBackGround);
			this.groupBox5.Controls.Add(this.textBoxMainBackGround);
			this.groupBox5.Location = new System.Drawing.Point(7, 242);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(270, 160);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "録音設定";
			//
			// groupBox4
			//
			this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.checkBoxParagraph);
			this.groupBox4.Controls.Add(this.buttonDefaultVoiceSave);
			this.groupBox4.Controls.Add(this.buttonMainBackGround);
			this.groupBox4.Location = new System.Drawing.Point(7, 18);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(257, 41);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "全般設定";
			//
			// buttonDefaultVoiceSave
			//
			this.buttonDefaultVoiceSave.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonDefaultVoiceSave.Location = new System.Drawing.Point(77, 37);
			this.buttonDefaultVoiceSave.Name = "buttonDefaultVoiceSave";
			this.buttonDefaultVoiceSave.Pushed = false;
			this.buttonDefaultVoiceSave.Size = new System.Drawing.Size(114, 23);
			this.buttonDefaultVoiceSave.TabIndex = 20;
			this.buttonDefaultVoiceSave.Text = "初期設定に戻す(&D)";
			this.buttonDefaultVoiceSave.UseVisualStyleBackColor = false;
			this.buttonDefaultVoiceSave.Visible = false;
			//
			// buttonMainBackGround
			//
			this.buttonMainBackGround.Enabled = false;
			this.buttonMainBackGround.Location = new System.Drawing.Point(205, -18);
			this.buttonMainBackGround.Name = "buttonMainBackGround";
			this.buttonMainBackGround.Size = new System.Drawing.Size(75, 23);
			this.buttonMainBackGround.TabIndex = 3;
			this.buttonMainBackGround.Text = "参照";
			this.buttonMainBackGround.UseVisualStyleBackColor = true;
			this.buttonMainBackGround.Visible = false;
			this.buttonMainBackGround.Click += new System.EventHandler(this.buttonMainBackGround_Click);
			//
			// groupBox3
			//
			this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.labelkbps);
			this.groupBox3.Controls.Add(this.comboBoxFormat);
			this.groupBox3.Controls.Add(this.labelBitRate);
			this.groupBox3.Controls.Add(this.comboBoxBitRate);
			this.groupBox3.Controls.Add(this.labelFormat);
			this.groupBox3.Location = new System.Drawing.Point(7, 65);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(257, 86);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "音質設定";
			//
			// labelkbps
			//
			this.labelkbps.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelkbps.AutoSize = true;
			this.labelkbps.Location = new System.Drawing.Point(205, 53);
			this.labelkbps.Name = "labelkbps";
			this.labelkbps.Size = new System.Drawing.Size(29, 12);
			this.labelkbps.TabIndex = 4;
			this.labelkbps.Text = "kbps";
			//
			// comboBoxFormat
			//
			this.comboBoxFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.FormattingEnabled = true;
			this.comboBoxFormat.Items.AddRange(new object[] {
            "WAV",
            "WMA"});
			this.comboBoxFormat.Location = new System.Drawing.Point(135, 18);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(97, 20);
			this.comboBoxFormat.TabIndex = 1;
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			//
			// labelBitRate
			//
			this.labelBitRate.AutoSize = true;
			this.labelBitRate.Location = new System.Drawing.Point(12, 53);
			this.labelBitRate.Name = "labelBitRate";
			this.labelBitRate.Size = new System.Drawing.Size(45, 12);
			this.labelBitRate.TabIndex = 2;
			this.labelBitRate.Text = "音質(&R)";
			//
			// comboBoxBitRate
			//
			this.comboBoxBitRate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.comboBoxBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBitRate.FormattingEnabled = true;
			this.comboBoxBitRate.Location = new System.Drawing.Point(135, 50);
			this.comboBoxBitRate.Name = "comboBoxBitRate";
			this.comboBoxBitRate.Size = new System.Drawing.Size(65, 20);
			this.comboBoxBitRate.TabIndex = 3;
			this.comboBoxBitRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			//
			// labelFormat
			//
			this.labelFormat.AutoSize = true;
			this.labelFormat.Location = new System.Drawing.Point(12, 21);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(102, 12);
			this.labelFormat.TabIndex = 0;
			this.labelFormat.Text = "既定の保存形式(&F)";
			//
			// textBoxMainBackGround
			//
			this.textBoxMainBackGround.Enabled = false;
			this.textBoxMainBackGround.Location = new System.Drawing.Point(14, 73);
			this.textBoxMainBackGround.Name = "textBoxMainBackGround";
			this.textBoxMainBackGround.Size = new System.Drawing.Size(273, 19);
			this.textBoxMainBackGround.TabIndex = 4;
			this.textBoxMainBackGround.Visible = false;
			//
			// splitContainerRight
			//
			this.splitContainerRight.Dock = DockStyle.Fill;
			this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
			this.splitContainerRight.Name = "splitContainerRight";
			this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitContainerRight.Panel1
			//
			this.splitContainerRight.Panel1.Controls.Add(this.panelTextAndZoom);
			this.splitContainerRight.Panel1.Controls.Add(this.labelTitle);
			this.splitContainerRight.Panel1.Controls.Add(this.buttonMenuHide);
			this.splitContainerRight.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.splitContainerRight.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
			//
			// splitContainerRight.Panel2
			//
			this.splitContainerRight.Panel2.Controls.Add(this.panelMouseOver);
			this.splitContainerRight.Panel2.Controls.Add(this.panelPictureAndZoom);
			this.splitContainerRight.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.splitContainerRight.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
			this.splitContainerRight.Size = new System.Drawing.Size(603, 730);
			this.splitContainerRight.SplitterDistance = 475;
			this.splitContainerRight.TabIndex = 1;
			//
			// panelTextAndZoom
			//
			this.panelTextAndZoom.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.panelTextAndZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTextAndZoom.BackgroundImage")));
			this.panelTextAndZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelTextAndZoom.Controls.Add(this.buttonZoomOut);
			this.panelTextAndZoom.Controls.Add(this.progressBarZoomText);
			this.panelTextAndZoom.Controls.Add(this.trackBarZoomText);
			this.panelTextAndZoom.Controls.Add(this.buttonZoomIn);
			this.panelTextAndZoom.Controls.Add(this.trackBarZoomPicture);
			this.panelTextAndZoom.Controls.Add(this.textBoxLanguage);
			this.panelTextAndZoom.Controls.Add(this.textBoxTitle);
			this.panelTextAndZoom.Controls.Add(this.buttonParagraphAfter);
			this.panelTextAndZoom.Controls.Add(this.splitContainerTextAndCell);
			this.panelTextAndZoom.Controls.Add(this.buttonParagraphBefore);
			this.panelTextAndZoom.Controls.Add(this.buttonModify);
			this.panelTextAndZoom.Location = new System.Drawing.Point(18, 55);
			this.panelTextAndZoom.Name = "panelTextAndZoom";
			this.panelTextAndZoom.Size = new System.Drawing.Size(574, 418);
			this.panelTextAndZoom.TabIndex = 2;
			this.panelTextAndZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.panelTextAndZoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
			//
			// progressBarZoomText
			//
			this.progressBarZoomText.AccessibleName = "テキスト拡大縮小スライダ";
			this.progressBarZoomText.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
			this.progressBarZoomText.ColorBar = System.Drawing.Color.CadetBlue;
			this.progressBarZoomText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.progressBarZoomText.Location = new System.Drawing.Point(234, 387);
			this.progressBarZoomText.MarqueeAnimationSpeed = 0;
			this.progressBarZoomText.Maximum = 20;
			this.progressBarZoomText.Minimum = 1;
			this.progressBarZoomText.Name = "progressBarZoomText";
			this.progressBarZoomText.Size = new System.Drawing.Size(100, 23);
			this.progressBarZoomText.Step = 1;
			this.progressBarZoomText.TabIndex = 4;
			this.progressBarZoomText.Value = 1;
			this.progressBarZoomText.Click += new System.EventHandler(this.progressBarZoomText_Click);
			this.progressBarZoomText.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.progressBarZoomText.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.progressBarZoomText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBarZoomText_MouseDown);
			this.progressBarZoomText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.progressBarZoomText_MouseMove);
			//
			// textBoxLanguage
			//
			this.textBoxLanguage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.textBoxLanguage.Location = new System.Drawing.Point(15, 403);
			this.textBoxLanguage.Name = "textBoxLanguage";
			this.textBoxLanguage.Size = new System.Drawing.Size(106, 19);
			this.textBoxLanguage.TabIndex = 4;
			this.textBoxLanguage.Text = "en-US";
			this.textBoxLanguage.Visible = false;
			//
			// splitContainerTextAndCell
			//
			this.splitContainerTextAndCell.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right))));
			this.splitContainerTextAndCell.Location = new System.Drawing.Point(14, 43);
			this.splitContainerTextAndCell.Name = "splitContainerTextAndCell";
			this.splitContainerTextAndCell.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitContainerTextAndCell.Panel1
			//
			this.splitContainerTextAndCell.Panel1.Controls.Add(this.panelDocx);
			this.splitContainerTextAndCell.Panel1.Controls.Add(this.panelText);
			this.splitContainerTextAndCell.Panel1.Controls.Add(this.toolStripModifyText);
			this.splitContainerTextAndCell.Panel1MinSize = 0;
			//
			// splitContainerTextAndCell.Panel2
			//
			this.splitContainerTextAndCell.Panel2.Controls.Add(this.dataGridViewTest);
			this.splitContainerTextAndCell.Panel2Collapsed = true;
			this.splitContainerTextAndCell.Panel2MinSize = 0;
			this.splitContainerTextAndCell.Size = new System.Drawing.Size(544, 338);
			this.splitContainerTextAndCell.SplitterDistance = 161;
			this.splitContainerTextAndCell.TabIndex = 2;
			//
			// panelDocx
			//
			this.panelDocx.Controls.Add(this.listViewEditDocx);
			this.panelDocx.Location = new System.Drawing.Point(300, 27);
			this.panelDocx.Name = "panelDocx";
			this.panelDocx.Size = new System.Drawing.Size(200, 117);
			this.panelDocx.TabIndex = 44;
			//
			// listViewEditDocx
			//
			this.listViewEditDocx.AccessibleName = "編集リスト";
			this.listViewEditDocx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewEditDocx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader18});
			this.listViewEditDocx.Dock = DockStyle.Fill;
			this.listViewEditDocx.FullRowSelect = true;
			this.listViewEditDocx.GridLines = true;
			this.listViewEditDocx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewEditDocx.HideSelection = false;
			this.listViewEditDocx.Location = new System.Drawing.Point(0, 0);
			this.listViewEditDocx.MultiSelect = false;
			this.listViewEditDocx.Name = "listViewEditDocx";
			this.listViewEditDocx.Size = new System.Drawing.Size(200, 117);
			this.listViewEditDocx.TabIndex = 1;
			this.listViewEditDocx.UseCompatibleStateImageBehavior = false;
			this.listViewEditDocx.View = System.Windows.Forms.View.Details;
			System.Windows.Forms.ImageList imageList1 = new System.Windows.Forms.ImageList();
			imageList1.ImageSize = new System.Drawing.Size(1, 25);
			this.listViewEditDocx.SmallImageList = imageList1;
			this.listViewEditDocx.StartTextEdit += new System.EventHandler(this.listViewEditDocx_StartTextEdit);
			this.listViewEditDocx.FinishTextEdit += new JDListView.FinishEventHandler(this.listViewEditDocx_FinishTextEdit);
			this.listViewEditDocx.Resize += new System.EventHandler(this.listViewEditDocx_Resize);
			//
			// columnHeader19
			//
			this.columnHeader19.Text = "見出し";
			this.columnHeader19.Width = 100;
			//
			// columnHeader18
			//
			this.columnHeader18.Text = "テキスト";
			this.columnHeader18.Width = 254;
			//
			// panelText
			//
			this.panelText.Controls.Add(this.richTextBoxMain);
			this.panelText.Location = new System.Drawing.Point(80, 19);
			this.panelText.Name = "panelText";
			this.panelText.Size = new System.Drawing.Size(200, 117);
			this.panelText.TabIndex = 43;
			//
			// richTextBoxMain
			//
			this.richTextBoxMain.AcceptsTab = true;
			this.richTextBoxMain.AccessibleName = "本文";
			this.richTextBoxMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBoxMain.CausesValidation = false;
			this.richTextBoxMain.ContextMenuStrip = this.contextMenuStripTextRead;
			this.richTextBoxMain.DetectUrls = false;
			this.richTextBoxMain.Dock = DockStyle.Fill;
			this.richTextBoxMain.HideSelection = false;
			this.richTextBoxMain.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxMain.Name = "richTextBoxMain";
			this.richTextBoxMain.Reading = false;
			this.richTextBoxMain.ReadOnly = true;
			this.richTextBoxMain.ScrollPos = new System.Drawing.Point(0, 0);
			this.richTextBoxMain.Size = new System.Drawing.Size(200, 117);
			this.richTextBoxMain.TabIndex = 0;
			this.richTextBoxMain.Text = "";
			this.richTextBoxMain.TextChanged += new System.EventHandler(this.richTextBoxMain_TextChanged);
			this.richTextBoxMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxMain_KeyDown);
			this.richTextBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBoxMain_MouseDown);
			//
			// toolStripModifyText
			//
			this.toolStripModifyText.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripModifyText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCancel});
			this.toolStripModifyText.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripModifyText.Location = new System.Drawing.Point(0, 0);
			this.toolStripModifyText.Name = "toolStripModifyText";
			this.toolStripModifyText.Size = new System.Drawing.Size(544, 23);
			this.toolStripModifyText.TabIndex = 41;
			this.toolStripModifyText.Text = "toolStrip1";
			this.toolStripModifyText.Visible = false;
			//
			// toolStripButtonCancel
			//
			this.toolStripButtonCancel.AccessibleName = "編集を終了する";
			this.toolStripButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.Image")));
		}
    }
}
