using System.Text.RegularExpressions;
using TorbeRo.Shared.Dialogs.Activation;

namespace TorbeRo.Shared.Controls.Activation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    public partial class ActivationControlBase : UserControl
    {
        protected readonly ResourceManager m_resourceManager = new ComponentResourceManager(typeof(ActivationControlBase));
        protected bool m_useTrialActivationCode;
        private bool m_allowTrialActivationCode;
        private string m_trialActivationCode;
        private Edition m_productEdition;

        public event EventHandler OperationStarted;
        public event EventHandler OperationStopped;
        public event EventHandler OperationCompleted;

        public ActivationControlBase()
        {
            InitializeComponent();
        }

        protected static AppLog Logger => SelectActivation.Logger;

        protected static ActivationClient LicenseActivation => SelectActivation.LicenseActivation;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Email => txtEmail.Text.Trim();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CurrentLanguage => CultureInfo.CurrentUICulture.Name;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TrialActivationCode
        {
            get => m_trialActivationCode;
            set => m_trialActivationCode = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Edition ProductEdition
        {
            get => m_productEdition;
            set => m_productEdition = value;
        }

        [Browsable(false), DefaultValue(false)]
        public virtual bool AllowTrialActivationCode
        {
            get => m_allowTrialActivationCode;
            set => m_allowTrialActivationCode = value;
        }

        public virtual bool IsValid => IsEmailOK();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual List<string> AvailableEditions { set { } }

        public virtual void Selected() => txtEmail.Focus();

        public virtual string GetButtonName() => string.Empty;

        public virtual string GetDialogName() => string.Empty;

        public virtual void DoOperation()
        {
        }

        protected virtual void TrialActivationCodeFocus()
        {
        }

        protected virtual void ShowTrialActivationCode()
        {
        }

        protected virtual void HideTrialActivationCode()
        {
        }

        protected void ShowHideActivationCode()
        {
            if (AllowTrialActivationCode && !string.IsNullOrEmpty(TrialActivationCode))
            {
                ShowTrialActivationCode();
                TrialActivationCodeFocus();
            }
            else
            {
                HideTrialActivationCode();
                txtEmail.Focus();
            }
        }

        protected bool IsTrialActivationCodeOK()
        {
            if (!string.IsNullOrEmpty(TrialActivationCode)) return true;

            MessageBox.Show(this, m_resourceManager.GetString("strEnterTrialActivationCode", CultureInfo.CurrentUICulture),
                GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            TrialActivationCodeFocus();
            return false;
        }

        protected bool IsEmailOK()
        {
            if (Regex.IsMatch(Email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return true;

            MessageBox.Show(this, m_resourceManager.GetString("strEnterValidEmail", CultureInfo.CurrentUICulture),
                GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtEmail.Focus();
            return false;
        }

        protected void OnOperationStarted() => OperationStarted?.Invoke(this, EventArgs.Empty);

        protected void OnOperationStopped() => OperationStopped?.Invoke(this, EventArgs.Empty);

        protected void OnOperationCompleted() => OperationCompleted?.Invoke(this, EventArgs.Empty);

        protected void ShowOfflineActivationDialog(IWin32Window owner, Edition edition, bool allowTrialActivationCode, string trialActivationCode)
        {
            MessageBox.Show(owner ?? this, string.Format(m_resourceManager.GetString("strOfflineActivation", CultureInfo.CurrentUICulture),
                    LicenseActivation.GetEnvironmentKey(), LicenseActivation.LicenseActivationSupportEmail),
                GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
