using System;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Controls;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class SFTPEditForm : BaseEditForm
    {
        System.ComponentModel.IContainer components;
        string m_password;

        Label lblName;
        TextBox txtName;
        Label lblHost;
        TextBox txtServer;
        Label lblUserName;
        TextBox txtUserName;
        PasswordControl passwordControl;

        public SFTPEditForm()
        {
            InitializeComponent();
            SetupHeader();
            SetItems(Resources.ftp32);
            Text = Resources.strNewSFTPAccount;
            SetDescription(Resources.strNewSFTPAccountDescription);
            OnInputTextChanged();
        }

        public override ISettings GetSettings()
        {
            return new SFTPSettings
            {
                Name = txtName.Text.Trim(),
                Server = txtServer.Text.Trim(),
                UserName = txtUserName.Text.Trim(),
                Password = passwordControl.IsPasswordSet() ? passwordControl.GetConfirmText() : m_password
            };
        }

        public override void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
            passwordControl.Reset();
            if (settings != null)
            {
                SFTPSettings sftpSettings = (SFTPSettings)settings;
                txtName.Text = sftpSettings.Name;
                txtServer.Text = sftpSettings.Server;
                txtUserName.Text = sftpSettings.UserName;
                m_password = sftpSettings.Password;

                Text = Resources.strEditSFTPAccount;
                SetDescription(Resources.strEditSFTPAccountDescription);
            }
            else
            {
                txtName.Text = string.Empty;
                txtServer.Text = string.Empty;
                txtUserName.Text = string.Empty;
                m_password = null;

                Text = Resources.strNewSFTPAccount;
                SetDescription(Resources.strNewSFTPAccountDescription);
            }
            OnInputTextChanged();
        }

        void input_TextChanged(object sender, EventArgs e)
        {
            OnInputTextChanged();
        }

        void OnInputTextChanged()
        {
            bool passwordValid = passwordControl.IsPasswordSet()
                ? passwordControl.PasswordsMatch() && passwordControl.GetConfirmText().Length > 0
                : !string.IsNullOrEmpty(m_password);

            EnableOk(passwordValid && !string.IsNullOrEmpty(txtName.Text.Trim()) && !string.IsNullOrEmpty(txtServer.Text.Trim()) && !string.IsNullOrEmpty(txtUserName.Text.Trim()));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFTPEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.passwordControl = new TorbeRo.Shared.Controls.PasswordControl();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lblHost
            // 
            resources.ApplyResources(this.lblHost, "lblHost");
            this.lblHost.Name = "lblHost";
            // 
            // txtServer
            // 
            resources.ApplyResources(this.txtServer, "txtServer");
            this.txtServer.Name = "txtServer";
            this.txtServer.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // passwordControl
            // 
            resources.ApplyResources(this.passwordControl, "passwordControl");
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.SetColumnLeft(92);
            this.passwordControl.AddChanged(new System.EventHandler(this.input_TextChanged));
            // 
            // SFTPEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.passwordControl);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "SFTPEditForm";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblHost, 0);
            this.Controls.SetChildIndex(this.txtServer, 0);
            this.Controls.SetChildIndex(this.lblUserName, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.passwordControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
