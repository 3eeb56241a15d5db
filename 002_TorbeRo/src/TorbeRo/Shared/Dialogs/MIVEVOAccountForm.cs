/*
 * A dialog whose panel holds one of three swappable child controls: sign-in, account registration,
 * or a settings encryption password. Each child is created on first use, wired once and cached,
 * and SwitchTo replaces the panel content and the title. When shown, the dialog starts with
 * sign-in unless RequestMIVEVOEncryptionPassword opened it. A successful sign-in raises SignedIn,
 * then either asks for an encryption password when none is stored or closes with OK. OK is enabled
 * from the current child's IsCompleted, and the OK click validates and stores the encryption
 * password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Shared.Controls;
using TorbeRo.Base.WebService;

namespace TorbeRo.Shared.Dialogs
{
    public class MIVEVOAccountForm : BaseDialog
    {
        public MIVEVOAccountForm()
        {
            InitializeComponent();
        }

        RegisterMIVEVOAccount m_registerAccount;
        private SignInToMIVEVOAccount n_signInToMIVEVOAccount;
        private SpecifySettingsEncryptionPassword m_encryptionPasswordControl;
        /// <summary>
        /// Set only by RequestMIVEVOEncryptionPassword, so the Shown handler does not replace the
        /// password control with sign-in.
        /// </summary>
        bool m_encryptionPasswordRequest; 

        private IContainer components;
        private Panel panel;

        /// <summary>
        /// Handlers are attached only when the control is created, so the cached instance never
        /// subscribes twice.
        /// </summary>
        SignInToMIVEVOAccount GetSignInAccountControl()
        {
            if (n_signInToMIVEVOAccount == null)
            {
                n_signInToMIVEVOAccount = new SignInToMIVEVOAccount();
                n_signInToMIVEVOAccount.FocusUserNameBox(); 
                n_signInToMIVEVOAccount.SignInRequested += signInToMIVEVOAccount_SignedIn;
                n_signInToMIVEVOAccount.CreateAccountRequested += signInToMIVEVOAccount_RegisterNewRequired;
                n_signInToMIVEVOAccount.Dock = DockStyle.Fill;
            }
            return n_signInToMIVEVOAccount;
        }

        private SpecifySettingsEncryptionPassword GetSpecifySettingsEncryptionPasswordControl()
        {
            if (m_encryptionPasswordControl == null)
            {
                m_encryptionPasswordControl = new SpecifySettingsEncryptionPassword();
                m_encryptionPasswordControl.Dock = DockStyle.Fill;
                m_encryptionPasswordControl.AddCompletedHandler(m_encryptionPasswordControl_Changed);
            }
            return m_encryptionPasswordControl;
        }

        void m_encryptionPasswordControl_Changed(object sender, EventArgs e)
        {
            HandleOKButton();
        }


        RegisterMIVEVOAccount GetRegisterNewAccountControl()
        {
            if (m_registerAccount == null)
            {
                m_registerAccount = new RegisterMIVEVOAccount();
                m_registerAccount.AddSignInRequested(m_registerAccount_SignInNewRequired);
                m_registerAccount.Dock = DockStyle.Fill;
            }
            return m_registerAccount; 
        }

        /// <summary>
        /// Assumes the panel holds exactly one child that implements ICompletionSource; on an empty
        /// panel the index 0 lookup throws.
        /// </summary>
        ICompletionSource InnerControl
        {
            get
            {
                return (ICompletionSource)panel.Controls[0];
            }
        }

        private void HandleOKButton()
        {
            btnOK.Enabled = InnerControl.IsCompleted();
        }
        
        void m_registerAccount_SignInNewRequired(object sender, TextEventArgs e)
        {
            // Carries the name from the registration form into sign-in, so the user does not
            // retype it.
            SignInToMIVEVOAccount control = GetSignInAccountControl();
            control.UserName = e.Text;
            SwitchTo(control);
        }

        void SwitchTo(Control c)
        {
            // Clear detaches the previous child without disposing it, so the cached instance can
            // come back later.
            panel.Controls.Clear();
            panel.Controls.Add(c);
            // Only the registration control gets the create-account title; sign-in and the
            // password control both use the sign-in title.
            if (c is RegisterMIVEVOAccount) this.Text = UiStrings.Resources_CreateTorbeRoAccount;
            else this.Text = UiStrings.Resources_SignInToMIVEVO;
            
            c.Focus();
        }

        void signInToMIVEVOAccount_RegisterNewRequired(object sender, EventArgs e)
        {
            SwitchTo(GetRegisterNewAccountControl()); 
        }

        /// <summary>
        /// Order matters: subscribers are notified and OK is refreshed for the sign-in control
        /// before the dialog moves on or closes.
        /// </summary>
        void signInToMIVEVOAccount_SignedIn(object sender, EventArgs e)
        {
            if (SignedIn != null) SignedIn(this, EventArgs.Empty);
            HandleOKButton();
            if(string.IsNullOrEmpty(GeneralOptions.Instance.MIVEVOSettingsEncryptionPassword))
              SwitchTo(GetSpecifySettingsEncryptionPasswordControl());
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        public event EventHandler SignedIn;

        /// <summary>
        /// Both accessors create the sign-in control when needed, so values can be prefilled before
        /// the dialog is shown.
        /// </summary>
        public string EMail
        {
            get
            {
                return GetSignInAccountControl().UserName;
            }
            set
            {
                GetSignInAccountControl().UserName = value;
            }
        }

        public string Password
        {
            get
            {
                return GetSignInAccountControl().Password;
            }
            set
            {
                GetSignInAccountControl().Password = value;
            }
        }

        public List<StoredSettings> SelectedSettings
        {
            get
            {
                // Returns null unless the current child is a StoredAccountsForm.
                StoredAccountsForm sa = InnerControl as StoredAccountsForm;
                if (sa == null) return null; 
                return sa.SelectedSettings; 
            }
        }

        /// <summary>
        /// Blocks while the dialog is modal and returns the confirmed password only on OK; any
        /// other result gives null.
        /// </summary>
        public string RequestMIVEVOEncryptionPassword(IWin32Window owner)
        {
            m_encryptionPasswordRequest = true;
            SwitchTo(GetSpecifySettingsEncryptionPasswordControl());

            DialogResult res = this.ShowDialog(owner);
            if (res == DialogResult.OK) return GetSpecifySettingsEncryptionPasswordControl().Editor.GetConfirmText();
            return null; 
        }

        public static IWin32Window DefaultParentWindow { get; set; }

        private void MIVEVOAccountForm_Shown(object sender, EventArgs e)
        {
            if (!m_encryptionPasswordRequest) SwitchTo(GetSignInAccountControl());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Acts only when the password control is current and a password was entered; every
            // other case lets the click close the dialog unchanged.
            if (ReferenceEquals(InnerControl, m_encryptionPasswordControl) &&
                m_encryptionPasswordControl.Editor.IsPasswordSet())
            {
                if (!m_encryptionPasswordControl.Editor.PasswordsMatch())
                {
                    MessageBox.Show(UiStrings.Resources_PasswordInvalid, this.FindForm().Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // Clearing DialogResult keeps the dialog open after a mismatch, so nothing is
                    // stored.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                GeneralOptions.Instance.MIVEVOSettingsEncryptionPassword =
                    m_encryptionPasswordControl.Editor.GetConfirmText();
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MIVEVOAccountForm));
            panel = new Panel();
            ButtonsPanel.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Click += btnOK_Click;
            resources.ApplyResources(bottomLine, "bottomLine");
            resources.ApplyResources(ButtonsPanel, "ButtonsPanel");
            resources.ApplyResources(panel, "panel");
            panel.Name = "panel";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Name = "MIVEVOAccountForm";
            Shown += MIVEVOAccountForm_Shown;
            Controls.SetChildIndex(ButtonsPanel, 0);
            Controls.SetChildIndex(panel, 0);
            ButtonsPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
