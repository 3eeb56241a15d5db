/*
 * Edits the connection settings of an OpenStack-style storage account in a dialog. SetSettings
 * fills the controls from a saved settings object, or from per-cloud-type defaults when given
 * null, and GetSettings reads them back into a settings subclass chosen by CurCloudType. The
 * auth-version combo drives the rest: its index maps to Legacy, KeyStone or KeyStone3, and each
 * change shows the tenant or domain/project controls, rewrites the endpoint path to match the
 * version and rechecks whether OK can be pressed. m_authServiceRawMode is the shared flag that
 * holds back that rewrite while saved values load, so a stored endpoint is shown unchanged.
 */
using TorbeRo.Client.Options;
using System;

using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class OpenStackEditForm : BaseEditForm
    {
       
        #region Fields
        /// <summary>
        /// While true, AppendEndpointWithKeystonePath leaves the endpoint text as it is;
        /// SetSettings raises it around its own combo changes and clears it in a finally block.
        /// </summary>
        private bool m_authServiceRawMode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblAuthenticationService;
        protected System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.Label lblDisplayName;
        protected System.Windows.Forms.TextBox txtUserName;
        protected System.Windows.Forms.TextBox txtAuthenticationService;
        protected System.Windows.Forms.TextBox txtApiKey;
        protected System.Windows.Forms.TextBox txtDisplayName;
        protected System.Windows.Forms.TextBox txtTenant;
        protected System.Windows.Forms.ComboBox cmbTenantType;
        protected System.Windows.Forms.CheckBox chkUseInternalUrls;
        protected System.Windows.Forms.ComboBox cmbKeystoneVersion;
        protected System.Windows.Forms.ComboBox cmbProjectType;
        protected System.Windows.Forms.TextBox txtProject;
        protected System.Windows.Forms.CheckBox chkUseScope;
        protected System.Windows.Forms.ComboBox cmbDomainType;
        protected System.Windows.Forms.TextBox txtDomain;
        protected System.Windows.Forms.Label lblKeystoneVersion;
        protected System.Windows.Forms.LinkLabel llTempURLKey;
        #endregion

        #region Constructors
        public OpenStackEditForm()
        {
            // Builds the controls and wires their event handlers; it must run before anything
            // reads a control.
            InitializeComponent();
            // Sets the OK, Test and temp-URL-key enablement from the state of the freshly built
            // controls.
            CheckButtonOkEnabled();
        }

        public override ISettings GetSettings()
        {
            // Falls back to the base OpenStackSettings when CurCloudType matches none of the
            // branches below.
            OpenStackSettings settings = new OpenStackSettings();

            if (CurCloudType == CloudType.Clodo)
            {
                settings = new ClodoSettings();
            }
            else if (CurCloudType == CloudType.HpCloud)
            {
                settings = new HPCloudSettings();
            }
            else if (CurCloudType == CloudType.HpHelion)
            {
                settings = new HPHelionSettings();
            }
            else if (CurCloudType == CloudType.Haylix)
            {
                settings = new HaylixSettings();
            }
            else if (CurCloudType == CloudType.SoftLayer)
            {
                settings = new SoftLayerSettings();
            }
            else if (CurCloudType == CloudType.CloudWatt)
            {
                settings = new CloudWattSettings();
            }
            else if (CurCloudType == CloudType.Auro)
            {
                settings = new AuroSettings();
            }
            else if (CurCloudType == CloudType.Zetta)
            {
                settings = new ZettaSettings();
            }
            else if (CurCloudType == CloudType.SwiftStack)
            {
                settings = new SwiftStackSettings();
            }
            else if (CurCloudType == CloudType.Selectel)
            {
                settings = new SelectelSettings();
            }
            else if (CurCloudType == CloudType.OVH)
            {
                settings = new OVHSettings();
            }
            else if (CurCloudType == CloudType.CloudA)
            {
                settings = new CloudASettings();
            }

            // Tenant, user name, key and endpoint are trimmed; the KeyStone3 domain and project
            // are stored as typed.
            settings.Name = txtDisplayName.Text.Trim();
            settings.ApiKey = txtApiKey.Text.Trim();            
            settings.AuthEndpoint = txtAuthenticationService.Text.Trim();
            settings.Tenant = txtTenant.Text.Trim();
            settings.UserName = txtUserName.Text.Trim();
            settings.AuthType = GetCurrentAuthType();
            settings.UseInternalUrls = chkUseInternalUrls.Checked;

            // Tenant type is written only for KeyStone and domain/project fields only for
            // KeyStone3, so Legacy settings keep the defaults of the new settings object.
            if (settings.AuthType == OpenStackSettings.AuthTypes.KeyStone)
            {
                // Combo index 0 means Name and any other index means Id, matching the 0/1 choice
                // SetSettings makes.
                settings.TenantType = (cmbTenantType.SelectedIndex == 0) ? OpenStackSettings.TenantTypes.Name : OpenStackSettings.TenantTypes.Id;
            }
            else if (settings.AuthType == OpenStackSettings.AuthTypes.KeyStone3)
            {
                GetSettingsKeystoneV3(settings);
            }

            return settings;
        }

        public override void SetSettings(ISettings settings)
        {
            if (settings != null)
            {
                // The cast throws InvalidCastException if the object is not an OpenStackSettings.
                OpenStackSettings settingOpenStack = (OpenStackSettings)settings;
                txtDisplayName.Text = settingOpenStack.Name;
                txtApiKey.Text = settingOpenStack.ApiKey;
                // Raised before the endpoint and version are set, so the SelectedIndexChanged
                // event fired by SetKeyStoneToComboVersion does not rewrite the saved endpoint.
                m_authServiceRawMode = true;
                txtAuthenticationService.Text = settingOpenStack.AuthEndpoint;
                SetKeyStoneToComboVersion(settingOpenStack.AuthType);
                txtUserName.Text = settingOpenStack.UserName;
                txtTenant.Text = settingOpenStack.Tenant;
                chkUseInternalUrls.Checked = settingOpenStack.UseInternalUrls;

                // Id selects index 1; every other tenant type selects index 0.
                cmbTenantType.SelectedIndex = (settingOpenStack.TenantType == OpenStackSettings.TenantTypes.Id)
                    ? 1
                    : 0;

                // Setting chkUseScope here fires its CheckedChanged handler; the final version
                // refresh below recomputes visibility anyway.
                SetSettingsKeystoneV3(settingOpenStack);
                SetTestMode(true);
            }
            else
            {
                // With no settings the form is reset to blanks, index 0 in every type combo, and a
                // preset endpoint and auth version for the current cloud type.
                chkUseInternalUrls.Checked = false;
                txtDisplayName.Text = string.Empty;
                txtUserName.Text = string.Empty;                
                txtApiKey.Text = string.Empty;
                txtTenant.Text = string.Empty;
                cmbTenantType.SelectedIndex = 0;
                InitDefaultComboBoxKeystoneV3();

                switch (CurCloudType)
                {
                    case CloudType.Clodo:
                        txtAuthenticationService.Text = "https://api.clodo.ru/";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.Legacy);
                        break;
                    case CloudType.HpCloud:
                        txtAuthenticationService.Text = "https://region-a.geo-1.identity.hpcloudsvc.com:35357/v2.0";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    case CloudType.HpHelion:
                        txtAuthenticationService.Text = "";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    case CloudType.Haylix:
                        txtAuthenticationService.Text = "https://api.s.mel.secureinf.net/auth/v0";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.Legacy);
                        break;
                    case CloudType.CloudWatt:
                        txtAuthenticationService.Text = "https://identity.fr1.cloudwatt.com/v2.0";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    case CloudType.Auro:
                        txtAuthenticationService.Text = "https://api.van2.auro.io:5000/v3";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone3);
                        break;
                    case CloudType.Zetta:
                        txtAuthenticationService.Text = "https://identity.api.zetta.io/v3";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone3);
                        break;
                    case CloudType.SwiftStack:
                        txtAuthenticationService.Text = "https://cloud.swiftstack.com/auth/v2.0/";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    case CloudType.Selectel:
                        txtAuthenticationService.Text = "https://auth.selcdn.ru";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.Legacy);
                        break;
                    case CloudType.OVH:
                        txtAuthenticationService.Text = "https://auth.cloud.ovh.net/v2.0";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    case CloudType.CloudA:
                        txtAuthenticationService.Text = "https://keystone.ca-ns-1.clouda.ca:8443/v2.0";
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);
                        break;
                    default:
                        // Cloud types without a preset get KeyStone with an empty endpoint, which
                        // keeps OK disabled until one is typed.
                        cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(OpenStackSettings.AuthTypes.KeyStone);                        
                        txtAuthenticationService.Text = string.Empty;
                        break;

                }

                SetTestMode(false);
            }
            // The refresh below runs in raw mode, so it only updates visibility and enablement and
            // leaves the endpoint text untouched.
            m_authServiceRawMode = true;
            try
            {
                // Called directly because assigning SelectedIndex to its current value raises no
                // change event, and the dependent controls still need to match the loaded version.
                cmbKeystoneVersion_SelectedIndexChanged(null, null);
            }
            finally
            {
                // Cleared in finally so later user changes to the version combo do rewrite the
                // endpoint, even if the refresh throws.
                m_authServiceRawMode = false;
            }
        }

        
        #endregion
        #region Methods

        /// <summary>
        /// Re-evaluated after every relevant edit; the OK rule and the Test/link rule are
        /// independent.
        /// </summary>
        private void CheckButtonOkEnabled()
        {
            // OK needs non-blank user name, key and endpoint, and the KeyStone3 scope rule in
            // CheckValidateKeystone to pass.
            SetOkButtonEnabled(!string.IsNullOrEmpty(txtUserName.Text.Trim())
                && !string.IsNullOrEmpty(txtApiKey.Text.Trim())
                && !string.IsNullOrEmpty(txtAuthenticationService.Text.Trim())
                && CheckValidateKeystone());

            // The temporary URL key link and the Test button depend on IsEditMode; Test also needs
            // a display name, which is not trimmed here, so a name of only spaces counts as
            // present.
            llTempURLKey.Enabled = IsEditMode();

            bool isValid = !string.IsNullOrEmpty(txtDisplayName.Text) && IsEditMode();                            
            SetTestEnable(isValid);
        }

        /// <summary>
        /// Rewrites the version segment of the endpoint to match the selected auth type: KeyStone
        /// gives /v2.0, KeyStone3 gives /v3 and Legacy gives /v1.0.
        /// </summary>
        protected void AppendEndpointWithKeystonePath()
        {
            // Empty endpoints and raw mode are left alone.
            if (m_authServiceRawMode) return;
            string authEndpoint = txtAuthenticationService.Text.Trim();
            if (authEndpoint.Length == 0) return;
            authEndpoint = authEndpoint.TrimEnd('/');

            // Read from the combo, which may already hold the new index when this runs from the
            // change handler.
            var authType = GetCurrentAuthType();

            if (authType == OpenStackSettings.AuthTypes.KeyStone)
            {
                if (authEndpoint.EndsWith("/v1.0"))
                {
                    // If we're using KeyStone auth, we don't need the object-storage endpoint, so we strip it off
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v1.0".Length);

                    // And we to the identity endpoint
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v2.0").ToString();
                }
                else if (authEndpoint.EndsWith("/v3"))
                {
                    // Assume that there is v3 endpoint, hence we want to replace this with v2.0
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v3".Length);
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v2.0").ToString();
                }
                else
                {
                    // We assume that /v2.0 is in the path already
                    Uri authUri;
                    if (Uri.TryCreate(authEndpoint, UriKind.Absolute, out authUri))
                    {
                        authEndpoint = new Uri(authUri, "v2.0").ToString();
                    }
                }
            }
            else if (authType == OpenStackSettings.AuthTypes.KeyStone3)
            {
                if (authEndpoint.EndsWith("/v1.0"))
                {
                    // If we're using KeyStone auth, we don't need the object-storage endpoint, so we strip it off
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v1.0".Length);

                    // And we to the identity endpoint
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v3").ToString();
                }
                else if (authEndpoint.EndsWith("/v2.0"))
                {
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v2.0".Length);
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v3").ToString();
                }
                else
                {
                    // We assume that /v3 is in the path already
                    Uri authUri;
                    if (Uri.TryCreate(authEndpoint, UriKind.Absolute, out authUri))
                    {
                        authEndpoint = new Uri(authUri, "v3").ToString();
                    }
                }
            }
            else
            {
                // Assume legacy

                if (authEndpoint.EndsWith("/v2.0/tokens"))
                {
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v2.0/tokens".Length);
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v1.0").ToString();
                }
                else if (authEndpoint.EndsWith("/v3"))
                {
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v3".Length);
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v1.0").ToString();
                }
                else if (authEndpoint.EndsWith("/v2.0"))
                {
                    authEndpoint = authEndpoint.Substring(0, authEndpoint.Length - "/v2.0".Length);
                    authEndpoint = new Uri(new Uri(authEndpoint), "/v1.0").ToString();
                }
                else
                {
                    // We assume that /v1.0 is in the path already
                    Uri authUri;
                    if (Uri.TryCreate(authEndpoint, UriKind.Absolute, out authUri))
                    {
                        authEndpoint = new Uri(authUri, "/v1.0").ToString();
                    }
                }
            }

            // Setting the text raises TextChanged, which re-runs CheckButtonOkEnabled.
            txtAuthenticationService.Text = authEndpoint;
        }

        /// <summary>
        /// Shared TextChanged handler for the user name, endpoint, key, display name, project and
        /// domain boxes.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            CheckButtonOkEnabled();
        }

        /// <summary>
        /// Only rejects a KeyStone3 setup where scope is on, the project is given by a non-empty
        /// name and the domain is empty; every other combination passes. It compares the combo
        /// index with the Name enum value, so Name must stay at index 0.
        /// </summary>
        private bool CheckValidateKeystone()
        {            
           bool valid = true;
           if (GetCurrentAuthType() == OpenStackSettings.AuthTypes.KeyStone3 &&
               cmbProjectType.SelectedIndex == (int) OpenStackSettings.KeyTypes.Name &&
               !string.IsNullOrEmpty(txtProject.Text) &&
               string.IsNullOrEmpty(txtDomain.Text) &&
               chkUseScope.Checked)
            {
              valid = false;
            }

         return valid;
        }

        private void SetVisibleKeystoneV2(bool visible)
        {
            cmbTenantType.Visible = visible;
            txtTenant.Visible = visible;
        }

        /// <summary>
        /// The domain controls follow the KeyStone3 flag alone, while the project controls also
        /// need the scope box checked.
        /// </summary>
        private void SetVisibleKeystoneV3(bool visible)
        {
          chkUseScope.Visible = visible;
          cmbDomainType.Visible = visible;
          txtDomain.Visible = visible;
         
          // A non-short-circuit AND of the two booleans; it hides the project controls when scope
          // is unchecked even under KeyStone3.
          if(!chkUseScope.Checked & visible)
          {
             visible = false;
          }

          SetVisibleProjectAttribute(visible);
        }

        private void SetVisibleProjectAttribute(bool visible)
        {
            cmbProjectType.Visible = visible;
            txtProject.Visible = visible;
        }

        /// <summary>
        /// Index order Legacy 0, KeyStone 1, KeyStone3 2 must match the item order of
        /// cmbKeystoneVersion and the reverse mapping in GetAuthType; any other auth type maps to
        /// 0.
        /// </summary>
        private int GetIndexAuthType(OpenStackSettings.AuthTypes authType)
        {
            int index = 0;

            if (authType == OpenStackSettings.AuthTypes.KeyStone)
            {
                index = 1;
            }
            else if (authType == OpenStackSettings.AuthTypes.KeyStone3)
            {
                index = 2;
            }

            return index;
        }

        protected enum SwitchMode : int
        {
            Disabled = 0,
            Enabled = 1
        }

        protected enum FlagMode : int
        {
            Unset = 0,
            Set = 1
        }

        #endregion
        
        #region Handlers
        private void chkUseScope_CheckedChanged(object sender, EventArgs e)
        {
            SetVisibleProjectAttribute(chkUseScope.Checked);
            CheckButtonOkEnabled();
        }

        /// <summary>
        /// Inverse of GetIndexAuthType; any index other than 1 or 2, including -1 for no selection,
        /// counts as Legacy.
        /// </summary>
        private OpenStackSettings.AuthTypes GetAuthType(int selectIndex)
        {
            OpenStackSettings.AuthTypes authType = OpenStackSettings.AuthTypes.Legacy;

            if (selectIndex == 1)
            {
                authType = OpenStackSettings.AuthTypes.KeyStone;
            }
            else if (selectIndex == 2)
            {
                authType = OpenStackSettings.AuthTypes.KeyStone3;
            }

            return authType;
        }

        protected void SetKeyStoneToComboVersion(OpenStackSettings.AuthTypes authType)
        {
            cmbKeystoneVersion.SelectedIndex = GetIndexAuthType(authType);
        }

        protected OpenStackSettings.AuthTypes GetCurrentAuthType()
        {
            return GetAuthType(cmbKeystoneVersion.SelectedIndex);
        }

        /// <summary>
        /// Also called directly by SetSettings with null arguments, which this handler ignores.
        /// </summary>
        protected void cmbKeystoneVersion_SelectedIndexChanged(object sender, EventArgs e)
        {            
            KeyStoneVersionChanged(GetAuthType(cmbKeystoneVersion.SelectedIndex));
        }

        /// <summary>
        /// Re-runs the whole version refresh, including the endpoint rewrite when not in raw mode,
        /// because project type feeds the KeyStone3 validity rule.
        /// </summary>
        protected void cmbProjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyStoneVersionChanged(GetAuthType(cmbKeystoneVersion.SelectedIndex));
            CheckButtonOkEnabled();
        }

        /// <summary>
        /// Virtual so a derived form can adjust the layout per version. Legacy hides both the
        /// tenant and the domain/project groups.
        /// </summary>
        protected virtual void KeyStoneVersionChanged(OpenStackSettings.AuthTypes authType)
        {
            bool visibleKV3 = false;
            bool visibleKV2 = false;

            if (authType == OpenStackSettings.AuthTypes.KeyStone3)
            {
                visibleKV3 = true;
                visibleKV2 = false;
            }
            else if (authType == OpenStackSettings.AuthTypes.KeyStone)
            {
                visibleKV3 = false;
                visibleKV2 = true;
            }
            else
            {
                visibleKV3 = false;
                visibleKV2 = false;                
            }

            SetVisibleKeystoneV3(visibleKV3);
            SetVisibleKeystoneV2(visibleKV2);

            chkUseInternalUrls.Visible = true;

            // The endpoint is rewritten before the enablement check so the check sees the final
            // endpoint text.
            AppendEndpointWithKeystonePath();
            CheckButtonOkEnabled();
        }

        /// <summary>
        /// Id maps to index 1 and any other key type to 0, the inverse of GetSettingsKeystoneV3.
        /// </summary>
        protected void SetSettingsKeystoneV3(OpenStackSettings settings)
        {
            cmbDomainType.SelectedIndex = (settings.DomainType == OpenStackSettings.KeyTypes.Id) ? 1 : 0;
            cmbProjectType.SelectedIndex = (settings.ProjectType == OpenStackSettings.KeyTypes.Id) ? 1 : 0;
            txtDomain.Text = settings.Domain;
            txtProject.Text = settings.Project;            
            chkUseScope.Checked = settings.UseScope;
        }

        /// <summary>
        /// Fills only the KeyStone3 fields of an existing settings object; GetSettings calls it
        /// after the common fields are set.
        /// </summary>
        protected void GetSettingsKeystoneV3(OpenStackSettings settings)
        {
            settings.ProjectType = cmbProjectType.SelectedIndex == 0 ? OpenStackSettings.KeyTypes.Name : OpenStackSettings.KeyTypes.Id;
            settings.DomainType = cmbDomainType.SelectedIndex == 0 ? OpenStackSettings.KeyTypes.Name : OpenStackSettings.KeyTypes.Id;
            settings.Domain = txtDomain.Text;
            settings.Project = txtProject.Text;
            settings.UseScope = chkUseScope.Checked;
            settings.UseInternalUrls = chkUseInternalUrls.Checked;
        }

        protected void InitDefaultComboBoxKeystoneV3()
        {
            cmbDomainType.SelectedIndex = 0;
            cmbProjectType.SelectedIndex = 0;
        }

        /// <summary>
        /// Uses the unsaved values currently in the form, not the stored account, to build the
        /// account passed to the dialog.
        /// </summary>
        private void llTempURLKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            var settings = (OpenStackSettings)GetSettings();
            // The cast throws InvalidCastException if the factory returns something that is not a
            // ContainerSource.
            var account = (ContainerSource)SettingsInstanceFactory.Create(settings);

            // The dialog is modal and disposed when it closes; its result is not read.
            using (var temporaryURLKey = new EditTemporaryURLKey())
            {
                temporaryURLKey.Init(account);
                temporaryURLKey.ShowDialog();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their localized resources. The item order added to
        /// cmbKeystoneVersion and to the tenant, project and domain type combos defines the indices
        /// that the mapping methods above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenStackEditForm));
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtAuthenticationService = new System.Windows.Forms.TextBox();
            this.lblAuthenticationService = new System.Windows.Forms.Label();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.txtTenant = new System.Windows.Forms.TextBox();
            this.cmbTenantType = new System.Windows.Forms.ComboBox();
            this.chkUseInternalUrls = new System.Windows.Forms.CheckBox();
            this.lblKeystoneVersion = new System.Windows.Forms.Label();
            this.cmbKeystoneVersion = new System.Windows.Forms.ComboBox();
            this.cmbProjectType = new System.Windows.Forms.ComboBox();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.chkUseScope = new System.Windows.Forms.CheckBox();
            this.cmbDomainType = new System.Windows.Forms.ComboBox();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.llTempURLKey = new System.Windows.Forms.LinkLabel();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineTop
            // 
            resources.ApplyResources(this.lineTop, "lineTop");
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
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
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // txtAuthenticationService
            // 
            resources.ApplyResources(this.txtAuthenticationService, "txtAuthenticationService");
            this.txtAuthenticationService.Name = "txtAuthenticationService";
            this.txtAuthenticationService.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblAuthenticationService
            // 
            resources.ApplyResources(this.lblAuthenticationService, "lblAuthenticationService");
            this.lblAuthenticationService.Name = "lblAuthenticationService";
            // 
            // txtApiKey
            // 
            resources.ApplyResources(this.txtApiKey, "txtApiKey");
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblApiKey
            // 
            resources.ApplyResources(this.lblApiKey, "lblApiKey");
            this.lblApiKey.Name = "lblApiKey";
            // 
            // txtDisplayName
            // 
            resources.ApplyResources(this.txtDisplayName, "txtDisplayName");
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblDisplayName
            // 
            resources.ApplyResources(this.lblDisplayName, "lblDisplayName");
            this.lblDisplayName.Name = "lblDisplayName";
            // 
            // txtTenant
            // 
            resources.ApplyResources(this.txtTenant, "txtTenant");
            this.txtTenant.Name = "txtTenant";
            // 
            // cmbTenantType
            // 
            this.cmbTenantType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTenantType.FormattingEnabled = true;
            this.cmbTenantType.Items.AddRange(new object[] {
            resources.GetString("cmbTenantType.Items"),
            resources.GetString("cmbTenantType.Items1")});
            resources.ApplyResources(this.cmbTenantType, "cmbTenantType");
            this.cmbTenantType.Name = "cmbTenantType";
            // 
            // chkUseInternalUrls
            // 
            resources.ApplyResources(this.chkUseInternalUrls, "chkUseInternalUrls");
            this.chkUseInternalUrls.Name = "chkUseInternalUrls";
            this.chkUseInternalUrls.UseVisualStyleBackColor = true;
            // 
            // lblKeystoneVersion
            // 
            resources.ApplyResources(this.lblKeystoneVersion, "lblKeystoneVersion");
            this.lblKeystoneVersion.Name = "lblKeystoneVersion";
            // 
            // cmbKeystoneVersion
            // 
            this.cmbKeystoneVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeystoneVersion.FormattingEnabled = true;
            this.cmbKeystoneVersion.Items.AddRange(new object[] {
            resources.GetString("cmbKeystoneVersion.Items"),
            resources.GetString("cmbKeystoneVersion.Items1"),
            resources.GetString("cmbKeystoneVersion.Items2")});
            resources.ApplyResources(this.cmbKeystoneVersion, "cmbKeystoneVersion");
            this.cmbKeystoneVersion.Name = "cmbKeystoneVersion";
            this.cmbKeystoneVersion.SelectedIndexChanged += new System.EventHandler(this.cmbKeystoneVersion_SelectedIndexChanged);
            // 
            // cmbProjectType
            // 
            this.cmbProjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjectType.FormattingEnabled = true;
            this.cmbProjectType.Items.AddRange(new object[] {
            resources.GetString("cmbProjectType.Items"),
            resources.GetString("cmbProjectType.Items1")});
            resources.ApplyResources(this.cmbProjectType, "cmbProjectType");
            this.cmbProjectType.Name = "cmbProjectType";
            this.cmbProjectType.SelectedIndexChanged += new System.EventHandler(this.cmbProjectType_SelectedIndexChanged);
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            this.txtProject.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // chkUseScope
            // 
            resources.ApplyResources(this.chkUseScope, "chkUseScope");
            this.chkUseScope.Name = "chkUseScope";
            this.chkUseScope.UseVisualStyleBackColor = true;
            this.chkUseScope.CheckedChanged += new System.EventHandler(this.chkUseScope_CheckedChanged);
            // 
            // cmbDomainType
            // 
            this.cmbDomainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDomainType.FormattingEnabled = true;
            this.cmbDomainType.Items.AddRange(new object[] {
            resources.GetString("cmbDomainType.Items"),
            resources.GetString("cmbDomainType.Items1")});
            resources.ApplyResources(this.cmbDomainType, "cmbDomainType");
            this.cmbDomainType.Name = "cmbDomainType";
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // llTempURLKey
            // 
            resources.ApplyResources(this.llTempURLKey, "llTempURLKey");
            this.llTempURLKey.Name = "llTempURLKey";
            this.llTempURLKey.TabStop = true;
            this.llTempURLKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llTempURLKey_LinkClicked);
            // 
            // OpenStackEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llTempURLKey);
            this.Controls.Add(this.txtTenant);
            this.Controls.Add(this.cmbTenantType);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.cmbDomainType);
            this.Controls.Add(this.cmbKeystoneVersion);
            this.Controls.Add(this.cmbProjectType);
            this.Controls.Add(this.lblKeystoneVersion);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.chkUseScope);
            this.Controls.Add(this.chkUseInternalUrls);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtAuthenticationService);
            this.Controls.Add(this.lblAuthenticationService);
            this.Controls.Add(this.txtApiKey);
            this.Controls.Add(this.lblApiKey);
            this.Controls.Add(this.txtDisplayName);
            this.Controls.Add(this.lblDisplayName);
            this.Name = "OpenStackEditForm";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.lblDisplayName, 0);
            this.Controls.SetChildIndex(this.txtDisplayName, 0);
            this.Controls.SetChildIndex(this.lblApiKey, 0);
            this.Controls.SetChildIndex(this.txtApiKey, 0);
            this.Controls.SetChildIndex(this.lblAuthenticationService, 0);
            this.Controls.SetChildIndex(this.txtAuthenticationService, 0);
            this.Controls.SetChildIndex(this.lblUserName, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.chkUseInternalUrls, 0);
            this.Controls.SetChildIndex(this.chkUseScope, 0);
            this.Controls.SetChildIndex(this.txtDomain, 0);
            this.Controls.SetChildIndex(this.lblKeystoneVersion, 0);
            this.Controls.SetChildIndex(this.cmbProjectType, 0);
            this.Controls.SetChildIndex(this.cmbKeystoneVersion, 0);
            this.Controls.SetChildIndex(this.cmbDomainType, 0);
            this.Controls.SetChildIndex(this.txtProject, 0);
            this.Controls.SetChildIndex(this.cmbTenantType, 0);
            this.Controls.SetChildIndex(this.txtTenant, 0);
            this.Controls.SetChildIndex(this.btnTest, 0);
            this.Controls.SetChildIndex(this.lineTop, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.llTempURLKey, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
