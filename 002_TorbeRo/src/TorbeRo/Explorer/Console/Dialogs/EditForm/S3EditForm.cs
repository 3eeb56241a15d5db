/*
 * Dialog for adding or editing an S3-type storage account: the constructor builds the controls,
 * then resets the form to the add-new state. SetSettings first calls LoadSettings to fill the
 * shared controls, then copies S3-only values into private fields. GetSettings rebuilds a settings
 * object from the controls plus those fields. Region, session token, request style, MFA serial and
 * acceleration have no control on this form; they live in fields and are changed through
 * sub-dialogs. FormChanged runs on every name or credential change and decides whether OK is
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Shared.Controls;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class S3EditForm : BaseEditForm
    {
        private string _mfaDeviceSerialNumber;
        protected string primaryRegion;
        protected RequestStyle requestStyle;
        private bool _useS3Accelerate;
        protected string sessionToken;
        protected ISettings currentSettings;
        private IContainer components;
        private Label Label1;
        protected TextBox nameTextBox;
        private Label lblEditDev;
        protected Label mfaLabel;
        protected CheckBox useSslCheckBox;
        protected CheckBox govCloudCheckBox;
        protected AmazonS3Credentials credentialsControl;
        protected Panel infoPanel;
        protected LinkLabel mfaLink;
        protected Button advancedButton;
        protected Label descriptionLabel;
        protected LinkLabel helpLink;

        public S3EditForm()
        {
            InitializeComponent();
            InitForm();
        }

        private void InitForm()
        {
            ResetForm();
            SetDescription(Resources.strAddNewAmazonDescription);
            SetImage(Resources.amazon32);

            Text = Resources.strAddNewAmazon;

            FormChanged();

            // Freeware licenses hide the MFA link entirely, so linkMFA_Click can only be reached
            // on other licenses.
            if (LicenseManager2<ProductLicense>.IsFreeware())
            {
                mfaLink.Visible = false;
            }
        }

        protected S3SettingsBase CreateSettings()
        {
            // Looks up the provider for the current cloud type and instantiates its settings type
            // through its parameterless constructor, so each provider gets its own concrete
            // settings class.
            return (S3SettingsBase)Activator.CreateInstance(ProviderRegistry.GetProviders()[GetCloudType()].GetSettingsType());
        }

        protected virtual S3SettingsBase ReadSettingsFromForm()
        {
            var settings = CreateSettings();

            // When editing, copying the loaded settings first keeps every value the form does not
            // show; for a new account currentSettings is null and the provider defaults remain.
            if (currentSettings != null)
            {
                settings.PopulateFrom(currentSettings);
            }

            settings.AWSKey = credentialsControl.AccessKey;
            settings.AWSSecret = credentialsControl.SecretKey;
            settings.Name = nameTextBox.Text.Trim();
            settings.UseSSL = useSslCheckBox.Checked;

            return settings;
        }

        public override ISettings GetSettings()
        {
            // The cast requires the provider's settings type to be S3Settings or derived from it.
            var settings = (S3Settings)ReadSettingsFromForm();
            // A null serial stays null; otherwise surrounding spaces are removed, e.g. " ABC "
            // becomes "ABC".
            settings.MFASerialNumber = _mfaDeviceSerialNumber == null ? null : _mfaDeviceSerialNumber.Trim();
            settings.IsGovCloudAccount = govCloudCheckBox.Checked;
            settings.AmazonAuthType = credentialsControl.AuthType;
            settings.PrimaryRegion = primaryRegion;
            settings.RequestStyle = requestStyle;
            settings.UseS3Accelerate = _useS3Accelerate;
            settings.SessionToken = sessionToken;

            return settings;
        }

        protected void LoadSettings(S3SettingsBase settings)
        {
            // Stored even when null, so a later ReadSettingsFromForm starts from defaults instead
            // of stale values.
            currentSettings = settings;
            if (settings != null)
            {
                var newSettings = settings;
                nameTextBox.Text = newSettings.Name;
                credentialsControl.AccessKey = newSettings.AWSKey;
                credentialsControl.SecretKey = newSettings.AWSSecret;
                useSslCheckBox.Checked = newSettings.UseSSL;

                Text = Resources.strEditAmazon;
                SetDescription(Resources.strEditAmazonDescription);
                // Existing accounts are opened read-only; new ones are made editable in the branch
                // below.
                SetReadOnly(true);
            }
            else
            {
                var newSettings = CreateSettings();
                // A new account takes its request style from a fresh provider settings instance,
                // since there is no loaded value to keep.
                requestStyle = newSettings.RequestStyle;
                
                nameTextBox.Text = string.Empty;
                credentialsControl.AccessKey = string.Empty;
                credentialsControl.SecretKey = string.Empty;
                useSslCheckBox.Checked = true;

                // Empty rather than null, so GetSettings returns an empty serial for a new account
                // unless the MFA dialog sets one.
                _mfaDeviceSerialNumber = string.Empty;
                govCloudCheckBox.Checked = false;
                primaryRegion = null;
                _useS3Accelerate = false;

                SetDescription(Resources.strAddNewAmazonDescription);
                SetReadOnly(false);
            }
        }
        
        public override void SetSettings(ISettings settings)
        {
            // LoadSettings must run first: it resets or fills the shared state, and the S3-only
            // fields below then overwrite it.
            LoadSettings((S3SettingsBase)settings);
            if (settings != null)
            {
                var newSettings = (S3Settings)settings;
                _mfaDeviceSerialNumber = newSettings.MFASerialNumber;
                govCloudCheckBox.Checked = newSettings.IsGovCloudAccount;
                credentialsControl.AuthType = newSettings.AmazonAuthType;
                primaryRegion = newSettings.PrimaryRegion;
                requestStyle = newSettings.RequestStyle;
                _useS3Accelerate = newSettings.UseS3Accelerate;
                sessionToken = newSettings.SessionToken;
            }
            else
            {
                // LoadSettings does not set the caption for null input, so the add-new caption is
                // restored here.
                Text = Resources.strAddNewAmazon;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            FormChanged();
        }

        private void FormChanged()
        {
            this.SetInfoPanelVisible(credentialsControl.HasValidCredentials());

            // OK needs a non-empty untrimmed name and a valid server; credential validity only
            // toggles the info panel.
            var enabled = !string.IsNullOrEmpty(nameTextBox.Text) && IsServerValid();

            SetOkButtonEnabled(enabled);
        }

        private void lblHowToBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisplayTextFormatter.OpenUrl(ProviderRegistry.GetProviders()[GetCloudType()].GetWebsiteUrl(), true);
        }

        private void linkMFA_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Non-Pro builds show the upgrade notice instead; cancelling the MFA dialog keeps the
            // previous serial.
            if (AddonCatalog.IsPro())
            {
                using (var f = new SpecifyMFA())
                {
                    f.InputText = _mfaDeviceSerialNumber;

                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        _mfaDeviceSerialNumber = f.InputText;
                    }
                }
            }
            else
            {
                OnlyProVersion.Show(this);
            }
        }

        private void tclS3_Changed(object sender, EventArgs e)
        {
            FormChanged();
        }

        private void btnAdvancedOptions_Click(object sender, EventArgs e)
        {
            using (var f = new S3EditFormAdvanced())
            {
                // The advanced dialog is seeded with a snapshot of the current form values, but
                // only the region and session token are copied back, and only on OK.
                var storage = (S3SettingsBase)GetSettings();

                f.IniWith(new S3Storage(storage));
                f.PrimaryRegion = primaryRegion;
                f.SessionToken = sessionToken;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    primaryRegion = f.PrimaryRegion;
                    sessionToken = f.SessionToken;
                }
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
        /// Each control's Name is also its resource key, so the keys differ from the field names
        /// (nameTextBox uses "txtName"). Name edits and credential changes are both routed to
        /// FormChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(S3EditForm));
            this.Label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.lblEditDev = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.mfaLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.useSslCheckBox = new System.Windows.Forms.CheckBox();
            this.mfaLink = new System.Windows.Forms.LinkLabel();
            this.govCloudCheckBox = new System.Windows.Forms.CheckBox();
            this.credentialsControl = new TorbeRo.Shared.Controls.AmazonS3Credentials();
            this.advancedButton = new System.Windows.Forms.Button();
            this.ButtonsPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lnkHelp
            // 
            resources.ApplyResources(this.lnkHelp, "lnkHelp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "txtName");
            this.nameTextBox.Name = "txtName";
            this.nameTextBox.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblEditDev
            // 
            resources.ApplyResources(this.lblEditDev, "lblEditDev");
            this.lblEditDev.Name = "lblEditDev";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "label4");
            this.descriptionLabel.Name = "label4";
            // 
            // mfaLabel
            // 
            resources.ApplyResources(this.mfaLabel, "mfaLabel");
            this.mfaLabel.Name = "mfaLabel";
            // 
            // helpLink
            // 
            resources.ApplyResources(this.helpLink, "lblHowToBack");
            this.helpLink.Name = "lblHowToBack";
            this.helpLink.TabStop = true;
            this.helpLink.UseCompatibleTextRendering = true;
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHowToBack_LinkClicked);
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "InfoPanel");
            this.infoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoPanel.Controls.Add(this.helpLink);
            this.infoPanel.Controls.Add(this.mfaLabel);
            this.infoPanel.Controls.Add(this.descriptionLabel);
            this.infoPanel.Controls.Add(this.lblEditDev);
            this.infoPanel.Name = "InfoPanel";
            // 
            // useSslCheckBox
            // 
            resources.ApplyResources(this.useSslCheckBox, "chLegacySignature");
            this.useSslCheckBox.Name = "chLegacySignature";
            this.useSslCheckBox.UseVisualStyleBackColor = true;
            // 
            // mfaLink
            // 
            resources.ApplyResources(this.mfaLink, "linkAWSIdentity");
            this.mfaLink.Name = "linkAWSIdentity";
            this.mfaLink.TabStop = true;
            this.mfaLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMFA_Click);
            // 
            // govCloudCheckBox
            // 
            resources.ApplyResources(this.govCloudCheckBox, "chUseAwsGovCloud");
            this.govCloudCheckBox.Name = "chUseAwsGovCloud";
            this.govCloudCheckBox.UseVisualStyleBackColor = true;
            // 
            // credentialsControl
            // 
            resources.ApplyResources(this.credentialsControl, "tclS3");
            this.credentialsControl.Name = "tclS3";
            this.credentialsControl.SetColumnLeft(111);
            this.credentialsControl.AddChanged(new System.EventHandler<System.EventArgs>(this.tclS3_Changed));
            // 
            // advancedButton
            // 
            resources.ApplyResources(this.advancedButton, "btnAdvancedOptions");
            this.advancedButton.Name = "btnAdvancedOptions";
            this.advancedButton.UseVisualStyleBackColor = true;
            this.advancedButton.Click += new System.EventHandler(this.btnAdvancedOptions_Click);
            // 
            // S3EditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advancedButton);
            this.Controls.Add(this.credentialsControl);
            this.Controls.Add(this.govCloudCheckBox);
            this.Controls.Add(this.mfaLink);
            this.Controls.Add(this.useSslCheckBox);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.Label1);
            this.Name = "S3EditForm";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.pbHeader, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.nameTextBox, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.useSslCheckBox, 0);
            this.Controls.SetChildIndex(this.lnkHelp, 0);
            this.Controls.SetChildIndex(this.mfaLink, 0);
            this.Controls.SetChildIndex(this.govCloudCheckBox, 0);
            this.Controls.SetChildIndex(this.credentialsControl, 0);
            this.Controls.SetChildIndex(this.advancedButton, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
