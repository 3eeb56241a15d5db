using TorbeRo.Shared.Dialogs.Activation;

namespace TorbeRo.Shared.Controls.Activation
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class RegisterFree : ActivationControlBase
    {
        private bool m_allowDoNotRegister = true;

        public RegisterFree()
        {
            InitializeComponent();
        }

        [Browsable(false), DefaultValue(true)]
        public bool AllowDoNotRegister
        {
            get => m_allowDoNotRegister;
            set
            {
                m_allowDoNotRegister = value;
                chkDoNotRegister.Visible = value;
                if (!value) chkDoNotRegister.Checked = false;
            }
        }

        public override bool IsValid => chkDoNotRegister.Checked || IsEmailOK();

        public override string GetButtonName() => m_resourceManager.GetString("strRegister", CultureInfo.CurrentUICulture);

        public override string GetDialogName() => m_resourceManager.GetString("strRegisterFree", CultureInfo.CurrentUICulture);

        public override void DoOperation()
        {
            if (!IsValid) return;

            if (!chkDoNotRegister.Checked)
            {
                var request = new ActivationRequest2();
                request.SetLicense(Email);
                var result = (LicenseResult)LicenseActivation.Activate(request);
                if (result != LicenseResult.Ok)
                {
                    Logger.ErrorFormat("RegisterFree: {0}", result);
                    MessageBox.Show(this, LicenseActivation.GetMessage(result), GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                SelectActivation.LicenseSettings.UserEmail = Email;
            }

            SelectActivation.LicenseSettings.ContinueWithFree = true;
            SelectActivation.LicenseSettings.Save();
            OnOperationCompleted();
        }

        private void chkDoNotRegister_CheckedChanged(object sender, EventArgs e)
        {
            panelEmail.Enabled = !chkDoNotRegister.Checked;
        }

        private void lnkOfflineActivation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowOfflineActivationDialog(null, ProductEdition, false, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
