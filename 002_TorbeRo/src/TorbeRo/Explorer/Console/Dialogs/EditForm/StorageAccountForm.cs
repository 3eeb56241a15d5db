/*
 * Edits an S3-style storage account for the cloud type the caller sets. SetSettings either loads
 * existing settings into the controls or, when given null, starts from a fresh provider instance
 * with that provider's default endpoint; it then shows or hides controls by cloud type.
 * GetSettings builds a new settings object of the provider's type from the controls. Call
 * SetCloudType before either method, because CreateSettings looks the provider up by that type.
 * Typing in the name, key or secret box reruns FormValidate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;
using TorbeRo.Base;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class StorageAccountForm : BaseEditForm
    {
        /// <summary>
        /// Values match the combo's item indexes, so SelectedIndex casts straight to and from this
        /// enum.
        /// </summary>
        private enum SignatureVersionChoice
        {
            Version2 = 0,
            Version4 = 1
        }


        #region Fields
        /// <summary>
        /// No control edits this; it is copied from SetSettings to GetSettings unchanged.
        /// </summary>
        RequestStyle m_requestStyle;
        /// <summary>
        /// Also has no control, so it only round-trips for Wasabi settings.
        /// </summary>
        bool IsBetaWasabiStorage;
        /// <summary>
        /// Changed only through the MFA dialog; SetSettings clears it for a new account.
        /// </summary>
        string MFASerialNumber;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Properties
        private void SetMultipartVisible(bool visible)
        {
            MultipartCheck.Visible = visible;
        }

        public bool IsServicePointVisible()
        {
            return ServicePointText.Visible;
        }

        public void SetServicePointVisible(bool value)
        {
            ServicePointText.Visible = value;
            ServicePointLabel.Visible = value;
        }

        public bool IsSignatureVisible()
        {
            return SignatureCombo.Visible;
        }

        public void SetSignatureVisible(bool value)
        {
            SignatureCombo.Visible = value;
            SignatureLabel.Visible = value;
        }

        public override CloudType GetCloudType()
        {
            return m_cloudType;
        }

        public override void SetCloudType(CloudType value)
        {
            m_cloudType = value;
        }

        #endregion


        public StorageAccountForm()
        {
            InitializeComponent();
            // Runs once so OK-button visibility matches the initial text before any TextChanged
            // event fires.
            FormValidate();
        }


        protected override Settings CreateSettings()
        {
            // Instantiates whatever settings type the registry gives for the current cloud type
            // through its parameterless constructor.
            return (Settings) Activator.CreateInstance(ProviderRegistry.GetProviders()[GetCloudType()].GetSettingsType());
        }

        public override ISettings GetSettings()
        {
            // The cast assumes that provider type derives from S3SettingsBase.
            var s3Settings = (S3SettingsBase)CreateSettings();
            s3Settings.AWSKey = AwsKeyBox.Text.Trim();
            s3Settings.AWSSecret = AwsSecretBox.Text.Trim();
            s3Settings.Name = NameBox.Text.Trim();
            s3Settings.UseSSL = UseSslCheck.Checked;
            s3Settings.ServicePoint = ServicePointText.Text.Trim();
            s3Settings.IsMultipartSupported = MultipartCheck.Checked;
            s3Settings.RequestStyle = m_requestStyle;
            // Index 1 gives version 4; index 0, or -1 when nothing is selected, gives version 2.
            s3Settings.SignatureVersion = SignatureCombo.SelectedIndex == (int)SignatureVersionChoice.Version4 ? 4 : 2;
            s3Settings.IsVersioningSupported = chkVersioning.Checked;

            // The Wasabi-only values come from form fields, not controls.
            if (s3Settings is WasabiSettings)
            {
                WasabiSettings wSettings = (WasabiSettings)s3Settings;
                wSettings.BetaStorage = IsBetaWasabiStorage;;
                wSettings.MFASerialNumber = MFASerialNumber;
            }
            return s3Settings;
        }


        public override void SetSettings(ISettings settings)
        {
            // A null argument means a new account, so edit mode is off.
            m_isEditMode = settings != null;

            if (settings == null)
            {
                // A new account starts from the defaults of a fresh instance, with the endpoint
                // replaced by the provider's default.
                settings = CreateSettings();
                ((S3SettingsBase) settings).ServicePoint = ProviderRegistry.GetProviders()[GetCloudType()].GetDefaultEndpoint();
                MFASerialNumber = string.Empty;
            }

            if (settings != null)
            {
                S3SettingsBase s3Settings = (S3SettingsBase)settings;
                NameBox.Text = ((Settings)s3Settings).Name;
                AwsKeyBox.Text = s3Settings.AWSKey;
                AwsSecretBox.Text = s3Settings.AWSSecret;
                UseSslCheck.Checked = s3Settings.UseSSL;
                ServicePointText.Text= s3Settings.ServicePoint;
                MultipartCheck.Checked = ((Settings)s3Settings).IsMultipartSupported;
                m_requestStyle = s3Settings.RequestStyle;
                // Any stored version other than 4, such as 2 or 0, selects the Version2 item.
                SignatureCombo.SelectedIndex = s3Settings.SignatureVersion == 4 ? (int)SignatureVersionChoice.Version4 : (int)SignatureVersionChoice.Version2;
                chkVersioning.Checked = s3Settings.IsVersioningSupported;

                if (s3Settings is WasabiSettings)
                {
                    WasabiSettings wSettings = (WasabiSettings)s3Settings;
                    IsBetaWasabiStorage = wSettings.BetaStorage;
                    MFASerialNumber = ((WasabiSettings)s3Settings).MFASerialNumber;
                }
            }

            // The multipart box shows only for S3 and only while unchecked, so an S3 account
            // loaded with multipart on hides it. GetSettings still reads its Checked value either
            // way.
            SetMultipartVisible(m_cloudType == CloudType.S3 && !MultipartCheck.Checked);
            chkVersioning.Visible = m_cloudType==CloudType.S3;
            // The endpoint is hidden for GoogleCloud and Wasabi, and the signature choice is also
            // hidden for SambaClient. The hidden values still go into GetSettings.
            SetServicePointVisible(!(m_cloudType==CloudType.GoogleCloud || m_cloudType==CloudType.Wasabi));
            SetSignatureVisible(!(m_cloudType == CloudType.GoogleCloud || m_cloudType == CloudType.Wasabi || m_cloudType == CloudType.SambaClient));
            SetMfaLinkVisible(m_cloudType == CloudType.Wasabi);
        }

        private void FormValidate()
        {
            // OK is shown only when key and secret are both non-empty. The check uses the
            // untrimmed text, so a space alone passes even though GetSettings trims it away.
            OKButtonVisible = !string.IsNullOrEmpty(AwsKeyBox.Text) && !string.IsNullOrEmpty(AwsSecretBox.Text);
            // Name validity is kept apart from OK visibility and combines non-empty text with the
            // base CheckValidName.
            bool isValidName = !string.IsNullOrEmpty(NameBox.Text) && CheckValidName();
            ValidateName = isValidName;
        }

        void StorageAccountForm_TextChanged(object sender, EventArgs e)
        {
            FormValidate();
        }

        #region WasabiSettings
        public bool IsMfaLinkVisible()
        {
            return MfaLink.Visible;
        }

        public void SetMfaLinkVisible(bool value)
        {
            MfaLink.Visible = value;
        }

        private void linkLabelMFA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without Pro, only a notice is shown and the serial stays unchanged.
            if (AddonCatalog.IsPro())
            {
                var specifyMFADialog = new SpecifyMFA();
                specifyMFADialog.InputText = MFASerialNumber;
                // Cancelling the dialog keeps the previous serial.
                if (specifyMFADialog.ShowDialog(this) == DialogResult.OK)
                {
                    MFASerialNumber = specifyMFADialog.InputText;
                }
            }
            else
            {
                OnlyProVersion.Show(this);
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer container before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer's code
        /// <summary>
        /// Texts and sizes come from the form's resources. The table places labels in column 0 and
        /// inputs in column 1, in rows 0 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StorageAccountForm));
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.AwsKeyBox = new System.Windows.Forms.TextBox();
            this.AwsKeyLabel = new System.Windows.Forms.Label();
            this.AwsSecretBox = new System.Windows.Forms.TextBox();
            this.AwsSecretLabel = new System.Windows.Forms.Label();
            this.UseSslCheck = new System.Windows.Forms.CheckBox();
            this.ServicePointText = new System.Windows.Forms.TextBox();
            this.ServicePointLabel = new System.Windows.Forms.Label();
            this.MultipartCheck = new System.Windows.Forms.CheckBox();
            this.SignatureLabel = new System.Windows.Forms.Label();
            this.SignatureCombo = new System.Windows.Forms.ComboBox();
            this.MfaLink = new System.Windows.Forms.LinkLabel();
            this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chkVersioning = new System.Windows.Forms.CheckBox();
            this.ButtonsPanel.SuspendLayout();
            this.tblPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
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
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "lblName");
            this.NameLabel.Name = "lblName";
            // 
            // NameBox
            // 
            resources.ApplyResources(this.NameBox, "txtName");
            this.NameBox.Name = "txtName";
            this.NameBox.TextChanged += new System.EventHandler(this.StorageAccountForm_TextChanged);
            // 
            // AwsKeyBox
            // 
            resources.ApplyResources(this.AwsKeyBox, "txtAccessKey");
            this.AwsKeyBox.Name = "txtAccessKey";
            this.AwsKeyBox.TextChanged += new System.EventHandler(this.StorageAccountForm_TextChanged);
            // 
            // AwsKeyLabel
            // 
            resources.ApplyResources(this.AwsKeyLabel, "lblAccessKey");
            this.AwsKeyLabel.Name = "lblAccessKey";
            // 
            // AwsSecretBox
            // 
            resources.ApplyResources(this.AwsSecretBox, "txtSecretKey");
            this.AwsSecretBox.Name = "txtSecretKey";
            this.AwsSecretBox.TextChanged += new System.EventHandler(this.StorageAccountForm_TextChanged);
            // 
            // AwsSecretLabel
            // 
            resources.ApplyResources(this.AwsSecretLabel, "lblSecretKey");
            this.AwsSecretLabel.Name = "lblSecretKey";
            // 
            // UseSslCheck
            // 
            resources.ApplyResources(this.UseSslCheck, "chkUseSSL");
            this.UseSslCheck.Name = "chkUseSSL";
            this.UseSslCheck.UseVisualStyleBackColor = true;
            // 
            // ServicePointText
            // 
            resources.ApplyResources(this.ServicePointText, "txtServicePoint");
            this.ServicePointText.Name = "txtServicePoint";
            // 
            // ServicePointLabel
            // 
            resources.ApplyResources(this.ServicePointLabel, "lblServicePoint");
            this.ServicePointLabel.Name = "lblServicePoint";
            // 
            // MultipartCheck
            // 
            resources.ApplyResources(this.MultipartCheck, "chkMultipart");
            this.MultipartCheck.Name = "chkMultipart";
            this.MultipartCheck.UseVisualStyleBackColor = true;
            // 
            // SignatureLabel
            // 
            resources.ApplyResources(this.SignatureLabel, "lblSignatureVersion");
            this.SignatureLabel.Name = "lblSignatureVersion";
            // 
            // SignatureCombo
            // 
            resources.ApplyResources(this.SignatureCombo, "cbxSignatureVersion");
            this.SignatureCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignatureCombo.FormattingEnabled = true;
            this.SignatureCombo.Items.AddRange(new object[] {
            resources.GetString("cbxSignatureVersion.Items"),
            resources.GetString("cbxSignatureVersion.Items1")});
            this.SignatureCombo.Name = "cbxSignatureVersion";
            // 
            // MfaLink
            // 
            resources.ApplyResources(this.MfaLink, "afterInfoBtn");
            this.MfaLink.Name = "afterInfoBtn";
            this.MfaLink.TabStop = true;
            this.MfaLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMFA_LinkClicked);
            // 
            // tblPanel
            // 
            resources.ApplyResources(this.tblPanel, "tblPanel");
            this.tblPanel.Controls.Add(this.NameLabel, 0, 0);
            this.tblPanel.Controls.Add(this.MfaLink, 1, 8);
            this.tblPanel.Controls.Add(this.SignatureCombo, 1, 7);
            this.tblPanel.Controls.Add(this.NameBox, 1, 0);
            this.tblPanel.Controls.Add(this.SignatureLabel, 0, 7);
            this.tblPanel.Controls.Add(this.ServicePointLabel, 0, 1);
            this.tblPanel.Controls.Add(this.MultipartCheck, 1, 5);
            this.tblPanel.Controls.Add(this.ServicePointText, 1, 1);
            this.tblPanel.Controls.Add(this.AwsKeyLabel, 0, 2);
            this.tblPanel.Controls.Add(this.UseSslCheck, 1, 4);
            this.tblPanel.Controls.Add(this.AwsSecretLabel, 0, 3);
            this.tblPanel.Controls.Add(this.AwsSecretBox, 1, 3);
            this.tblPanel.Controls.Add(this.AwsKeyBox, 1, 2);
            this.tblPanel.Controls.Add(this.chkVersioning, 1, 6);
            this.tblPanel.Name = "tblPanel";
            // 
            // chkVersioning
            // 
            resources.ApplyResources(this.chkVersioning, "chkVersioning");
            this.chkVersioning.Name = "chkVersioning";
            this.chkVersioning.UseVisualStyleBackColor = true;
            // 
            // StorageAccountForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblPanel);
            this.Name = "StorageAccountForm";
            this.Controls.SetChildIndex(this.tblPanel, 0);
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.lblInfoText, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.tblPanel.ResumeLayout(false);
            this.tblPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected System.Windows.Forms.Label ServicePointLabel;
        protected System.Windows.Forms.TextBox ServicePointText;
        protected System.Windows.Forms.TextBox AwsKeyBox;
        protected System.Windows.Forms.Label AwsKeyLabel;
        protected System.Windows.Forms.TextBox AwsSecretBox;
        protected System.Windows.Forms.Label AwsSecretLabel;
        protected System.Windows.Forms.CheckBox UseSslCheck;
        protected System.Windows.Forms.CheckBox MultipartCheck;
        protected System.Windows.Forms.Label NameLabel;
        protected System.Windows.Forms.TextBox NameBox;
        protected System.Windows.Forms.Label SignatureLabel;
        protected System.Windows.Forms.ComboBox SignatureCombo;
        protected System.Windows.Forms.LinkLabel MfaLink;
        private System.Windows.Forms.TableLayoutPanel tblPanel;
        private CheckBox chkVersioning;
    }
}
