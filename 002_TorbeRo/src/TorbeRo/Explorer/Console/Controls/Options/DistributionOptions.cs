/*
 * A WinForms options page that lets the user turn a distribution on or off for a bucket target and
 * edit its CNAMEs, alias, recursive, auto, prefix and TTL settings. InitDoWork fetches the current
 * settings on a background worker, and InitCompleted then shows one of two panels and fills the
 * controls. User edits go through NotifyEdited, which marks the page changed and tells the host.
 * GetNextPage turns the enable and disable flags plus the control values into a ClientCommand.
 * SetHandler must run before DisplayText, StatusText, GetModel or InitDoWork, because these read
 * service directly.
 */
namespace TorbeRo.Explorer.Console.Controls.Options
{
  using TorbeRo.Client.Command;
  using TorbeRo.Explorer.Console.Properties;
  using TorbeRo.Shared.Controls;
  using Localization;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class DistributionOptions : BaseOptions, IViewModelHost, IItemView
  {
    protected BucketInfo target;
    protected bool enableRequested;
    /// <summary>
    /// Set only when a model already exists, so disabling a distribution that was never loaded
    /// sends no command.
    /// </summary>
    protected bool disableRequested;
    /// <summary>
    /// Assigned by SetHandler and null until then; only some members guard it with ?.
    /// </summary>
    protected IContentHost service;
    public EventHandler Changed;
    public EventHandler Applied;
    private System.ComponentModel.IContainer components;
    private Panel settingsPanel;
    private Panel enablePanel;
    protected NoteControl noteControl;
    protected Label cnamesLabel;
    protected TextBox cnamesBox;
    protected Label aliasLabel;
    protected TextBox aliasBox;
    protected Label aliasHintLabel;
    protected LinkLabel enableLink;
    protected LinkLabel disableLink;
    protected Label disableLabel;
    protected CheckBox recursiveCheck;
    protected CheckBox autoCheck;
    protected LinkLabel helpLink;
    protected Label helpLabel;
    protected Label ttlValueLabel;
    protected Label ttlLabel;
    protected TextBox prefixBox;
    protected Label prefixLabel;
    protected TTLOptions ttlOptions;

    public FolderItem GetConnection => target;
    public bool IsDisableRequested => disableRequested;
    public new bool OnChanged => enableRequested;

    /// <summary>
    /// The box is split on newlines and three other separators, and blank entries are dropped, so
    /// an empty box yields an empty array.
    /// </summary>
    public new string[] Load => cnamesBox.Text.Split(new string[] { Environment.NewLine, StringTable.CachedString47(), StringTable.SecondSeparator(), StringTable.ThirdSeparator() }, StringSplitOptions.RemoveEmptyEntries);

    public new string OnInitialized => aliasBox.Text;

    public bool IsRecursiveChecked => recursiveCheck.Checked;

    public bool IsAutoChecked => autoCheck.Checked;

    public long TtlValue => ttlOptions.Seconds;

    public string PrefixText
    {
      get
      {
        // An empty prefix is returned as null, so the command never carries an empty string.
        string t = prefixBox.Text;
        if (string.IsNullOrEmpty(t))
        {
          return null;
        }

        return t;
      }
    }


    public DistributionResult GetResult => (DistributionResult)GetModel;

    public override bool CanNavigate => true;

    /// <summary>
    /// Disable wins over enable; if neither flag is set the result is null, meaning there is
    /// nothing to send.
    /// </summary>
    public override ClientCommand GetNextPage
    {
      get
      {
        if (disableRequested)
        {
          return new ClientCommand(new List<CommandItem>(), CommandType.DisableDistribution, target, null, new object());
        }

        if (enableRequested)
        {
          // The values are added in a fixed order, so reordering these lines changes the
          // positional layout of the payload.
          ArrayList arrayList = new ArrayList();
          arrayList.Add(GetResult);
          arrayList.Add(Load);
          arrayList.Add(OnInitialized);
          arrayList.Add(IsRecursiveChecked);
          arrayList.Add(IsAutoChecked);
          arrayList.Add(PrefixText);
          arrayList.Add(TtlValue);

          // With no existing model the command is a create, and the first payload entry,
          // GetResult, is then null.
          return new ClientCommand(new List<CommandItem>(), GetModel == null ? CommandType.CreateDistribution : CommandType.UpdateDistribution, target, null, arrayList);
        }

        return null;
      }
    }

    public string DisplayText => service.GetPath();

    public string StatusText => service.GetTitle();

    public void SetTarget(BucketInfo aValue)
    {
      target = aValue;
    }

    public DistributionOptions()
    {
      InitializeComponent();
      noteControl.NoteText = Resources.strNoteCnames;
    }

    public override void Validate()
    {
      SetChanged(false);
    }

    /// <summary>
    /// Runs on the worker thread; when StatusText is empty nothing is fetched and e.Result stays
    /// null, which InitCompleted reads as no distribution.
    /// </summary>
    public override void InitDoWork(object sender, DoWorkEventArgs e)
    {
      DistributionClient distributionClient = CloudFrontClientFactory.GetClient(target.Settings);
      if (!string.IsNullOrEmpty(StatusText))
      {
        e.Result = distributionClient.GetDistributionSettings(StatusText);
      }
      if (((BackgroundWorker)sender).CancellationPending)
      {
        e.Cancel = true;
      }
    }

    public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Cancelled)
      {
        return;
      }

      // An error, or a result of another type, is treated the same as having no distribution.
      DistributionResult result = e.Error == null ? e.Result as DistributionResult : null;
      // This calls the hiding SetInitialized below, which swaps panels; the base version on the
      // next line is called with true in every case.
      SetInitialized(result != null);
      LoadFromModel(result);
      base.SetInitialized(true);
      service?.OnItemChecked(this, result != null);
    }

    public override bool Apply()
    {
      return true;
    }

    protected virtual void LoadFromModel(CustomOriginInfo distSettings)
    {
      if (distSettings != null)
      {
        // CNAMEs are joined with newlines, so Load splits them back into the same list.
        cnamesBox.Text = string.Join(Environment.NewLine, distSettings.Info.Cnames.ToArray());
        aliasBox.Text = distSettings.Info.Alias;
        recursiveCheck.Checked = distSettings.Info.Recursive;
        // Assumes Info is a DistributionConfigDetails; any other type throws InvalidCastException.
        autoCheck.Checked = ((DistributionConfigDetails)distSettings.Info).IsAuto;
        prefixBox.Text = ((DistributionConfigDetails)distSettings.Info).Prefix;
        ttlOptions.Seconds = ((DistributionConfigDetails)distSettings.Info).Ttl;
      }
    }

    private void UpdateTtlLabels()
    {
      // For example, with auto checked but an empty CNAME box, both TTL labels stay hidden.
      ttlLabel.Visible = ttlValueLabel.Visible = autoCheck.Checked && cnamesBox.Text.Length > 0;
    }

    /// <summary>
    /// Shows exactly one panel: the enable link when false, the settings when true.
    /// </summary>
    protected new void SetInitialized(bool aValue)
    {
      enablePanel.Visible = !aValue;
      settingsPanel.Visible = aValue;
    }

    protected void NotifyEdited()
    {
      SetChanged(true);
      service?.OnItemRemoved(this);
    }

    protected virtual void OnEnableLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      SetInitialized(true);
      NotifyEdited();
      enableRequested = true;
      service?.OnItemChecked(this, true);
      disableRequested = false;
    }

    /// <summary>
    /// Clears the enable request before deciding whether a disable request is needed.
    /// </summary>
    protected virtual void OnDisableLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      SetInitialized(false);
      NotifyEdited();
      enableRequested = false;
      if (GetModel != null)
      {
        disableRequested = true;
      }

      service?.OnItemChecked(this, false);
    }


    /// <summary>
    /// The Focused check keeps programmatic text changes, such as those from LoadFromModel, from
    /// counting as user edits, while the TTL labels still update.
    /// </summary>
    private void cnamesBox_TextChanged(object sender, EventArgs e)
    {
      UpdateTtlLabels();
      if (cnamesBox.Focused)
      {
        NotifyEdited();
      }
    }

    private void aliasBox_TextChanged(object sender, EventArgs e)
    {
      if (aliasBox.Focused)
      {
        NotifyEdited();
      }
    }

    private void recursiveCheck_CheckedChanged(object sender, EventArgs e)
    {
      if (recursiveCheck.Focused)
      {
        NotifyEdited();
      }
    }

    private void autoCheck_CheckedChanged(object sender, EventArgs e)
    {
      UpdateTtlLabels();
      if (autoCheck.Focused)
      {
        NotifyEdited();
      }
    }

    private void prefixBox_TextChanged(object sender, EventArgs e)
    {
      if (prefixBox.Focused)
      {
        NotifyEdited();
      }
    }

    /// <summary>
    /// Unlike the other handlers, this one has no focus check.
    /// </summary>
    private void ttlOptions_Changed(object sender, EventArgs e)
    {
      NotifyEdited();
    }

    /// <summary>
    /// The handler must also implement IContentHost, or the cast throws.
    /// </summary>
    public void SetHandler(IItemEvents handler)
    {
      service = (IContentHost)handler;
      service.AddContentChangedHandler(new EventHandler<DistributionEventArgs>(OnContentChanged));
    }

    /// <summary>
    /// Content events may come from another thread, so the reload is marshalled to the UI thread
    /// with Invoke, and it is skipped while IsInit is set.
    /// </summary>
    private void OnContentChanged(object sender, DistributionEventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke((MethodInvoker)delegate
        {
          if (!IsInit)
          {
            LoadFromModel(e.Distribution);
          }
        });
      }
      else if (!IsInit)
      {
        LoadFromModel(e.Distribution);
      }
    }

    public void SetEnabled(bool enabled)
    {
    }

    public bool IsChecked => false;

    /// <summary>
    /// Whatever the sender, this only marks the page changed.
    /// </summary>
    public void SetValue(object sender)
    {
      SetChanged(true);
    }

    private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // If the browser cannot be started, the failure is logged instead of being thrown to the
        // UI.
        System.Diagnostics.Process.Start(StringTable.HelpUrl());
      }
      catch (Exception ex)
      {
        ErrorLogger.Error(StringTable.BrowserErrorMessage(), ex);
      }
    }

    /// <summary>
    /// A null value means no distribution exists yet; GetNextPage and OnDisableLinkClicked both
    /// depend on this.
    /// </summary>
    public CustomOriginInfo GetModel => service.GetContent();

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Each SetChildIndex(…, 0) call moves a control to the front, so titleLabel ends up at the
    /// front of the z-order.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionOptions));
      settingsPanel = new System.Windows.Forms.Panel();
      ttlOptions = new TTLOptions();
      prefixBox = new System.Windows.Forms.TextBox();
      prefixLabel = new System.Windows.Forms.Label();
      ttlValueLabel = new System.Windows.Forms.Label();
      ttlLabel = new System.Windows.Forms.Label();
      helpLink = new System.Windows.Forms.LinkLabel();
      helpLabel = new System.Windows.Forms.Label();
      autoCheck = new System.Windows.Forms.CheckBox();
      disableLink = new System.Windows.Forms.LinkLabel();
      disableLabel = new System.Windows.Forms.Label();
      recursiveCheck = new System.Windows.Forms.CheckBox();
      aliasBox = new System.Windows.Forms.TextBox();
      aliasHintLabel = new System.Windows.Forms.Label();
      cnamesLabel = new System.Windows.Forms.Label();
      cnamesBox = new System.Windows.Forms.TextBox();
      aliasLabel = new System.Windows.Forms.Label();
      noteControl = new NoteControl();
      enablePanel = new System.Windows.Forms.Panel();
      enableLink = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)iconPicture).BeginInit();
      settingsPanel.SuspendLayout();
      enablePanel.SuspendLayout();
      SuspendLayout();
      // 
      // titleLabel
      // 
      resources.ApplyResources(titleLabel, StringTable.CachedString9());
      // 
      // settingsPanel
      // 
      resources.ApplyResources(settingsPanel, StringTable.SettingsPanelName());
      settingsPanel.Controls.Add(ttlOptions);
      settingsPanel.Controls.Add(prefixBox);
      settingsPanel.Controls.Add(prefixLabel);
      settingsPanel.Controls.Add(ttlValueLabel);
      settingsPanel.Controls.Add(ttlLabel);
      settingsPanel.Controls.Add(helpLink);
      settingsPanel.Controls.Add(helpLabel);
      settingsPanel.Controls.Add(autoCheck);
      settingsPanel.Controls.Add(disableLink);
      settingsPanel.Controls.Add(disableLabel);
      settingsPanel.Controls.Add(recursiveCheck);
      settingsPanel.Controls.Add(aliasBox);
      settingsPanel.Controls.Add(aliasHintLabel);
      settingsPanel.Controls.Add(cnamesLabel);
      settingsPanel.Controls.Add(cnamesBox);
      settingsPanel.Controls.Add(aliasLabel);
      settingsPanel.Controls.Add(noteControl);
      settingsPanel.Name = StringTable.SettingsPanelName();
      // 
      // ttlOptions
      // 
      resources.ApplyResources(ttlOptions, StringTable.TtlOptionsName());
      ttlOptions.Seconds = ((long)(0));
      ttlOptions.Name = StringTable.TtlOptionsName();
      ttlOptions.Changed += new EventHandler(ttlOptions_Changed);
      // 
      // prefixBox
      // 
      resources.ApplyResources(prefixBox, StringTable.PrefixBoxName());
      prefixBox.Name = StringTable.PrefixBoxName();
      prefixBox.TextChanged += new EventHandler(prefixBox_TextChanged);
      // 
      // prefixLabel
      // 
      resources.ApplyResources(prefixLabel, StringTable.PrefixLabelName());
      prefixLabel.Name = StringTable.PrefixLabelName();
      // 
      // ttlValueLabel
      // 
      resources.ApplyResources(ttlValueLabel, StringTable.TtlValueLabelName());
      ttlValueLabel.Name = StringTable.TtlValueLabelName();
      // 
      // ttlLabel
      // 
      resources.ApplyResources(ttlLabel, StringTable.TtlLabelName());
      ttlLabel.Name = StringTable.TtlLabelName();
      // 
      // helpLink
      // 
      resources.ApplyResources(helpLink, StringTable.HelpLinkName());
      helpLink.Name = StringTable.HelpLinkName();
      helpLink.TabStop = true;
      helpLink.UseCompatibleTextRendering = true;
      helpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(helpLink_LinkClicked);
      // 
      // helpLabel
      // 
      resources.ApplyResources(helpLabel, StringTable.GetString560());
      helpLabel.Name = StringTable.GetString560();
      // 
      // autoCheck
      // 
      resources.ApplyResources(autoCheck, StringTable.AutoCheckName());
      autoCheck.Name = StringTable.AutoCheckName();
      autoCheck.UseVisualStyleBackColor = true;
      autoCheck.CheckedChanged += new EventHandler(autoCheck_CheckedChanged);
      // 
      // disableLink
      // 
      resources.ApplyResources(disableLink, StringTable.DisableLinkName());
      disableLink.Name = StringTable.DisableLinkName();
      disableLink.TabStop = true;
      disableLink.UseCompatibleTextRendering = true;
      disableLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnDisableLinkClicked);
      // 
      // disableLabel
      // 
      resources.ApplyResources(disableLabel, StringTable.DisableLabelName());
      disableLabel.Name = StringTable.DisableLabelName();
      // 
      // recursiveCheck
      // 
      resources.ApplyResources(recursiveCheck, StringTable.RecursiveCheckName());
      recursiveCheck.Name = StringTable.RecursiveCheckName();
      recursiveCheck.UseVisualStyleBackColor = true;
      recursiveCheck.CheckedChanged += new EventHandler(recursiveCheck_CheckedChanged);
      // 
      // aliasBox
      // 
      resources.ApplyResources(aliasBox, StringTable.AliasBoxName());
      aliasBox.Name = StringTable.AliasBoxName();
      aliasBox.TextChanged += new EventHandler(aliasBox_TextChanged);
      // 
      // aliasHintLabel
      // 
      resources.ApplyResources(aliasHintLabel, StringTable.CachedString2());
      aliasHintLabel.Name = StringTable.CachedString2();
      // 
      // cnamesLabel
      // 
      resources.ApplyResources(cnamesLabel, StringTable.CnamesLabelName());
      cnamesLabel.Name = StringTable.CnamesLabelName();
      // 
      // cnamesBox
      // 
      resources.ApplyResources(cnamesBox, StringTable.CnamesBoxName());
      cnamesBox.Name = StringTable.CnamesBoxName();
      cnamesBox.TextChanged += new EventHandler(cnamesBox_TextChanged);
      // 
      // aliasLabel
      // 
      resources.ApplyResources(aliasLabel, StringTable.AliasLabelName());
      aliasLabel.Name = StringTable.AliasLabelName();
      // 
      // noteControl
      // 
      resources.ApplyResources(noteControl, StringTable.NoteControlName());
      noteControl.BackColor = Color.Transparent;
      noteControl.Name = StringTable.NoteControlName();
      noteControl.TabStop = false;
      // 
      // enablePanel
      // 
      resources.ApplyResources(enablePanel, StringTable.EnablePanelName());
      enablePanel.Controls.Add(enableLink);
      enablePanel.Name = StringTable.EnablePanelName();
      // 
      // enableLink
      // 
      resources.ApplyResources(enableLink, StringTable.EnableLinkName());
      enableLink.Name = StringTable.EnableLinkName();
      enableLink.TabStop = true;
      enableLink.UseCompatibleTextRendering = true;
      enableLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnEnableLinkClicked);
      // 
      // DistributionOptions
      // 
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      Controls.Add(settingsPanel);
      Controls.Add(enablePanel);
      resources.ApplyResources(this, StringTable.CachedString7());
      Name = StringTable.DistributionOptionsName();
      Controls.SetChildIndex(enablePanel, 0);
      Controls.SetChildIndex(settingsPanel, 0);
      Controls.SetChildIndex(iconPicture, 0);
      Controls.SetChildIndex(descriptionLabel, 0);
      Controls.SetChildIndex(titleLabel, 0);
      ((System.ComponentModel.ISupportInitialize)iconPicture).EndInit();
      settingsPanel.ResumeLayout(false);
      settingsPanel.PerformLayout();
      enablePanel.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
