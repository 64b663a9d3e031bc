/*
 * Lets the user choose online or offline activation or postpone it. Each activation button opens
 * its own dialog modally, and only an OK result records activation: an encrypted string built from
 * today's date is written to a file under the common application data folder and to the registry,
 * then mainForm's functions are enabled and its activation menu item disabled. mainForm must be
 * assigned before either activation button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Properties;
using JukeDoX2.Settings;
using Microsoft.Win32;

namespace JukeDoX2.Forms
{
    public class ActivationSelectForm : Form
    {
        private IContainer components;
        private JDButton buttonOnline;
        private JDButton buttonOffline;
        private Label labelDescription;
        private JDButton buttonCancel;
        private Label label1;
        public MainForm mainForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationSelectForm));
            this.buttonOnline = new JDButton();
            this.buttonOffline = new JDButton();
            this.labelDescription = new Label();
            this.buttonCancel = new JDButton();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // buttonOnline
            // 
            this.buttonOnline.AccessibleName = "オンライン認証";
            this.buttonOnline.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonOnline.AutoSize = true;
            this.buttonOnline.BackColor = Color.Transparent;
            this.buttonOnline.BackgroundImageLayout = ImageLayout.None;
            this.buttonOnline.Image = Resources.user_online_nm;
            this.buttonOnline.ImageMouseDown = Resources.user_online_cl;
            this.buttonOnline.ImageMouseEnter = Resources.user_online_mo;
            this.buttonOnline.ImageNormal = Resources.user_online_nm;
            this.buttonOnline.Location = new Point(7, 97);
            this.buttonOnline.Margin = new Padding(5);
            this.buttonOnline.Name = "buttonOnline";
            this.buttonOnline.Pushed = false;
            this.buttonOnline.Size = new Size(126, 46);
            this.buttonOnline.TabIndex = 0;
            this.buttonOnline.Text = "オンライン認証";
            this.buttonOnline.UseVisualStyleBackColor = false;
            this.buttonOnline.Click += new EventHandler(this.buttonOnline_Click);
            // 
            // buttonOffline
            // 
            this.buttonOffline.AccessibleName = "オフライン認証";
            this.buttonOffline.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonOffline.AutoSize = true;
            this.buttonOffline.BackColor = Color.Transparent;
            this.buttonOffline.BackgroundImageLayout = ImageLayout.None;
            this.buttonOffline.Image = Resources.user_offline_nm;
            this.buttonOffline.ImageMouseDown = Resources.user_offline_cl;
            this.buttonOffline.ImageMouseEnter = Resources.user_offline_mo;
            this.buttonOffline.ImageNormal = Resources.user_offline_nm;
            this.buttonOffline.Location = new Point(143, 97);
            this.buttonOffline.Margin = new Padding(5);
            this.buttonOffline.Name = "buttonOffline";
            this.buttonOffline.Pushed = false;
            this.buttonOffline.Size = new Size(126, 46);
            this.buttonOffline.TabIndex = 1;
            this.buttonOffline.Text = "オフライン認証";
            this.buttonOffline.UseVisualStyleBackColor = false;
            this.buttonOffline.Click += new EventHandler(this.buttonOffline_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = AnchorStyles.Bottom;
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = Color.Transparent;
            this.labelDescription.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.Location = new Point(12, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(381, 60);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "認証方法を選択し、ユーザ認証を行ってください。\r\nユーザ認証を行わない状態で30日間経過しますと、一部機能が\r\n使用できなくなります。\r\n\r\n";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleName = "後で認証する";
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.None;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Image = Resources.user_certifylater_nm;
            this.buttonCancel.ImageMouseDown = Resources.user_certifylater_cl;
            this.buttonCancel.ImageMouseEnter = Resources.user_certifylater_mo;
            this.buttonCancel.ImageNormal = Resources.user_certifylater_nm;
            this.buttonCancel.Location = new Point(279, 97);
            this.buttonCancel.Margin = new Padding(5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Pushed = false;
            this.buttonCancel.RightToLeft = RightToLeft.No;
            this.buttonCancel.Size = new Size(126, 46);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "後で認証する";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(126, 21);
            this.label1.TabIndex = 4;
            this.label1.Text = "ユーザー認証";
            // 
            // ActivationSelectForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.metal_texture_long;
            this.ClientSize = new Size(412, 151);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOffline);
            this.Controls.Add(this.buttonOnline);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationSelectForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ActivationSelectForm() {
            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so this form object is kept and its owner can show it
            // again.
            this.Hide();
        }

        private void buttonOnline_Click(object sender, EventArgs e)
        {
            ActivationOnlineForm form = new ActivationOnlineForm();
            DialogResult dr = form.ShowDialog();

            if (dr == DialogResult.OK) {
                // Both activation paths build the same record, and the file and the registry value
                // receive identical ciphertext; any other dialog result leaves this form open with
                // nothing written.
                string data = Func.GetToday() + ",XXXXXXXX-00000000";
                string s = Func.EncryptString(data, Defines.Application.EncodeKey);
                Func.WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, s);
                Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, s);
                mainForm.FunctionEnabled(true);
                mainForm.ユーザー認証UToolStripMenuItem.Enabled = false;
                mainForm.bActivation = true;
                this.Hide();
            }
        }

        private void buttonOffline_Click(object sender, EventArgs e)
        {
            ActivationOfflineForm form = new ActivationOfflineForm();
            DialogResult dr = form.ShowDialog();

            if (dr == DialogResult.OK) {
                string data = Func.GetToday() + ",XXXXXXXX-00000000";
                string s = Func.EncryptString(data, Defines.Application.EncodeKey);
                Func.WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, s);
                Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, s);
                mainForm.FunctionEnabled(true);
                mainForm.ユーザー認証UToolStripMenuItem.Enabled = false;
                mainForm.bActivation = true;
                this.Hide();
            }
        }
    }
}
