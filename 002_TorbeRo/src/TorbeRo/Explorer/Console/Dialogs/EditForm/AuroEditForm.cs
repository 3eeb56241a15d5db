/*
 * Edits account settings for Auro regions on top of the OpenStack edit form, adding a combo box of
 * regions. The constructor fills that combo box with one item per entry of
 * AuroRegion.GetRegions(). Picking an item writes that region's endpoint into the
 * authentication-service box and then appends the Keystone path. SetSettings loads a stored
 * AuroSettings into the controls and maps the stored endpoint back to a region by URI authority.
 * GetSettings reads the controls into a new AuroSettings, and both share the base form's controls
 * and Keystone helpers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    [Obfuscation]
    public class AuroEditForm : OpenStackEditForm
    {
        /// <summary>
        /// Binds the region list before the handler is subscribed, then calls the handler once by
        /// hand so the endpoint box matches whichever item the combo box selected on binding.
        /// </summary>
        public AuroEditForm()
        {
            InitializeComponent();

            //initialize combobox
            var items = new List<AccountLocationItem>();
            foreach (var region in AuroRegion.GetRegions().Values)
            {
                // Each item keeps the region and its endpoint, and its display text comes from the
                // region, see ToString.
                items.Add(new AccountLocationItem(region.GetRegion(), region.GetEndpoint()));
            }
            
            // SetSettings casts this DataSource back to List<AccountLocationItem>, so it must stay
            // that type.
            cmbAccountLocation.DataSource = items;
            cmbAccountLocation.SelectedIndexChanged += cmbAccountLocation_SelectedIndexChanged;
            cmbAccountLocation_SelectedIndexChanged(null, EventArgs.Empty);
        }

        [Obfuscation]
        private class AccountLocationItem
        {
            private readonly string m_name;
            public readonly AuroRegion Location;
            public string Endpoint { get; private set; }
            
            public AccountLocationItem(AuroRegion location, string endpoint)
            {
                Endpoint = endpoint;
                Location = location;
                m_name = DisplayTextFormatter.ToStringOrEmpty(location);
            }

            /// <summary>
            /// Compares Location only and ignores Endpoint.
            /// </summary>
            public bool Match(AccountLocationItem accountLocationItem)
            {
                return Location == accountLocationItem.Location;
            }

            public override string ToString()
            {
                return m_name;
            }
        }

        /// <summary>
        /// Trimmed copies of the text boxes go into a new AuroSettings. Tenant type is set only for
        /// Keystone v2, where index 0 means Name and any other index means Id. Keystone v3 fields
        /// come from the base helper, and for other auth types neither is touched.
        /// </summary>
        public override ISettings GetSettings()
        {
            var settings = new AuroSettings();
            settings.Name = txtDisplayName.Text.Trim();
            settings.UserName = txtUserName.Text.Trim();
            settings.ApiKey = txtApiKey.Text.Trim();
            settings.AuthEndpoint = txtAuthenticationService.Text.Trim();
            settings.Tenant = txtTenant.Text.Trim();
            settings.AuthType = GetCurrentAuthType();
            settings.UseInternalUrls = chkUseInternalUrls.Checked;

            if (settings.AuthType == OpenStackSettings.AuthTypes.KeyStone)
            {
                settings.TenantType = cmbTenantType.SelectedIndex == 0 ? OpenStackSettings.TenantTypes.Name : OpenStackSettings.TenantTypes.Id;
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
                var auroSettings = (AuroSettings)settings;
                txtDisplayName.Text = auroSettings.Name;
                txtUserName.Text = auroSettings.UserName;
                txtApiKey.Text = auroSettings.ApiKey;


                var accountLocationItem = ((List<AccountLocationItem>)cmbAccountLocation.DataSource).Find(item =>
                                    new Uri(auroSettings.AuthEndpoint).Authority == new Uri(item.Endpoint).Authority);
                if (accountLocationItem != null)
                {
                    cmbAccountLocation.SelectedItem = accountLocationItem;
                }
                else
                {
                    // No region shares that authority, so the selection is cleared and the handler
                    // leaves the endpoint text alone.
                    cmbAccountLocation.SelectedIndex = -1;
                }

                // Must come after the selection above. Changing the selection runs the handler,
                // which overwrites this box with the region's default endpoint, and setting it
                // here restores the stored one.
                txtAuthenticationService.Text = auroSettings.AuthEndpoint;
                chkUseInternalUrls.Checked = auroSettings.UseInternalUrls;
                SetKeyStoneToComboVersion(auroSettings.AuthType);


                txtTenant.Text = auroSettings.Tenant;
                cmbTenantType.SelectedIndex = auroSettings.TenantType == OpenStackSettings.TenantTypes.Id ? 1 : 0;
                SetSettingsKeystoneV3(auroSettings);
                EnableEndpointControls(true);
            }
            else
            {
                // A null argument means a new account: fields are cleared and the endpoint box is
                // refilled from the currently selected region.
                txtDisplayName.Text = string.Empty;
                txtUserName.Text = string.Empty;
                txtApiKey.Text = string.Empty;

                cmbAccountLocation_SelectedIndexChanged(null, EventArgs.Empty);

                cmbTenantType.SelectedIndex = 0;

                InitDefaultComboBoxKeystoneV3();
                // Keystone controls return to their defaults, and EnableEndpointControls gets
                // false, the opposite of the load branch.
                SetKeyStoneToComboVersion(0);
                EnableEndpointControls(false);
            }
            // Runs in both branches with null arguments, so that the controls that depend on the
            // Keystone version follow the values just set.
            cmbKeystoneVersion_SelectedIndexChanged(null, null);
        }

        public ContainerSource OpenStackInstance { get; set; }

        /// <summary>
        /// Looks the region up again in AuroRegion.GetRegions() by the item's Location instead of
        /// reading the item's Endpoint. AppendEndpointWithKeystonePath runs even with no selection
        /// and acts on whatever text the box holds.
        /// </summary>
        private void cmbAccountLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAccountLocation.SelectedItem != null)
            {
                txtAuthenticationService.Text = AuroRegion.GetRegions()[((AccountLocationItem)cmbAccountLocation.SelectedItem).Location].GetEndpoint();
            }
            AppendEndpointWithKeystonePath();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuroEditForm));
            this.lblAccountLocation = new System.Windows.Forms.Label();
            this.cmbAccountLocation = new System.Windows.Forms.ComboBox();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTenant
            // 
            resources.ApplyResources(this.txtTenant, "txtTenant");
            // 
            // cmbTenantType
            // 
            resources.ApplyResources(this.cmbTenantType, "cmbTenantType");
            // 
            // chkUseInternalUrls
            // 
            resources.ApplyResources(this.chkUseInternalUrls, "chkUseInternalUrls");
            // 
            // cmbKeystoneVersion
            // 
            resources.ApplyResources(this.cmbKeystoneVersion, "cmbKeystoneVersion");
            // 
            // cmbProjectType
            // 
            resources.ApplyResources(this.cmbProjectType, "cmbProjectType");
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            // 
            // chkUseScope
            // 
            resources.ApplyResources(this.chkUseScope, "chkUseScope");
            // 
            // cmbDomainType
            // 
            resources.ApplyResources(this.cmbDomainType, "cmbDomainType");
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            // 
            // lblKeystoneVersion
            // 
            resources.ApplyResources(this.lblKeystoneVersion, "lblKeystoneVersion");
            // 
            // llTempURLKey
            // 
            resources.ApplyResources(this.llTempURLKey, "llTempURLKey");
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // lblAccountLocation
            // 
            resources.ApplyResources(this.lblAccountLocation, "lblAccountLocation");
            this.lblAccountLocation.Name = "lblAccountLocation";
            // 
            // cmbAccountLocation
            // 
            this.cmbAccountLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountLocation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAccountLocation, "cmbAccountLocation");
            this.cmbAccountLocation.Name = "cmbAccountLocation";
            this.cmbAccountLocation.SelectedIndexChanged += new System.EventHandler(this.cmbAccountLocation_SelectedIndexChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAccountLocation);
            this.Controls.Add(this.cmbAccountLocation);
            this.Name = "AuroEditForm";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.llTempURLKey, 0);
            this.Controls.SetChildIndex(this.lblKeystoneVersion, 0);
            this.Controls.SetChildIndex(this.chkUseScope, 0);
            this.Controls.SetChildIndex(this.txtDomain, 0);
            this.Controls.SetChildIndex(this.cmbProjectType, 0);
            this.Controls.SetChildIndex(this.cmbKeystoneVersion, 0);
            this.Controls.SetChildIndex(this.cmbDomainType, 0);
            this.Controls.SetChildIndex(this.txtProject, 0);
            this.Controls.SetChildIndex(this.chkUseInternalUrls, 0);
            this.Controls.SetChildIndex(this.txtTenant, 0);
            this.Controls.SetChildIndex(this.lblApiKey, 0);
            this.Controls.SetChildIndex(this.cmbTenantType, 0);
            this.Controls.SetChildIndex(this.cmbAccountLocation, 0);
            this.Controls.SetChildIndex(this.lblAccountLocation, 0);
            this.Controls.SetChildIndex(this.btnTest, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.txtDisplayName, 0);
            this.Controls.SetChildIndex(this.txtApiKey, 0);
            this.Controls.SetChildIndex(this.txtAuthenticationService, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAccountLocation;
        private System.Windows.Forms.ComboBox cmbAccountLocation;
    }
}
