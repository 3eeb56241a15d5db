/*
 * An options page that shows an account sign-in state and collects an encryption password for
 * stored settings. PreInit picks the signed-in or signed-out view from the stored email, and both
 * views share one panel, swapped by the sign-in and sign-out handlers. Apply checks the typed
 * password pair and writes it to the general options, asking first before it replaces a different
 * stored password.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Shared;
using TorbeRo.Base.Options;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class StoredSettingsServiceOptions : BaseOptions
    {
        public StoredSettingsServiceOptions()
            : base()
        {
            InitializeComponent();
        }

        YouAreSignedIn youAreSignedIn;
        YouAreNotSignedIn youAreNotSignedIn;
        System.ComponentModel.IContainer components;

        Panel panel;
        Label labelEncryptionPassword;
        PasswordControl passwordControl;

        private void SetYouAreSignedIn()
        {
            // The view is built and subscribed once, then cached, so repeated calls only swap it
            // back into the panel instead of adding the handler again.
            if (this.youAreSignedIn == null)
            {
                this.youAreSignedIn = new TorbeRo.Shared.Controls.YouAreSignedIn();
                this.youAreSignedIn.Dock = DockStyle.Fill;
                this.youAreSignedIn.SignOutRequested += new EventHandler(youAreSignedIn_SignOutClicked);
            }
            // Controls.Clear removes the other view without disposing it, so the cached instance
            // can be shown again later.
            this.panel.Controls.Clear();
            this.panel.Controls.Add(this.youAreSignedIn);
            // The email is set on every call, so it picks up a value stored by a login that just
            // finished.
            this.youAreSignedIn.Email = TorbeRo.Base.Options.GeneralOptions.Instance.CBLEMail;
        }
        private void youAreSignedIn_SignOutClicked(object sender, EventArgs e)
        {
            // Sign-out clears the stored email, which PreInit reads to decide that the user is
            // signed out.
            TorbeRo.Base.Options.GeneralOptions.Instance.CBLEMail = null;
            TorbeRo.Base.Options.GeneralOptions.Instance.MIVEVOPassword = null;
            AccountService.Instance.ClearAuthTicket();
            SetYouAreNotSignedIn();
        }
        private void SetYouAreNotSignedIn()
        {
            if (this.youAreNotSignedIn == null)
            {
                this.youAreNotSignedIn = new TorbeRo.Shared.Controls.YouAreNotSignedIn();
                this.youAreNotSignedIn.Dock = DockStyle.Fill;
                this.youAreNotSignedIn.SignInRequested += new EventHandler(youAreNotSignedIn_SignInClicked);
            }
            this.panel.Controls.Clear();
            this.panel.Controls.Add(this.youAreNotSignedIn);

        }
        private void youAreNotSignedIn_SignInClicked(object sender, EventArgs e)
        {
            bool result = CancelableWaitForm.ProcessAction(this, () => { AccountService.Instance.Login(); });
            // On a false result the signed-out view stays in place.
            if(!result)
                return;

            SetYouAreSignedIn();
        }
        public override void PreInit()
        {
            if (string.IsNullOrEmpty(TorbeRo.Base.Options.GeneralOptions.Instance.CBLEMail))
                SetYouAreNotSignedIn();
            else
                SetYouAreSignedIn();
            passwordControl.Reset();
        }

        public override bool Apply()
        {
            // With no password typed, Apply succeeds and leaves the stored encryption password
            // unchanged.
            if (passwordControl.IsPasswordSet())
            {
                if (!passwordControl.PasswordsMatch())
                {
                    MessageBox.Show(TorbeRo.Explorer.Console.Properties.Resources.strPasswordsDoNotMatch, this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (!string.IsNullOrEmpty(TorbeRo.Base.Options.GeneralOptions.Instance.MIVEVOSettingsEncryptionPassword) && TorbeRo.Base.Options.GeneralOptions.Instance.MIVEVOSettingsEncryptionPassword != passwordControl.GetConfirmText())
                {
                    // Reached only when a different non-empty password is already stored: stored
                    // "a" and typed "b" prompts here, while an empty stored value skips the
                    // prompt. Any answer but Yes cancels Apply.
                    var res = MessageBox.Show(TorbeRo.Explorer.Console.Properties.Resources.strChangeEncryptionPassword, this.FindForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res != System.Windows.Forms.DialogResult.Yes)
                        return false;
                }
                TorbeRo.Base.Options.GeneralOptions.Instance.MIVEVOSettingsEncryptionPassword = passwordControl.GetConfirmText();
            }
            return true;
        }

        private void passwordControl_Enter(object sender, EventArgs e)
        {
            // Focusing the password control marks the page changed even if nothing is typed.
            SetChanged(true);
            OnChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each SetChildIndex call moves a control to index 0, so passwordControl, set last, ends
        /// up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.labelEncryptionPassword = new System.Windows.Forms.Label();
            passwordControl = new PasswordControl();
            this.SuspendLayout();
            // 
            // BinaryLbl
            // 
            this.descriptionLabel.Size = new System.Drawing.Size(434, 2);
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(11, 72);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(434, 40);
            this.panel.TabIndex = 3;
            // 
            // labelEncryptionPassword
            // 
            this.labelEncryptionPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEncryptionPassword.Location = new System.Drawing.Point(11, 127);
            this.labelEncryptionPassword.Name = "labelEncryptionPassword";
            this.labelEncryptionPassword.Size = new System.Drawing.Size(434, 33);
            this.labelEncryptionPassword.TabIndex = 4;
            this.labelEncryptionPassword.Text = Properties.Resources.strEncryptionPassword;
            // 
            // passwordControl
            // 
            this.passwordControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordControl.SetPasswordLabel(Properties.Resources.strEnterEncryptionPassword);
            this.passwordControl.Location = new System.Drawing.Point(31, 163);
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.SetConfirmLabel(Properties.Resources.strRetypePasswordEncryption);
            this.passwordControl.Size = new System.Drawing.Size(414, 49);
            this.passwordControl.TabIndex = 5;
            this.passwordControl.SetColumnLeft(120);
            this.passwordControl.Enter += new EventHandler(passwordControl_Enter);
            // 
            // StoredSettingsServiceOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.passwordControl);
            this.Controls.Add(this.labelEncryptionPassword);
            this.Controls.Add(this.panel);
            this.Name = "StoredSettingsServiceOptions";
            this.Title = Properties.Resources.strStoredSettingsService;
            this.Size = new System.Drawing.Size(448, 281);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(panel, 0);
            this.Controls.SetChildIndex(this.labelEncryptionPassword, 0);
            this.Controls.SetChildIndex(this.passwordControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
