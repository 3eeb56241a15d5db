/*
 * A dialog for adding or editing an Amazon Glacier account. It collects an account name, AWS
 * credentials from an embedded credentials control, and SSL and GovCloud options. SetSettings
 * fills the controls from existing settings, or resets them to defaults when given null.
 * GetSettings reads the controls back into a new settings object. Changes to the name or
 * credentials rerun UpdateDescription, which refreshes the description and whether OK is enabled.
 * Checking GovCloud forces SSL on and locks that box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Shared.Controls;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GlacierEditForm : BaseEditForm
    {
        private IContainer components;
        protected Panel noticePanel;
        private TextBox tbName;
        private Label lblName;
        private Label lblNotice1;
        private Label lblNotice2;
        private Label lblNotice3;
        private LinkLabel lnkEditProfile;
        protected CheckBox GovCloudCheckBox;
        protected CheckBox UseSslCheckBox;
        protected FlowLayoutPanel noticeFlowPanel;
        /// <summary>
        /// Embedded control holding the access key, secret key and auth type that GetSettings and
        /// SetSettings copy to and from the settings object.
        /// </summary>
        protected AmazonS3Credentials Credentials;

        public GlacierEditForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because UpdateDescription reads tbName and
            // Credentials, which are created there.
            InitializeControls();
        }


        private void InitializeControls()
        {
            InitializeUI();
            UpdateDescription();
        }

        public override CloudType GetCloudType()
        {
            return CloudType.Glacier;
        }

        protected virtual string GetDescription()
        {
            return Properties.Resources.strEditGlacierDescription;
        }

        protected virtual string GetNewDescription()
        {
            return Properties.Resources.strAddNewGlacierDescription;
        }

        /// <summary>
        /// With GovCloud checked this yields AmazonGlacierGovCloudSettings, otherwise
        /// AmazonGlacierSettings; subclasses may override it.
        /// </summary>
        protected virtual GlacierSettings CreateSettings()
        {
            if (GovCloudCheckBox.Checked)
                return new AmazonGlacierGovCloudSettings();
            else
                return new AmazonGlacierSettings();
        }

        public override ISettings GetSettings()
        {
            var settings = CreateSettings();
            settings.AWSKey = Credentials.AccessKey;
            settings.AWSSecret = Credentials.SecretKey;
            settings.AuthType = Credentials.AuthType;

            // The name is trimmed, so "  Vault " is saved as "Vault".
            settings.Name = tbName.Text.Trim();
            settings.UseSSL = UseSslCheckBox.Checked;
            return settings;
        }

        public override void SetSettings(ISettings settings)
        {
            // Non-null settings means edit mode; null clears the form for a new account.
            m_isEditMode = settings != null;
            if (settings != null)
            {
                // The cast throws InvalidCastException if settings is not a GlacierSettings.
                var azureSettings = (GlacierSettings)settings;
                tbName.Text = azureSettings.Name;
                Credentials.AccessKey = azureSettings.AWSKey;
                Credentials.SecretKey = azureSettings.AWSSecret;
                Credentials.AuthType = azureSettings.AuthType;

                UseSslCheckBox.Checked = azureSettings.UseSSL;
                GovCloudCheckBox.Checked = (azureSettings is AmazonGlacierGovCloudSettings);
                // An existing account's GovCloud choice is fixed, since it decides which settings
                // class GetSettings creates.
                GovCloudCheckBox.Enabled = false;
                UseSslCheckBox.Enabled = !GovCloudCheckBox.Checked;
                if (GovCloudCheckBox.Checked)
                    UseSslCheckBox.Checked = true;

                Text = string.Format(Properties.Resources.strEditAccount, ProviderRegistry.GetProviders()[GetCloudType()].GetName());

                UpdateDescription(GetDescription());

                EnableOkButton(true);
            }
            else
            {
                tbName.Text = string.Empty;
                Credentials.AccessKey = string.Empty;
                Credentials.SecretKey = string.Empty;

                // New accounts start with AccessKeyV4 auth, SSL on and GovCloud off.
                Credentials.AuthType = AmazonAuthTypes.AccessKeyV4;
                UseSslCheckBox.Enabled = true;
                UseSslCheckBox.Checked = true;
                GovCloudCheckBox.Enabled = true;
                GovCloudCheckBox.Checked = false;

                Text = string.Format(Properties.Resources.strAddNewAccount, ProviderRegistry.GetProviders()[GetCloudType()].GetName());

                UpdateDescription(GetNewDescription());

                // OK stays disabled for a new account until UpdateDescription sees a name and
                // valid settings.
                EnableOkButton(false);
            }
        }

        private void UpdateDescription()
        {
            UpdateDescription(Credentials.HasValidCredentials());

            // OK needs both a non-empty name and IsValidSettings to pass.
            var enableOk = !string.IsNullOrEmpty(tbName.Text) && IsValidSettings();
            UpdateOkButton(enableOk);
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            UpdateDescription();
        }

        private void OnEditProfileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisplayTextFormatter.OpenUrl(StringTable.GetChangeProfileHelpUrl(), true);
        }

        /// <summary>
        /// Applies the same rule as SetSettings: GovCloud checked disables the SSL box and checks
        /// it. Unchecking GovCloud re-enables the box but leaves it checked.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            UseSslCheckBox.Enabled = !GovCloudCheckBox.Checked;
            if (GovCloudCheckBox.Checked)
                UseSslCheckBox.Checked = true;
        }

        private void OnChange(object sender, EventArgs e)
        {
            UpdateDescription();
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
        /// Creates the controls, applies their resources by name and wires the events. Name and
        /// credential changes both lead to UpdateDescription. Each SetChildIndex(…, 0) brings a
        /// control to the front, so Credentials ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GlacierEditForm));
            UseSslCheckBox = new CheckBox();
            noticePanel = new Panel();
            noticeFlowPanel = new FlowLayoutPanel();
            lblNotice1 = new Label();
            lblNotice2 = new Label();
            lblNotice3 = new Label();
            lnkEditProfile = new LinkLabel();
            tbName = new TextBox();
            lblName = new Label();
            GovCloudCheckBox = new CheckBox();
            Credentials = new AmazonS3Credentials();
            noticePanel.SuspendLayout();
            noticeFlowPanel.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(headerPanel, StringTable.GetHeaderPanelName());
            resources.ApplyResources(btnCancel, StringTable.GetString434());
            resources.ApplyResources(btnOK, StringTable.GetString435());
            resources.ApplyResources(bottomLine, StringTable.GetString436());

            resources.ApplyResources(UseSslCheckBox, StringTable.GetUseSslCheckBoxName());
            UseSslCheckBox.Name = StringTable.GetUseSslCheckBoxName();
            UseSslCheckBox.UseVisualStyleBackColor = true;

            resources.ApplyResources(noticePanel, StringTable.GetString644());
            noticePanel.BackColor = Color.FromArgb(234, 255, 204);
            noticePanel.BorderStyle = BorderStyle.FixedSingle;
            noticePanel.Controls.Add(noticeFlowPanel);
            noticePanel.Name = StringTable.GetString644();

            noticeFlowPanel.Controls.Add(lblNotice1);
            noticeFlowPanel.Controls.Add(lblNotice2);
            noticeFlowPanel.Controls.Add(lblNotice3);
            noticeFlowPanel.Controls.Add(lnkEditProfile);
            resources.ApplyResources(noticeFlowPanel, StringTable.CachedString117());
            noticeFlowPanel.Name = StringTable.CachedString117();

            resources.ApplyResources(lblNotice1, StringTable.GetNoticeLabel1Name());
            lblNotice1.Name = StringTable.GetNoticeLabel1Name();

            resources.ApplyResources(lblNotice2, StringTable.GetNoticeLabel2Name());
            lblNotice2.Name = StringTable.GetNoticeLabel2Name();

            resources.ApplyResources(lblNotice3, StringTable.GetNoticeLabel3Name());
            noticeFlowPanel.SetFlowBreak(lblNotice3, true);
            lblNotice3.Name = StringTable.GetNoticeLabel3Name();

            resources.ApplyResources(lnkEditProfile, StringTable.GetEditProfileLinkName());
            lnkEditProfile.Name = StringTable.GetEditProfileLinkName();
            lnkEditProfile.TabStop = true;
            lnkEditProfile.UseCompatibleTextRendering = true;
            lnkEditProfile.LinkClicked += new LinkLabelLinkClickedEventHandler(OnEditProfileLinkClicked);

            resources.ApplyResources(tbName, StringTable.GetString490());
            tbName.Name = StringTable.GetString490();
            tbName.TextChanged += new EventHandler(OnNameChanged);

            resources.ApplyResources(lblName, StringTable.GetString620());
            lblName.Name = StringTable.GetString620();

            resources.ApplyResources(GovCloudCheckBox, StringTable.GetGovCloudCheckBoxName());
            GovCloudCheckBox.Name = StringTable.GetGovCloudCheckBoxName();
            GovCloudCheckBox.UseVisualStyleBackColor = true;
            GovCloudCheckBox.CheckedChanged += new EventHandler(OnCheckedChanged);

            resources.ApplyResources(Credentials, StringTable.GetCredentialsName());
            Credentials.Name = StringTable.GetCredentialsName();
            Credentials.SetColumnLeft(104);
            Credentials.AddChanged(new EventHandler<EventArgs>(OnChange));

            resources.ApplyResources(this, StringTable.CachedString7());
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Credentials);
            Controls.Add(GovCloudCheckBox);
            Controls.Add(UseSslCheckBox);
            Controls.Add(noticePanel);
            Controls.Add(tbName);
            Controls.Add(lblName);
            Name = StringTable.GetFormName();
            Controls.SetChildIndex(headerPanel, 0);
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(separatorPanel, 0);
            Controls.SetChildIndex(lblName, 0);
            Controls.SetChildIndex(tbName, 0);
            Controls.SetChildIndex(noticePanel, 0);
            Controls.SetChildIndex(UseSslCheckBox, 0);
            Controls.SetChildIndex(GovCloudCheckBox, 0);
            Controls.SetChildIndex(Credentials, 0);
            noticePanel.ResumeLayout(false);
            noticeFlowPanel.ResumeLayout(false);
            noticeFlowPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
