/*
 * Edits one CloudFront cache behavior: target origin, path pattern, query-string forwarding,
 * minimum TTL, trusted signers and viewer protocol policy. SetDefaultCacheBehavior copies a
 * behavior into the child controls and FillDefaultCacheBehavior reads it back; both property pairs
 * go through these two methods. OriginsTable must be bound before either direction runs, because
 * both cast the combo box's data source or selected row. Init loads the account's origin access
 * identities, creating one when none exist, and hands them to the private-content panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.CloudFront;

namespace TorbeRo.Explorer.Console.CloudFront
{
  [Obfuscation]
  public class PathPatternControl : UserControl
  {
    private IContainer components;
    private Label lblTargetOrigin;
    private ComboBox cmbTargetOrigin;
    private Label lblPathPattern;
    private TextBox txtPathPattern;
    private TTLOptions ttlOptions;
    private PrivateContent privateContent;
    protected CheckBox chkEnableQueryString;
    private Label lblAcceptRequests;
    /// <summary>
    /// Its three items, in order, stand for AllowAll, HttpsOnly and RedirectToHttps, matching the
    /// index mapping in both copy methods.
    /// </summary>
    private ComboBox cmbAcceptRequests;

    /// <summary>
    /// Raised only when the path-pattern text changes.
    /// </summary>
    public event EventHandler Changed;

    public string TargetOriginName
    {
      get { return cmbTargetOrigin.Text; }
    }

    public DataTable OriginsTable
    {
      set
      {
        // The table needs an OriginName column for display and an Origin column holding Origin
        // objects, which the copy methods compare by Id.
        cmbTargetOrigin.DataSource = value;
        cmbTargetOrigin.DisplayMember = "OriginName";
      }
    }

    public CacheBehavior2 DefaultCacheBehavior
    {
      get
      {
        var behavior = new CacheBehavior2();
        FillDefaultCacheBehavior(ref behavior);
        return behavior;
      }
      set
      {
        SetDefaultCacheBehavior(value);
      }
    }

    public CacheBehavior CacheBehavior
    {
      get
      {
        // The object is created as CacheBehavior but held in a CacheBehavior2 variable, because a
        // ref argument must match the parameter type exactly. The fill does not replace the
        // object, so the cast back succeeds.
        CacheBehavior2 behavior = new CacheBehavior();
        FillDefaultCacheBehavior(ref behavior);
        var result = (CacheBehavior)behavior;
        result.PathPattern = txtPathPattern.Text;
        return result;
      }
      set
      {
        SetDefaultCacheBehavior(value);
        txtPathPattern.Text = value.PathPattern ?? string.Empty;
      }
    }

    public bool IsValid
    {
      get
      {
        // A hidden pattern field never blocks validity; a visible one must be non-empty.
        if (!txtPathPattern.Visible)
        {
          return true;
        }
        return !string.IsNullOrEmpty(txtPathPattern.Text);
      }
    }

    public bool HidePathPattern
    {
      get { return !txtPathPattern.Visible; }
      set
      {
        lblPathPattern.Visible = !value;
        txtPathPattern.Visible = !value;
      }
    }

    public string TTLOptionDescription
    {
      get { return ttlOptions.Description; }
    }

    public PathPatternControl()
    {
      InitializeComponent();
      cmbAcceptRequests.SelectedIndex = 0;
    }

    /// <summary>
    /// The identity comment names the bucket when a folder is given. If listing returns no
    /// identities, one is created and added under its Id. A NotSignedInCloudFrontException is only
    /// logged, so the access options may receive null identities. Other exceptions propagate to the
    /// caller.
    /// </summary>
    public void Init(FolderItem rootFolder, BucketNode folder)
    {
      Dictionary<string, OriginAccessIdentity2> identities = null;
      string comment = folder == null
        ? Resources.strAutomaticallyGeneratedByCloudberryExplorer
        : string.Format(Resources.strAutomaticallyGeneratedByCloudberryExplorerForBucket, folder.Name);
      try
      {
        var client = CloudFrontClientFactory.GetClient(rootFolder.GetSettings());
        identities = client.GetOriginAccessIdentities();
        if (identities == null || identities.Count == 0)
        {
          OriginAccessIdentity created = client.CreateOriginAccessIdentity(comment);
          ErrorLogger.Info("New Origin Access Identity created: id: {0}, S3CanonicalId: {1}", created.Id, created.S3CanonicalUserId);
          var identity = new OriginAccessIdentity2
          {
            Comment = created.Config.Comment,
            Id = created.Id,
            S3CanonicalUserId = created.S3CanonicalUserId
          };
          if (identities == null)
          {
            identities = new Dictionary<string, OriginAccessIdentity2>();
          }
          identities.Add(identity.Id, identity);
        }
        foreach (OriginAccessIdentity2 obtained in identities.Values)
        {
          ErrorLogger.Info("Obtained Origin Access Identity: id: {0}, S3CanonicalId: {1}", obtained.Id, obtained.S3CanonicalUserId);
        }
      }
      catch (NotSignedInCloudFrontException ex)
      {
        ErrorLogger.Error(Resources.strNotSignedUpForCloudFront, ex);
      }
      privateContent.AccessOptions = new OriginAccessOptions(null, identities);
    }

    private void SetDefaultCacheBehavior(CacheBehavior2 cacheBehavior)
    {
      // A null behavior leaves every control unchanged.
      if (cacheBehavior == null)
      {
        return;
      }
      if (cacheBehavior.ForwardedValues != null)
      {
        chkEnableQueryString.Checked = cacheBehavior.ForwardedValues.QueryString;
      }
      ttlOptions.MinTTL = cacheBehavior.MinTTL;
      // Selects the row whose Origin Id equals TargetOriginId; with no match the current selection
      // stays.
      foreach (DataRowView row in ((DataTable)cmbTargetOrigin.DataSource).DefaultView)
      {
        if (((Origin)row["Origin"]).Id == cacheBehavior.TargetOriginId)
        {
          cmbTargetOrigin.SelectedItem = row;
          break;
        }
      }
      if (cacheBehavior.TrustedSigners != null)
      {
        // "self" sets the TrustedSelf flag. Any other signer is appended to the list the panel
        // already holds, which is not cleared first.
        foreach (string signer in cacheBehavior.TrustedSigners.Signers)
        {
          if (signer == "self")
          {
            privateContent.TrustedSelf = true;
          }
          else
          {
            privateContent.TrustedSigners.Add(signer);
          }
        }
      }
      // AllowAll maps to 0, HttpsOnly to 1 and any other policy to 2, which
      // FillDefaultCacheBehavior turns back into RedirectToHttps.
      cmbAcceptRequests.SelectedIndex = cacheBehavior.ViewerProtocolPolicy == ViewerProtocolPolicy.AllowAll
        ? 0
        : cacheBehavior.ViewerProtocolPolicy == ViewerProtocolPolicy.HttpsOnly ? 1 : 2;
    }

    private void FillDefaultCacheBehavior(ref CacheBehavior2 cacheBehavior)
    {
      // ForwardedValues is always replaced by a fresh object with only QueryString set.
      cacheBehavior.ForwardedValues = new ForwardedValues();
      cacheBehavior.ForwardedValues.QueryString = chkEnableQueryString.Checked;
      cacheBehavior.MinTTL = ttlOptions.MinTTL;
      // An origin row must be selected; a null SelectedItem makes the indexer call throw.
      cacheBehavior.TargetOriginId = ((Origin)((DataRowView)cmbTargetOrigin.SelectedItem)["Origin"]).Id;
      // Signers are written only when self or at least one signer is set, with self first:
      // TrustedSelf plus ["A"] gives ["self", "A"]. Otherwise TrustedSigners on the object is left
      // as it was.
      if (privateContent.TrustedSigners != null && privateContent.TrustedSigners.Count > 0 || privateContent.TrustedSelf)
      {
        cacheBehavior.TrustedSigners = new TrustedSigners();
        cacheBehavior.TrustedSigners.Signers = new List<string>();
        if (privateContent.TrustedSelf)
        {
          cacheBehavior.TrustedSigners.Signers.Add("self");
        }
        if (privateContent.TrustedSigners != null)
        {
          cacheBehavior.TrustedSigners.Signers.AddRange(privateContent.TrustedSigners);
        }
      }
      cacheBehavior.ViewerProtocolPolicy = cmbAcceptRequests.SelectedIndex == 0
        ? ViewerProtocolPolicy.AllowAll
        : cmbAcceptRequests.SelectedIndex == 1 ? ViewerProtocolPolicy.HttpsOnly : ViewerProtocolPolicy.RedirectToHttps;
    }

    private void OnChanged()
    {
      if (Changed == null)
      {
        return;
      }
      Changed(this, EventArgs.Empty);
    }

    private void txtPathPattern_TextChanged(object sender, EventArgs e)
    {
      OnChanged();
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PathPatternControl));
      lblTargetOrigin = new Label();
      cmbTargetOrigin = new ComboBox();
      lblPathPattern = new Label();
      txtPathPattern = new TextBox();
      ttlOptions = new TTLOptions();
      privateContent = new PrivateContent();
      chkEnableQueryString = new CheckBox();
      lblAcceptRequests = new Label();
      cmbAcceptRequests = new ComboBox();
      SuspendLayout();
      // 
      // lblTargetOrigin
      // 
      resources.ApplyResources(lblTargetOrigin, "lblTargetOrigin");
      lblTargetOrigin.Name = "lblTargetOrigin";
      // 
      // cmbTargetOrigin
      // 
      resources.ApplyResources(cmbTargetOrigin, "cmbTargetOrigin");
      cmbTargetOrigin.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbTargetOrigin.FormattingEnabled = true;
      cmbTargetOrigin.Name = "cmbTargetOrigin";
      // 
      // lblPathPattern
      // 
      resources.ApplyResources(lblPathPattern, "lblPathPattern");
      lblPathPattern.Name = "lblPathPattern";
      // 
      // txtPathPattern
      // 
      resources.ApplyResources(txtPathPattern, "txtPathPattern");
      txtPathPattern.Name = "txtPathPattern";
      txtPathPattern.TextChanged += new EventHandler(txtPathPattern_TextChanged);
      // 
      // ttlOptions
      // 
      resources.ApplyResources(ttlOptions, "ttlOptions");
      ttlOptions.MinTTL = 0L;
      ttlOptions.Name = "ttlOptions";
      // 
      // privateContent
      // 
      resources.ApplyResources(privateContent, "privateContent");
      privateContent.ShowSelfOption = true;
      privateContent.RestrictViewerAccess = false;
      privateContent.Name = "privateContent";
      privateContent.EnabledDescription = Resources.strEnabledDescription;
      privateContent.TrustedSelf = false;
      privateContent.TrustedSigners = (List<string>)resources.GetObject("privateContent.TrustedSigners");
      privateContent.ShowComment = false;
      // 
      // chkEnableQueryString
      // 
      resources.ApplyResources(chkEnableQueryString, "chkEnableQueryString");
      chkEnableQueryString.Name = "chkEnableQueryString";
      chkEnableQueryString.UseVisualStyleBackColor = true;
      // 
      // lblAcceptRequests
      // 
      resources.ApplyResources(lblAcceptRequests, "lblAcceptRequests");
      lblAcceptRequests.Name = "lblAcceptRequests";
      // 
      // cmbAcceptRequests
      // 
      cmbAcceptRequests.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbAcceptRequests.FormattingEnabled = true;
      cmbAcceptRequests.Items.AddRange(new object[]
      {
        resources.GetString("cmbAcceptRequests.Items"),
        resources.GetString("cmbAcceptRequests.Items1"),
        resources.GetString("cmbAcceptRequests.Items2")
      });
      resources.ApplyResources(cmbAcceptRequests, "cmbAcceptRequests");
      cmbAcceptRequests.Name = "cmbAcceptRequests";
      // 
      // PathPatternControl
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      Controls.Add(cmbAcceptRequests);
      Controls.Add(lblAcceptRequests);
      Controls.Add(chkEnableQueryString);
      Controls.Add(ttlOptions);
      Controls.Add(txtPathPattern);
      Controls.Add(lblPathPattern);
      Controls.Add(lblTargetOrigin);
      Controls.Add(cmbTargetOrigin);
      Controls.Add(privateContent);
      Name = "PathPatternControl";
      resources.ApplyResources(this, "$this");
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
