/*
 * A dialog that asks for an e-mail address. OK is enabled only while the trimmed text is
 * non-empty, and clicking it validates the address, showing an error and keeping the dialog open
 * when the address is rejected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Shared.Dialogs
{
    public class ForgotPasswordDlg : BaseDialog
    {
        private IContainer components;
        private Label lblEnterEMail;
        private TextBox txtEmail;

        public ForgotPasswordDlg()
        {
            InitializeComponent(); 
        }

        public string EMail
        {
            // Trimmed, so input made only of spaces counts as empty and keeps OK disabled.
            get { return txtEmail.Text.Trim();}
        }
        
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled     = EMail.Length > 0;
        }

        private void ForgotPasswordDlg_Load(object sender, EventArgs e)
        {
            txtEmail.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An invalid address shows an error, and setting DialogResult to None cancels any
            // close the click would cause; a valid address is left to close the dialog normally.
            if (!ConfigContentProcessor.ValidateEmail(EMail))
            {
                MessageBox.Show(string.Format(UiStrings.Resources_EMailAddressInvalid,
                    EMail), FindForm().Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ForgotPasswordDlg));
            lblEnterEMail = new Label();
            txtEmail = new TextBox();
            SuspendLayout();
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Click += btnOK_Click;
            resources.ApplyResources(bottomLine, "bottomLine");
            // lblEnterEMail
            resources.ApplyResources(lblEnterEMail, "lblEnterEMail");
            lblEnterEMail.Name = "lblEnterEMail";
            // txtEmail
            resources.ApplyResources(txtEmail, "txtEmail");
            txtEmail.Name = "txtEmail";
            txtEmail.TextChanged += txtEmail_TextChanged;
            // ForgotPasswordDlg
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtEmail);
            Controls.Add(lblEnterEMail);
            Name = "ForgotPasswordDlg";
            Load += ForgotPasswordDlg_Load;
            Controls.SetChildIndex(lblEnterEMail, 0);
            Controls.SetChildIndex(txtEmail, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
