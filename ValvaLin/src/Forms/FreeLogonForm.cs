/*
 * Runs a logon dialog that prefills the service URL, user name and password from VelviZoConfig on
 * load. On Logon it opens a session on a LorviniaServer at that URL and logs in. Only on success
 * does it write the three values back to VelviZoConfig and close. The form sizes itself to a share
 * of the screen working area in the constructor, then holds a minimum size on every resize. The
 * URL box starts read-only and becomes editable when no URL is known or after the user confirms
 * the lock icon prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using ValvaLin.Properties;
using Garnero.Client.Common.Controls;

namespace ValvaLin.Forms
{
    public class FreeLogonForm : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox usernameTextBox;
        private TextBox passwordTextBox;
        private Button logonButton;
        private LinkLabel passwordResetLinkLabel;
        private PictureBox pictureBox1;
        private Button cancelButton;
        private Panel panel1;
        private Label serviceUrlLabel;
        private Label label5;
        private TextBox serviceUrlTextBox;
        private PictureBox unlockServiceUrlPictureBox;

        public User ValidatedUser { get; set; }

        /// <summary>
        /// Always returns false, so on load the reset link is hidden and the link handler always
        /// shows the unavailable message.
        /// </summary>
        public bool IsLikelyFreeEdition
        {
            get { return false; }
        }

        // Default service URL for Free Edition
        private readonly string FreeEditionServiceUrl = VelviZoConfig.ClientEditionServiceUrl;

        public FreeLogonForm()
        {
            InitializeComponent();
            LoadFormSettings();
            // Hooked after LoadFormSettings, so the initial sizing does not run AdjustFormSize,
            // but later size changes such as the 18-pixel shrink on load do.
            Resize += ContextSelector_Resize;

            FlatButtonStyler.Apply2013Style(logonButton, cancelButton);
        }

        private void FreeLogonForm_Load(object sender, EventArgs e)
        {
            // A null stored URL falls back to the edition default, while an empty string is kept
            // and, below, unlocks the box for typing.
            serviceUrlTextBox.Text = VelviZoConfig.LocalUserServiceURL ?? FreeEditionServiceUrl;
            usernameTextBox.Text = VelviZoConfig.LastLogin;
            passwordTextBox.Text = VelviZoConfig.LastLoginPwd;

            if (string.IsNullOrEmpty(serviceUrlTextBox.Text))
            {
                serviceUrlTextBox.ReadOnly = false;
            }

            passwordResetLinkLabel.Visible = IsLikelyFreeEdition;
            if (!passwordResetLinkLabel.Visible)
            {
                // Takes back the space of the hidden link row; the Resize handler may enlarge the
                // form again if this drops it under its minimum.
                Height -= 18;
            }

            serviceUrlLabel.Text = serviceUrlTextBox.Text;
        }

        private void passwordResetLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!IsLikelyFreeEdition)
            {
                MessageBox.Show(Resources.NewLogonForm_PasswordResetUnavailable, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ContextSelector_Resize(object sender, EventArgs e)
        {
            AdjustFormSize();
        }

        /// <summary>
        /// Only grows the form, never shrinks it, to at least 25% by 35% of the working area. On a
        /// 1920x1040 area the floor is 480x364, so a 600x300 form becomes 600x364.
        /// </summary>
        private void AdjustFormSize()
        {
            var screen = Screen.FromControl(this);
            var minWidth = (int)(screen.WorkingArea.Width * 0.25);
            var minHeight = (int)(screen.WorkingArea.Height * 0.35);

            if (Width < minWidth || Height < minHeight)
            {
                Size = new Size(Math.Max(Width, minWidth), Math.Max(Height, minHeight));
            }
        }

        private void LoadFormSettings()
        {
            var screen = Screen.FromControl(this);

            // On a 1920x1040 working area this gives 672x416, above the AdjustFormSize floor, so
            // the 18-pixel shrink on load leaves 398 and is kept.
            var width = (int)(screen.WorkingArea.Width * 0.35);
            var height = (int)(screen.WorkingArea.Height * 0.40);

            Size = new Size(width, height);
        }

        private void logonButton_Click(object sender, EventArgs e)
        {
            var result = ValidateLogin();

            // Every result other than Valid, server failures included, gets the incorrect-details
            // message.
            switch (result)
            {
                case ValidateLoginResult.Valid:
                    SaveLogin();
                    MessageBox.Show(Resources.NewLogonForm_LogonSuccessfulPleaseRestart, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    break;
                default:
                    MessageBox.Show(Resources.NewLogonForm_IncorrectDetails, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns InvalidCredentials only for the server's unrecognised-username-or-password
        /// error. Any other RestException falls through to OtherError with no message of its own.
        /// Any other exception shows a validation message first, so the caller's message follows
        /// it.
        /// </summary>
        private ValidateLoginResult ValidateLogin()
        {
            try
            {
                var server = new LorviniaServer(serviceUrlTextBox.Text);
                var session = server.CreateSession();
                session.Login(usernameTextBox.Text, passwordTextBox.Text);
                // Set only after a successful login and not cleared by a later failure.
                ValidatedUser = session.LoggedOnUser;
                return ValidateLoginResult.Valid;
            }
            catch (RestException ex)
            {
                if (ex.RestError == RestErrorType.UnrecognisedUsernameOrPassword)
                {
                    return ValidateLoginResult.InvalidCredentials;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.LORVINIALogon_ValidationError);
                return ValidateLoginResult.OtherError;
            }
            return ValidateLoginResult.OtherError;
        }

        /// <summary>
        /// Runs only after a valid login, so the next load prefills these accepted values.
        /// </summary>
        private void SaveLogin()
        {
            VelviZoConfig.LocalUserServiceURL = serviceUrlTextBox.Text;
            VelviZoConfig.LastLogin = usernameTextBox.Text;
            VelviZoConfig.LastLoginPwd = passwordTextBox.Text;
        }

        private void unlockServiceUrlPictureBox_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(Resources.NewLogonForm_ChangeUrlPrompt, Resources.VelviZoName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                serviceUrlTextBox.ReadOnly = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel is also the form's CancelButton and Logon its AcceptButton, so Esc and Enter
        /// trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FreeLogonForm));
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            usernameTextBox = new TextBox();
            passwordTextBox = new TextBox();
            logonButton = new Button();
            passwordResetLinkLabel = new LinkLabel();
            pictureBox1 = new PictureBox();
            cancelButton = new Button();
            panel1 = new Panel();
            serviceUrlLabel = new Label();
            label5 = new Label();
            serviceUrlTextBox = new TextBox();
            unlockServiceUrlPictureBox = new PictureBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)unlockServiceUrlPictureBox).BeginInit();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semilight", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(68, 6);
            label1.Name = "label1";
            label1.Size = new Size(329, 25);
            label1.TabIndex = 0;
            label1.Text = "Enter your Stratafile logon details";

            label2.Location = new Point(70, 39);
            label2.Name = "label2";
            label2.Size = new Size(355, 35);
            label2.TabIndex = 1;
            label2.Text = "Your Stratafile logon details may have been provided for you, or you may have entered them while registering.";

            label3.AutoSize = true;
            label3.Location = new Point(86, 118);
            label3.Name = "label3";
            label3.Size = new Size(87, 15);
            label3.TabIndex = 2;
            label3.Text = "User Id:";

            label4.AutoSize = true;
            label4.Location = new Point(86, 147);
            label4.Name = "label4";
            label4.Size = new Size(60, 15);
            label4.TabIndex = 4;
            label4.Text = "Password:";

            usernameTextBox.Location = new Point(163, 115);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.Size = new Size(260, 23);
            usernameTextBox.TabIndex = 3;

            passwordTextBox.Location = new Point(163, 144);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new Size(260, 23);
            passwordTextBox.TabIndex = 5;
            passwordTextBox.UseSystemPasswordChar = true;

            logonButton.Location = new Point(267, 12);
            logonButton.Name = "logonButton";
            logonButton.Size = new Size(75, 25);
            logonButton.TabIndex = 1;
            logonButton.Text = "Logon";
            logonButton.UseVisualStyleBackColor = true;
            logonButton.Click += logonButton_Click;

            passwordResetLinkLabel.AutoSize = true;
            passwordResetLinkLabel.LinkColor = SystemColors.HotTrack;
            passwordResetLinkLabel.Location = new Point(160, 177);
            passwordResetLinkLabel.Name = "passwordResetLinkLabel";
            passwordResetLinkLabel.Size = new Size(170, 15);
            passwordResetLinkLabel.TabIndex = 8;
            passwordResetLinkLabel.TabStop = true;
            passwordResetLinkLabel.Text = "I can't remember my password";
            passwordResetLinkLabel.LinkClicked += passwordResetLinkLabel_LinkClicked;

            pictureBox1.Image = Resources.star48;
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(48, 48);
            pictureBox1.TabIndex = 9;
            pictureBox1.TabStop = false;

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(348, 12);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 25);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;

            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(serviceUrlLabel);
            panel1.Controls.Add(cancelButton);
            panel1.Controls.Add(logonButton);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 206);
            panel1.Name = "panel1";
            panel1.Size = new Size(436, 50);
            panel1.TabIndex = 9;

            serviceUrlLabel.AutoSize = true;
            serviceUrlLabel.Font = new Font("Segoe UI", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            serviceUrlLabel.ForeColor = SystemColors.GrayText;
            serviceUrlLabel.Location = new Point(12, 17);
            serviceUrlLabel.Name = "serviceUrlLabel";
            serviceUrlLabel.Size = new Size(101, 15);
            serviceUrlLabel.TabIndex = 0;
            serviceUrlLabel.Text = "<No Service URL>";
            serviceUrlLabel.Visible = false;

            label5.AutoSize = true;
            label5.Location = new Point(86, 89);
            label5.Name = "label5";
            label5.Size = new Size(71, 15);
            label5.TabIndex = 6;
            label5.Text = "Service URL:";

            serviceUrlTextBox.Location = new Point(163, 86);
            serviceUrlTextBox.Name = "serviceUrlTextBox";
            serviceUrlTextBox.ReadOnly = true;
            serviceUrlTextBox.Size = new Size(234, 23);
            serviceUrlTextBox.TabIndex = 7;

            unlockServiceUrlPictureBox.Cursor = Cursors.Hand;
            unlockServiceUrlPictureBox.Image = Resources.lock_icon;
            unlockServiceUrlPictureBox.Location = new Point(403, 89);
            unlockServiceUrlPictureBox.Name = "unlockServiceUrlPictureBox";
            unlockServiceUrlPictureBox.Size = new Size(20, 15);
            unlockServiceUrlPictureBox.TabIndex = 13;
            unlockServiceUrlPictureBox.TabStop = false;
            unlockServiceUrlPictureBox.Click += unlockServiceUrlPictureBox_Click;

            AcceptButton = logonButton;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            CancelButton = cancelButton;
            ClientSize = new Size(436, 256);
            Controls.Add(unlockServiceUrlPictureBox);
            Controls.Add(serviceUrlTextBox);
            Controls.Add(label5);
            Controls.Add(panel1);
            Controls.Add(pictureBox1);
            Controls.Add(passwordResetLinkLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(usernameTextBox);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "FreeLogonForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Stratafile Logon";
            Load += FreeLogonForm_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)unlockServiceUrlPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private enum ValidateLoginResult
        {
            Valid,
            InvalidCredentials,
            OtherError
        }
    }
}
