/*
 * Notice dialog kept above other windows, showing a resource message and a support link; the close
 * button, also the CancelButton so Esc works, closes it with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JukeDoX2.Properties;

namespace JukeDoX2.Forms
{
	public class ActivationOnlineFailedForm : Form
	{
		private IContainer components;
		private Label labelDescription;
		private JDButton buttonCancel;
		private LinkLabel linkLabel1;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationOnlineFailedForm));
			this.labelDescription = new Label();
			this.buttonCancel = new JDButton();
			this.linkLabel1 = new LinkLabel();
			this.SuspendLayout();
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.BackColor = Color.Transparent;
			this.labelDescription.Location = new Point(12, 9);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(461, 72);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = resources.GetString("labelDescription.Text");
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleName = "閉じる";
			this.buttonCancel.AllowDrop = true;
			this.buttonCancel.Anchor = AnchorStyles.Right;
			this.buttonCancel.BackColor = Color.Transparent;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Image = Resources.user_close_nm;
			this.buttonCancel.ImageMouseDown = Resources.user_close_cl;
			this.buttonCancel.ImageMouseEnter = Resources.user_close_mo;
			this.buttonCancel.ImageNormal = Resources.user_close_nm;
			this.buttonCancel.Location = new Point(377, 128);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Pushed = false;
			this.buttonCancel.Size = new Size(90, 30);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "閉じる";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.BackColor = Color.Transparent;
			this.linkLabel1.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.linkLabel1.Location = new Point(12, 96);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(377, 15);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "https://www.vendor-site.example/jukedox/support/activation.html";
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// ActivationOnlineFailedForm
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackgroundImage = Resources.mainR_base_mini;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(479, 170);
			this.ControlBox = false;
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelDescription);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActivationOnlineFailedForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "オンライン認証失敗";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public ActivationOnlineFailedForm() {
			InitializeComponent();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			linkLabel1.LinkVisited = true;
			try {
				// The link's own text is handed to the shell to open, and a launch failure is
				// ignored.
				System.Diagnostics.Process.Start(linkLabel1.Text);
			} catch (Exception) {
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
