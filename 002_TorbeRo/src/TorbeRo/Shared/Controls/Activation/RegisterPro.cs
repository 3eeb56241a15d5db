using TorbeRo.Shared.Dialogs.Activation;

namespace TorbeRo.Shared.Controls.Activation
{
    using System.Globalization;
    using System.Windows.Forms;

    public partial class RegisterPro : ActivationControlBase
    {
        public RegisterPro()
        {
            InitializeComponent();
        }

        public override bool IsValid => IsEmailOK() && IsKeyOK();

        public override string GetButtonName() => m_resourceManager.GetString("strActivate", CultureInfo.CurrentUICulture);

        public override string GetDialogName() => m_resourceManager.GetString("strActivatePro", CultureInfo.CurrentUICulture);

        public override void DoOperation()
        {
            if (!IsValid) return;

            string error;
            if (!LicenseActivation.SetLicense(txtKey.Text.Trim(), Email, out error))
            {
                Logger.ErrorFormat("RegisterPro: {0}", error);
                MessageBox.Show(this, error, GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OnOperationCompleted();
        }

        private bool IsKeyOK()
        {
            if (txtKey.Text.Trim().Length > 0) return true;

            MessageBox.Show(this, m_resourceManager.GetString("strEnterKey", CultureInfo.CurrentUICulture),
                GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtKey.Focus();
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
