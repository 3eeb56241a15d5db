/*
 * Builds an item properties dialog on BaseS3Properties by adding nine option tabs beside the
 * inherited General tab, then trims those tabs in two stages. The constructor removes tabs whose
 * edition check fails. ApplyItems then fills the option controls from the selected items, and
 * unless the provider group is Hidden, it strips every added tab, leaving only General.
 * SafeRemoveTab lets both stages remove the same tab without conflict. SelectTab maps a
 * PropertyContext to a tab. Every step works on the tab fields created by InitializeComponent, so
 * it must run first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class S3Properties : BaseS3Properties
    {
        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Each TabPage field below hosts the options control declared right after it;
        /// _objectLockTab holds the BucketDefaults page.
        /// </summary>
        private TabPage _aclTab;
        private ACLOptions _aclOptions;
        private S3GeneralOptions _generalOptions;
        private TabPage _logingTab;
        private LoggingOptions _loggingOptions;
        private TabPage _requesterPayTab;
        private RequesterPayOptions _requesterPayOptions;
        private TabPage _s3AccelerateTab;
        private S3AccelerateOptions _s3AccelerateOptions;
        private TabPage _versioningTab;
        private BucketVersioningOptions _bucketVersioningOptions;
        private TabPage _objectLockTab;
        private BucketDefaults _bucketDefaultsOptions;
        private TabPage _websiteTab;
        private WebSiteOptions _websiteOptions;
        private TabPage _cloudFrontTab;
        private CloudFrontDownloadsOptions _cloudFrontDownloadsOptions;
        private TabPage _taggingTab;
        private TaggingOptions _taggingOptions;

        #endregion

        #region Methods

        public S3Properties()
        {
            InitializeComponent();
            
            // Each failed edition check removes one tab, but its options control is still created
            // and can still be initialized later in ApplyItems.
            if (!EditionFeatures.CanUseLocal())
                SafeRemoveTab(_requesterPayTab);
            if (!EditionFeatures.CanUseOffline())
                SafeRemoveTab(_s3AccelerateTab);
            if (!EditionFeatures.CanUseCache())
                SafeRemoveTab(_objectLockTab);
            if (!EditionFeatures.CanUseSearch())
                SafeRemoveTab(_websiteTab);
            if (!EditionFeatures.RunsProbe())
                SafeRemoveTab(_cloudFrontTab);
        }

        /// <summary>
        /// Reinitializes only the logging page for the given bucket, without touching the other
        /// pages.
        /// </summary>
        public override void LoadLogging(FolderItem bucket)
        {
            _loggingOptions.InitControls(bucket);
        }

        /// <summary>
        /// Needs at least one item: only the ACL options receive the whole list, while the title
        /// and every other page use the first element.
        /// </summary>
        protected override void ApplyItems(List<CloudItem> blobDescriptors)
        {
            // For Glacier-backed items the title starts as archive properties and is then narrowed
            // by item type. For example, a VaultItem ends with strVaultProperties, and an item
            // that is neither a vault nor a folder keeps strArchiveProperties.
            if (blobDescriptors[0].GetSettings() is GlacierSettings)
            {
                Text = Properties.Resources.strArchiveProperties;

                if (blobDescriptors[0] is VaultItem)
                    Text = Properties.Resources.strVaultProperties;
                else if (blobDescriptors[0] is FolderItem)
                    Text = Properties.Resources.strFolderProperties;
            }

            _aclOptions.InitControls(blobDescriptors);
            
            _generalOptions.InitControls(blobDescriptors[0]);

            // In the Hidden provider group every page is filled from the first item. Any other
            // group removes all nine added tabs, so only General remains, although the ACL options
            // were already initialized above.
            if (ProviderRegistry.GetProviderGroup(blobDescriptors[0].GetSettings().CloudType) == ViewState.Hidden)
            {
                _loggingOptions.InitControls(blobDescriptors[0]);
                _requesterPayOptions.InitControls(blobDescriptors[0]);
                _s3AccelerateOptions.InitControls(blobDescriptors[0]);
                _bucketVersioningOptions.InitControls(blobDescriptors[0]);
                _bucketDefaultsOptions.SelectedItem = blobDescriptors[0];
                _websiteOptions.InitControls(blobDescriptors[0]);
                _cloudFrontDownloadsOptions.InitControls(blobDescriptors[0]);
                _taggingOptions.InitControls(blobDescriptors[0]);
            }
            else
            {
                foreach (TabPage tab in new[] { _aclTab, _logingTab, _requesterPayTab, _s3AccelerateTab, _versioningTab, _objectLockTab, _websiteTab, _cloudFrontTab, _taggingTab })
                    SafeRemoveTab(tab);
            }
        }

        /// <summary>
        /// The Contains check allows a tab to be passed again after the constructor already removed
        /// it, which happens when ApplyItems strips tabs for a non-Hidden provider.
        /// </summary>
        void SafeRemoveTab(TabPage tab)
        {
            if (tabControl.TabPages.Contains(tab))
                tabControl.TabPages.Remove(tab);
        }

        /// <summary>
        /// A context without a case leaves the current selection unchanged; BucketDefaults maps to
        /// _objectLockTab rather than a tab of that name.
        /// </summary>
        public override void SelectTab(PropertyContext page)
        {
            switch (page)
            {
                case PropertyContext.General:
                    tabControl.SelectTab(tabGeneral);
                    break;
                case PropertyContext.Logging:
                    tabControl.SelectTab(_logingTab);
                    break;
                case PropertyContext.Requester:
                    tabControl.SelectTab(_requesterPayTab);
                    break;
                case PropertyContext.S3Acceleration:
                    tabControl.SelectTab(_s3AccelerateTab);
                    break;
                case PropertyContext.ACLPolicy:
                    tabControl.SelectTab(_aclTab);
                    break;
                case PropertyContext.BucketVersioning:
                    tabControl.SelectTab(_versioningTab);
                    break;
                case PropertyContext.Website:
                    tabControl.SelectTab(_websiteTab);
                    break;
                case PropertyContext.CloudFront:
                    tabControl.SelectTab(_cloudFrontTab);
                    break;
                case PropertyContext.BucketDefaults:
                    tabControl.SelectTab(_objectLockTab);
                    break;
                case PropertyContext.Tags:
                    tabControl.SelectTab(_taggingTab);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(S3Properties));
            this._aclTab = new TabPage();
            this._aclOptions = new ACLOptions();
            this._generalOptions = new S3GeneralOptions();
            this._logingTab = new TabPage();
            this._loggingOptions = new LoggingOptions();
            this._requesterPayTab = new TabPage();
            this._requesterPayOptions = new RequesterPayOptions();
            this._s3AccelerateTab = new TabPage();
            this._s3AccelerateOptions = new S3AccelerateOptions();
            this._versioningTab = new TabPage();
            this._bucketVersioningOptions = new BucketVersioningOptions();
            this._objectLockTab = new TabPage();
            this._bucketDefaultsOptions = new BucketDefaults();
            this._websiteTab = new TabPage();
            this._websiteOptions = new WebSiteOptions();
            this._cloudFrontTab = new TabPage();
            this._cloudFrontDownloadsOptions = new CloudFrontDownloadsOptions();
            this._taggingTab = new TabPage();
            this._taggingOptions = new TaggingOptions();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this._aclTab.SuspendLayout();
            this._logingTab.SuspendLayout();
            this._requesterPayTab.SuspendLayout();
            this._s3AccelerateTab.SuspendLayout();
            this._versioningTab.SuspendLayout();
            this._objectLockTab.SuspendLayout();
            this._websiteTab.SuspendLayout();
            this._cloudFrontTab.SuspendLayout();
            this._taggingTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this.tabControl.Controls.Add(this._aclTab);
            this.tabControl.Controls.Add(this._logingTab);
            this.tabControl.Controls.Add(this._requesterPayTab);
            this.tabControl.Controls.Add(this._s3AccelerateTab);
            this.tabControl.Controls.Add(this._versioningTab);
            this.tabControl.Controls.Add(this._objectLockTab);
            this.tabControl.Controls.Add(this._websiteTab);
            this.tabControl.Controls.Add(this._cloudFrontTab);
            this.tabControl.Controls.Add(this._taggingTab);
            this.tabControl.Multiline = true;
            resources.ApplyResources(this.tabControl, "_tabControl");
            this.tabControl.Controls.SetChildIndex(this._taggingTab, 0);
            this.tabControl.Controls.SetChildIndex(this._cloudFrontTab, 0);
            this.tabControl.Controls.SetChildIndex(this._websiteTab, 0);
            this.tabControl.Controls.SetChildIndex(this._objectLockTab, 0);
            this.tabControl.Controls.SetChildIndex(this._versioningTab, 0);
            this.tabControl.Controls.SetChildIndex(this._s3AccelerateTab, 0);
            this.tabControl.Controls.SetChildIndex(this._requesterPayTab, 0);
            this.tabControl.Controls.SetChildIndex(this._logingTab, 0);
            this.tabControl.Controls.SetChildIndex(this._aclTab, 0);
            this.tabControl.Controls.SetChildIndex(this.tabGeneral, 0);
            // 
            // _generalTab
            // 
            this.tabGeneral.Controls.Add(_generalOptions);
            resources.ApplyResources(this.tabGeneral, "_generalTab");
            // 
            // _separatorLine
            // 
            resources.ApplyResources(this.bottomLine, "_separatorLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "_buttonPanel");
            // 
            // _aclTab
            // 
            this._aclTab.Controls.Add(this._aclOptions);
            resources.ApplyResources(this._aclTab, "_aclTab");
            this._aclTab.Name = "_aclTab";
            this._aclTab.UseVisualStyleBackColor = true;
            // 
            // _aclOptions
            // 
            resources.ApplyResources(this._aclOptions, "_aclOptions");
            this._aclOptions.IsOptions = false;
            this._aclOptions.Name = "_aclOptions";
            // 
            // _generalPage
            // 
            this._generalOptions.Title = Properties.Resources.strGeneral;
            resources.ApplyResources(this._generalOptions, "_generalPage");
            this._generalOptions.Icon = Properties.Resources.options;
            this._generalOptions.SetChanged(false);
            this._generalOptions.SetInitialized(false);
            this._generalOptions.Name = "_generalPage";
            // 
            // _logingTab
            // 
            this._logingTab.Controls.Add(this._loggingOptions);
            resources.ApplyResources(this._logingTab, "_logingTab");
            this._logingTab.Name = "_logingTab";
            this._logingTab.UseVisualStyleBackColor = true;
            // 
            // _loggingOptions
            // 
            resources.ApplyResources(this._loggingOptions, "_loggingOptions");
            this._loggingOptions.SetChanged(false);
            this._loggingOptions.SetInitialized(false);
            this._loggingOptions.Name = "_loggingOptions";
            // 
            // _requesterPayTab
            // 
            this._requesterPayTab.Controls.Add(this._requesterPayOptions);
            resources.ApplyResources(this._requesterPayTab, "_requesterPayTab");
            this._requesterPayTab.Name = "_requesterPayTab";
            this._requesterPayTab.UseVisualStyleBackColor = true;
            // 
            // _requesterPayOptions
            // 
            resources.ApplyResources(this._requesterPayOptions, "_requesterPayOptions");
            this._requesterPayOptions.SetChanged(false);
            this._requesterPayOptions.SetInitialized(false);
            this._requesterPayOptions.Name = "_requesterPayOptions";
            // 
            // _s3AccelerateTab
            // 
            this._s3AccelerateTab.Controls.Add(this._s3AccelerateOptions);
            resources.ApplyResources(this._s3AccelerateTab, "_s3AccelerateTab");
            this._s3AccelerateTab.Name = "_s3AccelerateTab";
            this._s3AccelerateTab.UseVisualStyleBackColor = true;
            // 
            // _s3AccelerateOptions
            // 
            resources.ApplyResources(this._s3AccelerateOptions, "_s3AccelerateOptions");
            this._s3AccelerateOptions.SetChanged(false);
            this._s3AccelerateOptions.SetInitialized(false);
            this._s3AccelerateOptions.Name = "_s3AccelerateOptions";
            // 
            // _versioningTab
            // 
            this._versioningTab.Controls.Add(this._bucketVersioningOptions);
            resources.ApplyResources(this._versioningTab, "_versioningTab");
            this._versioningTab.Name = "_versioningTab";
            this._versioningTab.UseVisualStyleBackColor = true;
            // 
            // _bucketVersioningOptions
            // 
            resources.ApplyResources(this._bucketVersioningOptions, "_bucketVersioningOptions");
            this._bucketVersioningOptions.SetChanged(false);
            this._bucketVersioningOptions.SetInitialized(false);
            this._bucketVersioningOptions.Name = "_bucketVersioningOptions";
            // 
            // _objectLockTab
            // 
            this._objectLockTab.Controls.Add(this._bucketDefaultsOptions);
            resources.ApplyResources(this._objectLockTab, "_objectLockTab");
            this._objectLockTab.Name = "_objectLockTab";
            this._objectLockTab.UseVisualStyleBackColor = true;
            // 
            // _bucketDefaultsOptions
            // 
            resources.ApplyResources(this._bucketDefaultsOptions, "_bucketDefaultsOptions");
            this._bucketDefaultsOptions.SetChanged(false);
            this._bucketDefaultsOptions.SetInitialized(false);
            this._bucketDefaultsOptions.Name = "_bucketDefaultsOptions";
            // 
            // _websiteTab
            // 
            this._websiteTab.Controls.Add(this._websiteOptions);
            resources.ApplyResources(this._websiteTab, "_websiteTab");
            this._websiteTab.Name = "_websiteTab";
            this._websiteTab.UseVisualStyleBackColor = true;
            // 
            // _websiteOptions
            // 
            resources.ApplyResources(this._websiteOptions, "_websiteOptions");
            this._websiteOptions.SetChanged(false);
            this._websiteOptions.SetInitialized(false);
            this._websiteOptions.Name = "_websiteOptions";
            // 
            // _cloudFrontTab
            // 
            this._cloudFrontTab.Controls.Add(this._cloudFrontDownloadsOptions);
            resources.ApplyResources(this._cloudFrontTab, "_cloudFrontTab");
            this._cloudFrontTab.Name = "_cloudFrontTab";
            this._cloudFrontTab.UseVisualStyleBackColor = true;
            // 
            // _cloudFrontDownloadsOptions
            // 
            resources.ApplyResources(this._cloudFrontDownloadsOptions, "_cloudFrontDownloadsOptions");
            this._cloudFrontDownloadsOptions.SetChanged(false);
            this._cloudFrontDownloadsOptions.SetInitialized(false);
            this._cloudFrontDownloadsOptions.Name = "_cloudFrontDownloadsOptions";
            // 
            // _taggingTab
            // 
            this._taggingTab.Controls.Add(this._taggingOptions);
            resources.ApplyResources(this._taggingTab, "_taggingTab");
            this._taggingTab.Name = "_taggingTab";
            this._taggingTab.UseVisualStyleBackColor = true;
            // 
            // _taggingOptions
            // 
            resources.ApplyResources(this._taggingOptions, "_taggingOptions");
            this._taggingOptions.SetChanged(false);
            this._taggingOptions.SetInitialized(false);
            this._taggingOptions.Name = "_taggingOptions";
            // 
            // S3Properties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "S3Properties";
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this._aclTab.ResumeLayout(false);
            this._logingTab.ResumeLayout(false);
            this._requesterPayTab.ResumeLayout(false);
            this._s3AccelerateTab.ResumeLayout(false);
            this._versioningTab.ResumeLayout(false);
            this._objectLockTab.ResumeLayout(false);
            this._websiteTab.ResumeLayout(false);
            this._cloudFrontTab.ResumeLayout(false);
            this._taggingTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
