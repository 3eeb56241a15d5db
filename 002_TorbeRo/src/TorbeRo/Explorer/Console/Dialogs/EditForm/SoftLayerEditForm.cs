/*
 * Edits the settings of a SoftLayer account on top of the OpenStack edit form, adding a location
 * combo box whose choice fills in the authentication endpoint. The constructor loads the regions
 * from AccountRegion.GetRegions into the combo and runs the selection handler once, so the
 * endpoint box starts filled. SetSettings copies a stored SoftLayerSettings into the controls, or
 * clears them for a new account. GetSettings reads the controls back into a new SoftLayerSettings
 * and adds tenant or Keystone v3 fields according to the chosen auth type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
  [Obfuscation]
  public class SoftLayerEditForm : OpenStackEditForm
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private Label lblAccountLocation;
    private ComboBox cmbAccountLocation;

    public ContainerSource OpenStackInstance { get; set; }

    public SoftLayerEditForm()
    {
      InitializeComponent();
      List<AccountLocationItem> locations = new List<AccountLocationItem>();

      // Each region's location is cast to AccountRegion and wrapped, so the combo lists one item
      // per region.
      foreach (AuroRegionInfo location in AccountRegion.GetRegions().Values)
      {
        locations.Add(new AccountLocationItem((AccountRegion)location.GetLocation()));
      }
      cmbAccountLocation.DataSource = locations;
      cmbAccountLocation.SelectedIndexChanged += cmbAccountLocation_SelectedIndexChanged;
      // Run once by hand so the endpoint box matches the initially selected location before the
      // user picks one.
      cmbAccountLocation_SelectedIndexChanged(null, EventArgs.Empty);
    }

    private void cmbAccountLocation_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Looks up the selected location in the region table by its AccountLocationKey and writes
      // that region's auth endpoint, then AppendEndpointWithKeystonePath runs on the box.
      txtAuthenticationService.Text = AccountRegion.GetRegions()[(AccountLocationKey)((AccountLocationItem)cmbAccountLocation.SelectedItem).Location].GetAuthEndpoint();
      AppendEndpointWithKeystonePath();
    }

    [Obfuscation]
    private class AccountLocationItem
    {
      private readonly string m_name;

      public readonly AccountRegion Location;
      public AccountLocationItem(AccountRegion location)
      {
        Location = location;
        // The display text is computed once and returned by ToString, which is what the combo box
        // shows for each item.
        m_name = DisplayTextFormatter.ToStringOrEmpty(location);
      }

      public bool Match(AccountLocationItem accountLocationItem)
      {
        // Two items match when their locations convert to the same AccountLocationKey; SetSettings
        // uses this as the predicate for List.Find.
        return (AccountLocationKey)Location == (AccountLocationKey)accountLocationItem.Location;
      }
      public override string ToString()
      {
        return m_name;
      }
    }

    public override ISettings GetSettings()
    {
      SoftLayerSettings settings = new SoftLayerSettings
      {
        Name = txtDisplayName.Text.Trim(),
        UserName = txtUserName.Text.Trim(),
        ApiKey = txtApiKey.Text.Trim(),
        SoftLayerRegion = ((AccountLocationItem)cmbAccountLocation.SelectedItem).Location.ToRegion(),
        AuthEndpoint = txtAuthenticationService.Text.Trim(),
        Tenant = txtTenant.Text.Trim(),
        AuthType = GetCurrentAuthType(),
        UseInternalUrls = chkUseInternalUrls.Checked,
      };

      // Only Keystone v2 reads cmbTenantType, where index 0 means name and any other index means
      // id. Keystone v3 fills its own fields, and other auth types get neither.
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
        SoftLayerSettings s = (SoftLayerSettings)settings;

        txtDisplayName.Text = s.Name;
        txtUserName.Text = s.UserName;
        txtApiKey.Text = s.ApiKey;
        // The stored region is wrapped in a temporary item and matched against the combo's list;
        // if no entry matches, Find returns null.
        cmbAccountLocation.SelectedItem = ((List<AccountLocationItem>)cmbAccountLocation.DataSource).Find(new AccountLocationItem(new AccountRegion(s.SoftLayerRegion)).Match);
        // Set after the location, so the saved endpoint replaces the one that the selection
        // handler writes when the selection changes.
        txtAuthenticationService.Text = s.AuthEndpoint;
        chkUseInternalUrls.Checked = s.UseInternalUrls;
        SetKeyStoneToComboVersion(s.AuthType);
        txtTenant.Text = s.Tenant;
        cmbTenantType.SelectedIndex = s.TenantType == OpenStackSettings.TenantTypes.Id ? 1 : 0;
        SetSettingsKeystoneV3(s);
        TestConnection(true);
      }
      else
      {
        txtDisplayName.Text = String.Empty;
        txtUserName.Text = String.Empty;
        txtApiKey.Text = String.Empty;
        // With no settings, the endpoint is rebuilt from whichever location is currently selected.
        cmbAccountLocation_SelectedIndexChanged(null, EventArgs.Empty);
        cmbTenantType.SelectedIndex = 0;
        InitDefaultComboBoxKeystoneV3();
        SetKeyStoneToComboVersion(OpenStackSettings.AuthTypes.Legacy);
        TestConnection(false);
      }
      // Both branches end here, so the Keystone version handler runs with the combo value just
      // set.
      cmbKeystoneVersion_SelectedIndexChanged(null, null);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SoftLayerEditForm));
            lblAccountLocation = new Label();
            cmbAccountLocation = new ComboBox();
            ButtonsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // txtTenant
            // 
            resources.ApplyResources(txtTenant, "txtTenant");
            // 
            // cmbTenantType
            // 
            resources.ApplyResources(cmbTenantType, "cmbTenantType");
            // 
            // chkUseInternalUrls
            // 
            resources.ApplyResources(chkUseInternalUrls, "chkUseInternalUrls");
            // 
            // cmbKeystoneVersion
            // 
            resources.ApplyResources(cmbKeystoneVersion, "cmbKeystoneVersion");
            // 
            // cmbProjectType
            // 
            resources.ApplyResources(cmbProjectType, "cmbProjectType");
            // 
            // txtProject
            // 
            resources.ApplyResources(txtProject, "txtProject");
            // 
            // chkUseScope
            // 
            resources.ApplyResources(chkUseScope, "chkUseScope");
            // 
            // cmbDomainType
            // 
            resources.ApplyResources(cmbDomainType, "cmbDomainType");
            // 
            // txtDomain
            // 
            resources.ApplyResources(txtDomain, "txtDomain");
            // 
            // lblKeystoneVersion
            // 
            resources.ApplyResources(lblKeystoneVersion, "lblKeystoneVersion");
            // 
            // llTempURLKey
            // 
            resources.ApplyResources(llTempURLKey, "llTempURLKey");
            // 
            // btnTest
            // 
            resources.ApplyResources(btnTest, "btnTest");
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(ButtonsPanel, "ButtonsPanel");
            // 
            // lblAccountLocation
            // 
            resources.ApplyResources(lblAccountLocation, "lblAccountLocation");
            lblAccountLocation.Name = "lblAccountLocation";
            // 
            // cmbAccountLocation
            // 
            cmbAccountLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAccountLocation.FormattingEnabled = true;
            resources.ApplyResources(cmbAccountLocation, "cmbAccountLocation");
            cmbAccountLocation.Name = "cmbAccountLocation";
            cmbAccountLocation.SelectedIndexChanged += cmbAccountLocation_SelectedIndexChanged;
            // 
            // SoftLayerEditForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblAccountLocation);
            Controls.Add(cmbAccountLocation);
            Name = "SoftLayerEditForm";
            Controls.SetChildIndex(ButtonsPanel, 0);
            Controls.SetChildIndex(llTempURLKey, 0);
            Controls.SetChildIndex(lblKeystoneVersion, 0);
            Controls.SetChildIndex(chkUseScope, 0);
            Controls.SetChildIndex(txtDomain, 0);
            Controls.SetChildIndex(cmbProjectType, 0);
            Controls.SetChildIndex(cmbKeystoneVersion, 0);
            Controls.SetChildIndex(cmbDomainType, 0);
            Controls.SetChildIndex(txtProject, 0);
            Controls.SetChildIndex(chkUseInternalUrls, 0);
            Controls.SetChildIndex(txtTenant, 0);
            Controls.SetChildIndex(lblApiKey, 0);
            Controls.SetChildIndex(cmbTenantType, 0);
            Controls.SetChildIndex(cmbAccountLocation, 0);
            Controls.SetChildIndex(lblAccountLocation, 0);
            Controls.SetChildIndex(btnTest, 0);
            Controls.SetChildIndex(txtDisplayName, 0);
            Controls.SetChildIndex(txtApiKey, 0);
            Controls.SetChildIndex(txtAuthenticationService, 0);
            Controls.SetChildIndex(txtUserName, 0);
            ButtonsPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion
  }
}
