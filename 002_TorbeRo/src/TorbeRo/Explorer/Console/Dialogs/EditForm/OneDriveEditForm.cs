using System;
using System.Windows.Forms;
using TorbeRo.AzureClient.OneDrive;
using TorbeRo.AzureClient.Options;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.GoogleClient.Data;
using TorbeRo.GoogleClient.GDocs.Options;
using TorbeRo.S3Client.AmazonCloudDrive;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OneDriveEditForm : BaseEditForm
    {
        System.ComponentModel.IContainer components;
        ISettings m_settings;
        string m_refreshToken;

        Label lblName;
        TextBox txtName;
        Button btnSignIn;
        Button btnSignOut;

        public OneDriveEditForm()
        {
            InitializeComponent();
            btnSignIn.Text = Resources.strSignIn;
            EnableOk(false);
        }

        protected override Settings CreateSettings()
        {
            return new OneDriveSettings();
        }

        public override ISettings GetSettings()
        {
            Settings settings = CreateSettings();
            if (m_settings != null)
            {
                settings.PopulateFrom(m_settings);
            }
            settings.Name = txtName.Text.Trim();
            ((OAuth20SettingsBase)settings).RefreshToken = m_refreshToken;
            return settings;
        }

        public override void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
            m_settings = settings;
            txtName.Text = settings == null ? string.Empty : settings.Name;
            m_refreshToken = settings == null ? null : ((OAuth20SettingsBase)settings).RefreshToken;
            btnSignOut.Visible = m_refreshToken != null && CreateSettings() is GDocsSettings;
            SetDescription(settings == null ? ProviderRegistry.GetProviders()[GetCloudType()].GetAddAccountDescription() : ProviderRegistry.GetProviders()[GetCloudType()].GetEditAccountDescription());
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            EnableOk(txtName.Text.Trim().Length > 0);
        }

        void btnSignIn_Click(object sender, EventArgs e)
        {
            Settings settings = CreateSettings();
            using (var form = new InteractiveAuthenticationForm { ConsoleForm = this })
            {
                try
                {
                    AuthToken token;
                    if (settings is GDocsSettings)
                        token = form.GetAuthToken(GoogleDriveOptions.Instance.ClientId, GoogleDriveOptions.Instance.ClientSecret, "https://www.googleapis.com/auth/drive");
                    else if (settings is AmazonCloudDriveSettings)
                        token = form.GetAmazonCloudDriveAuthToken(AmazonCloudDriveOptions.Instance.ClientId, AmazonCloudDriveOptions.Instance.ClientSecret, "clouddrive:read_all clouddrive:write");
                    else
                        token = new OneDriveTokenExchanger().GetToken(OneDriveOptions.Instance.ClientId, null, form.GetOneDriveToken(string.Format("{0}?client_id={1}&scope={2}&response_type=code&redirect_uri={3}",
                            OneDriveOptions.Instance.AuthorizeUrl, OneDriveOptions.Instance.ClientId, Uri.EscapeDataString("Files.ReadWrite.All offline_access"), OneDriveTokenExchanger.SignInRedirectUri), true), null);
                    m_refreshToken = token.RefreshToken;
                    btnSignOut.Visible = settings is GDocsSettings;
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(this, ex.Message, ex);
                }
            }
        }

        void btnSignOut_Click(object sender, EventArgs e)
        {
            string token = m_refreshToken;
            using (var wait = new GoogleSignOutWaitForm(() => new GoogleTokenExchanger().RevokeToken(token)))
            {
                wait.ShowDialog(this);
                if (wait.Error != null)
                {
                    ErrorForm.ShowError(this, wait.Error.Message, wait.Error);
                    return;
                }
            }
            m_refreshToken = null;
            btnSignOut.Visible = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneDriveEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.btnSignOut = new System.Windows.Forms.Button();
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
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnSignIn
            // 
            resources.ApplyResources(this.btnSignIn, "btnSignIn");
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.UseVisualStyleBackColor = true;
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // btnSignOut
            // 
            resources.ApplyResources(this.btnSignOut, "btnSignOut");
            this.btnSignOut.Name = "btnSignOut";
            this.btnSignOut.UseVisualStyleBackColor = true;
            this.btnSignOut.Click += new System.EventHandler(this.btnSignOut_Click);
            // 
            // OneDriveEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSignOut);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "OneDriveEditForm";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.btnSignIn, 0);
            this.Controls.SetChildIndex(this.btnSignOut, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
