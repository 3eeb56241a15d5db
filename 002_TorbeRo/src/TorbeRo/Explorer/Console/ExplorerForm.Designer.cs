namespace TorbeRo.Explorer.Console
{
    partial class ExplorerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newBucketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newVaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newContainerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publicPrivateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.containerAccessMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setHttpHeadersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lifecycleRulesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectLockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreStorageClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cloudFrontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iamMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.policyWizardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRoleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadRulesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.httpHeadersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storageAnalyticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accountRegistrationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addExternalBucketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aclMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressBookMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityAssessmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToGlacierMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getInventoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jobStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrievalPoliciesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportIssueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.promoControl = new TorbeRo.Explorer.Console.Controls.PromoControl();
            this.transferSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addFavoriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.organizeFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.syncFoldersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabStrip = new System.Windows.Forms.ToolStrip();
            this.newTabItem = new LabelTab();
            this.statusTab = new StatusTab();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.settingsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterPasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountPanel = new System.Windows.Forms.Panel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.accountComboBox = new TorbeRo.Explorer.Console.Controls.AccountComboBox();
            this.listView = new SortableListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.sizeColumn = new System.Windows.Forms.ColumnHeader();
            this.typeColumn = new System.Windows.Forms.ColumnHeader();
            this.modifiedColumn = new System.Windows.Forms.ColumnHeader();
            this.rightAccountPanel = new System.Windows.Forms.Panel();
            this.rightLblAccount = new System.Windows.Forms.Label();
            this.rightAccountComboBox = new TorbeRo.Explorer.Console.Controls.AccountComboBox();
            this.rightListView = new SortableListView();
            this.rightNameColumn = new System.Windows.Forms.ColumnHeader();
            this.rightSizeColumn = new System.Windows.Forms.ColumnHeader();
            this.rightTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.rightModifiedColumn = new System.Windows.Forms.ColumnHeader();
            this.queuePanel = new System.Windows.Forms.Panel();
            this.queueListView = new DoubleBufferedListView();
            this.queueTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.queueItemColumn = new System.Windows.Forms.ColumnHeader();
            this.queueDestinationColumn = new System.Windows.Forms.ColumnHeader();
            this.queueStatusColumn = new System.Windows.Forms.ColumnHeader();
            this.queueErrorColumn = new System.Windows.Forms.ColumnHeader();
            this.queueErrorLabel = new TorbeRo.Explorer.Console.Controls.ImageAndLabel();
            this.menuStrip.SuspendLayout();
            this.tabStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.rightAccountPanel.SuspendLayout();
            this.queuePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.accountsMenu,
            this.favoritesMenu,
            this.toolsMenu,
            this.helpMenu,
            this.newVersionMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFolderMenuItem,
            this.newBucketMenuItem,
            this.newVaultMenuItem,
            this.newContainerMenuItem,
            this.renameMenuItem,
            this.deleteMenuItem,
            this.transferSeparator,
            this.copyMenuItem,
            this.moveMenuItem,
            this.copyToMenuItem,
            this.publicPrivateMenuItem,
            this.containerAccessMenuItem,
            this.setHttpHeadersMenuItem,
            this.webUrlMenuItem,
            this.aclMenuItem,
            this.copyToGlacierMenuItem,
            this.getInventoryMenuItem,
            this.jobStatusMenuItem,
            this.restoreMenuItem,
            this.retrieveMenuItem,
            this.retrievalPoliciesMenuItem,
            this.lifecycleRulesMenuItem,
            this.objectLockMenuItem,
            this.restoreStorageClassMenuItem,
            this.propertiesMenuItem,
            this.settingsSeparator,
            this.exportSettingsMenuItem,
            this.importSettingsMenuItem});
            this.fileMenu.Name = "fileMenu";
            resources.ApplyResources(this.fileMenu, "fileMenu");
            this.fileMenu.DropDownOpening += new System.EventHandler(this.fileMenu_DropDownOpening);
            this.fileMenu.DropDownOpening += new System.EventHandler(this.headersMenu_DropDownOpening);
            this.fileMenu.DropDownOpening += new System.EventHandler(this.azureMenu_DropDownOpening);
            this.fileMenu.DropDownOpening += new System.EventHandler(this.propertiesMenu_DropDownOpening);
            this.fileMenu.DropDownClosed += new System.EventHandler(this.fileMenu_DropDownClosed);
            // 
            // newFolderMenuItem
            // 
            this.newFolderMenuItem.Name = "newFolderMenuItem";
            resources.ApplyResources(this.newFolderMenuItem, "newFolderMenuItem");
            this.newFolderMenuItem.Click += new System.EventHandler(this.newFolderMenuItem_Click);
            // 
            // newBucketMenuItem
            // 
            this.newBucketMenuItem.Name = "newBucketMenuItem";
            resources.ApplyResources(this.newBucketMenuItem, "newBucketMenuItem");
            this.newBucketMenuItem.Click += new System.EventHandler(this.newBucketMenuItem_Click);
            // 
            // newVaultMenuItem
            // 
            this.newVaultMenuItem.Name = "newVaultMenuItem";
            resources.ApplyResources(this.newVaultMenuItem, "newVaultMenuItem");
            this.newVaultMenuItem.Click += new System.EventHandler(this.newVaultMenuItem_Click);
            // 
            // newContainerMenuItem
            // 
            this.newContainerMenuItem.Name = "newContainerMenuItem";
            resources.ApplyResources(this.newContainerMenuItem, "newContainerMenuItem");
            this.newContainerMenuItem.Click += new System.EventHandler(this.newContainerMenuItem_Click);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Name = "renameMenuItem";
            resources.ApplyResources(this.renameMenuItem, "renameMenuItem");
            this.renameMenuItem.Click += new System.EventHandler(this.renameMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // publicPrivateMenuItem
            // 
            this.publicPrivateMenuItem.Name = "publicPrivateMenuItem";
            resources.ApplyResources(this.publicPrivateMenuItem, "publicPrivateMenuItem");
            this.publicPrivateMenuItem.Click += new System.EventHandler(this.publicPrivateMenuItem_Click);
            // 
            // containerAccessMenuItem
            // 
            this.containerAccessMenuItem.Name = "containerAccessMenuItem";
            resources.ApplyResources(this.containerAccessMenuItem, "containerAccessMenuItem");
            this.containerAccessMenuItem.Click += new System.EventHandler(this.containerAccessMenuItem_Click);
            // accountsMenu
            // 
            this.accountsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountRegistrationMenuItem,
            this.addExternalBucketMenuItem});
            this.accountsMenu.Name = "accountsMenu";
            resources.ApplyResources(this.accountsMenu, "accountsMenu");
            this.accountsMenu.DropDownOpening += new System.EventHandler(this.accountsMenu_DropDownOpening);
            // 
            // accountRegistrationMenuItem
            // 
            this.accountRegistrationMenuItem.Name = "accountRegistrationMenuItem";
            resources.ApplyResources(this.accountRegistrationMenuItem, "accountRegistrationMenuItem");
            this.accountRegistrationMenuItem.Click += new System.EventHandler(this.accountRegistrationMenuItem_Click);
            // 
            // addExternalBucketMenuItem
            // 
            this.addExternalBucketMenuItem.Name = "addExternalBucketMenuItem";
            resources.ApplyResources(this.addExternalBucketMenuItem, "addExternalBucketMenuItem");
            this.addExternalBucketMenuItem.Click += new System.EventHandler(this.addExternalBucketMenuItem_Click);
            // 
            // setHttpHeadersMenuItem
            // 
            this.setHttpHeadersMenuItem.Name = "setHttpHeadersMenuItem";
            resources.ApplyResources(this.setHttpHeadersMenuItem, "setHttpHeadersMenuItem");
            this.setHttpHeadersMenuItem.Click += new System.EventHandler(this.setHttpHeadersMenuItem_Click);
            // 
            // webUrlMenuItem
            // 
            this.webUrlMenuItem.Name = "webUrlMenuItem";
            resources.ApplyResources(this.webUrlMenuItem, "webUrlMenuItem");
            this.webUrlMenuItem.Click += new System.EventHandler(this.webUrlMenuItem_Click);
            // 
            // aclMenuItem
            // 
            this.aclMenuItem.Name = "aclMenuItem";
            resources.ApplyResources(this.aclMenuItem, "aclMenuItem");
            this.aclMenuItem.Click += new System.EventHandler(this.aclMenuItem_Click);
            // 
            // settingsSeparator
            // 
            this.settingsSeparator.Name = "settingsSeparator";
            // 
            // exportSettingsMenuItem
            // 
            this.exportSettingsMenuItem.Name = "exportSettingsMenuItem";
            resources.ApplyResources(this.exportSettingsMenuItem, "exportSettingsMenuItem");
            this.exportSettingsMenuItem.Click += new System.EventHandler(this.exportSettingsMenuItem_Click);
            // 
            // importSettingsMenuItem
            // 
            this.importSettingsMenuItem.Name = "importSettingsMenuItem";
            resources.ApplyResources(this.importSettingsMenuItem, "importSettingsMenuItem");
            this.importSettingsMenuItem.Click += new System.EventHandler(this.importSettingsMenuItem_Click);
            // 
            // lifecycleRulesMenuItem
            // 
            this.lifecycleRulesMenuItem.Name = "lifecycleRulesMenuItem";
            resources.ApplyResources(this.lifecycleRulesMenuItem, "lifecycleRulesMenuItem");
            this.lifecycleRulesMenuItem.Click += new System.EventHandler(this.lifecycleRulesMenuItem_Click);
            // 
            // objectLockMenuItem
            // 
            this.objectLockMenuItem.Name = "objectLockMenuItem";
            resources.ApplyResources(this.objectLockMenuItem, "objectLockMenuItem");
            this.objectLockMenuItem.Click += new System.EventHandler(this.objectLockMenuItem_Click);
            // 
            // restoreStorageClassMenuItem
            // 
            this.restoreStorageClassMenuItem.Name = "restoreStorageClassMenuItem";
            resources.ApplyResources(this.restoreStorageClassMenuItem, "restoreStorageClassMenuItem");
            this.restoreStorageClassMenuItem.Click += new System.EventHandler(this.restoreStorageClassMenuItem_Click);
            // 
            // propertiesMenuItem
            // 
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            resources.ApplyResources(this.propertiesMenuItem, "propertiesMenuItem");
            this.propertiesMenuItem.Click += new System.EventHandler(this.propertiesMenuItem_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cloudFrontMenuItem,
            this.iamMenuItem,
            this.policyWizardMenuItem,
            this.createRoleMenuItem,
            this.importExportMenuItem,
            this.uploadRulesMenuItem,
            this.httpHeadersMenuItem,
            this.addressBookMenuItem,
            this.securityAssessmentMenuItem,
            this.storageAnalyticsMenuItem,
            this.optionsMenuItem,
            this.masterPasswordMenuItem,
            this.syncFoldersMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            resources.ApplyResources(this.toolsMenu, "toolsMenu");
            this.toolsMenu.DropDownOpening += new System.EventHandler(this.headersMenu_DropDownOpening);
            this.toolsMenu.DropDownOpening += new System.EventHandler(this.toolsMenu_DropDownOpening);
            this.toolsMenu.DropDownOpening += new System.EventHandler(this.iamMenu_DropDownOpening);
            this.toolsMenu.DropDownOpening += new System.EventHandler(this.importExportMenu_DropDownOpening);
            // 
            // cloudFrontMenuItem
            // 
            this.cloudFrontMenuItem.Name = "cloudFrontMenuItem";
            resources.ApplyResources(this.cloudFrontMenuItem, "cloudFrontMenuItem");
            this.cloudFrontMenuItem.Click += new System.EventHandler(this.cloudFrontMenuItem_Click);
            // 
            // iamMenuItem
            // 
            this.iamMenuItem.Name = "iamMenuItem";
            resources.ApplyResources(this.iamMenuItem, "iamMenuItem");
            this.iamMenuItem.Click += new System.EventHandler(this.iamMenuItem_Click);
            // 
            // policyWizardMenuItem
            // 
            this.policyWizardMenuItem.Name = "policyWizardMenuItem";
            resources.ApplyResources(this.policyWizardMenuItem, "policyWizardMenuItem");
            this.policyWizardMenuItem.Click += new System.EventHandler(this.policyWizardMenuItem_Click);
            // importExportMenuItem
            // 
            this.importExportMenuItem.Name = "importExportMenuItem";
            resources.ApplyResources(this.importExportMenuItem, "importExportMenuItem");
            this.importExportMenuItem.Click += new System.EventHandler(this.importExportMenuItem_Click);
            // 
            // createRoleMenuItem
            // 
            this.createRoleMenuItem.Name = "createRoleMenuItem";
            resources.ApplyResources(this.createRoleMenuItem, "createRoleMenuItem");
            this.createRoleMenuItem.Click += new System.EventHandler(this.createRoleMenuItem_Click);
            // 
            // uploadRulesMenuItem
            // 
            this.uploadRulesMenuItem.Name = "uploadRulesMenuItem";
            resources.ApplyResources(this.uploadRulesMenuItem, "uploadRulesMenuItem");
            this.uploadRulesMenuItem.Click += new System.EventHandler(this.uploadRulesMenuItem_Click);
            // 
            // httpHeadersMenuItem
            // 
            this.httpHeadersMenuItem.Name = "httpHeadersMenuItem";
            resources.ApplyResources(this.httpHeadersMenuItem, "httpHeadersMenuItem");
            this.httpHeadersMenuItem.Click += new System.EventHandler(this.httpHeadersMenuItem_Click);
            // 
            // addressBookMenuItem
            // 
            this.addressBookMenuItem.Name = "addressBookMenuItem";
            resources.ApplyResources(this.addressBookMenuItem, "addressBookMenuItem");
            this.addressBookMenuItem.Click += new System.EventHandler(this.addressBookMenuItem_Click);
            // 
            // securityAssessmentMenuItem
            // 
            this.securityAssessmentMenuItem.Name = "securityAssessmentMenuItem";
            resources.ApplyResources(this.securityAssessmentMenuItem, "securityAssessmentMenuItem");
            this.securityAssessmentMenuItem.Click += new System.EventHandler(this.securityAssessmentMenuItem_Click);
            // 
            // storageAnalyticsMenuItem
            // 
            this.storageAnalyticsMenuItem.Name = "storageAnalyticsMenuItem";
            resources.ApplyResources(this.storageAnalyticsMenuItem, "storageAnalyticsMenuItem");
            this.storageAnalyticsMenuItem.Click += new System.EventHandler(this.storageAnalyticsMenuItem_Click);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            resources.ApplyResources(this.optionsMenuItem, "optionsMenuItem");
            this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
            // 
            // masterPasswordMenuItem
            // 
            this.masterPasswordMenuItem.Name = "masterPasswordMenuItem";
            resources.ApplyResources(this.masterPasswordMenuItem, "masterPasswordMenuItem");
            this.masterPasswordMenuItem.Click += new System.EventHandler(this.masterPasswordMenuItem_Click);
            // 
            // transferSeparator
            // 
            this.transferSeparator.Name = "transferSeparator";
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            resources.ApplyResources(this.copyMenuItem, "copyMenuItem");
            this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
            // 
            // moveMenuItem
            // 
            this.moveMenuItem.Name = "moveMenuItem";
            this.moveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            resources.ApplyResources(this.moveMenuItem, "moveMenuItem");
            this.moveMenuItem.Click += new System.EventHandler(this.moveMenuItem_Click);
            // 
            // copyToMenuItem
            // 
            this.copyToMenuItem.Name = "copyToMenuItem";
            resources.ApplyResources(this.copyToMenuItem, "copyToMenuItem");
            this.copyToMenuItem.Click += new System.EventHandler(this.copyToMenuItem_Click);
            // 
            // favoritesMenu
            // 
            this.favoritesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFavoriteMenuItem,
            this.organizeFavoritesMenuItem,
            this.favoritesSeparator});
            this.favoritesMenu.Name = "favoritesMenu";
            resources.ApplyResources(this.favoritesMenu, "favoritesMenu");
            this.favoritesMenu.DropDownOpening += new System.EventHandler(this.favoritesMenu_DropDownOpening);
            // 
            // addFavoriteMenuItem
            // 
            this.addFavoriteMenuItem.Name = "addFavoriteMenuItem";
            resources.ApplyResources(this.addFavoriteMenuItem, "addFavoriteMenuItem");
            this.addFavoriteMenuItem.Click += new System.EventHandler(this.addFavoriteMenuItem_Click);
            // 
            // organizeFavoritesMenuItem
            // 
            this.organizeFavoritesMenuItem.Name = "organizeFavoritesMenuItem";
            resources.ApplyResources(this.organizeFavoritesMenuItem, "organizeFavoritesMenuItem");
            this.organizeFavoritesMenuItem.Click += new System.EventHandler(this.organizeFavoritesMenuItem_Click);
            // 
            // favoritesSeparator
            // 
            this.favoritesSeparator.Name = "favoritesSeparator";
            // 
            // syncFoldersMenuItem
            // 
            this.syncFoldersMenuItem.Name = "syncFoldersMenuItem";
            resources.ApplyResources(this.syncFoldersMenuItem, "syncFoldersMenuItem");
            this.syncFoldersMenuItem.Click += new System.EventHandler(this.syncFoldersMenuItem_Click);
            // 
            // copyToGlacierMenuItem
            // 
            this.copyToGlacierMenuItem.Name = "copyToGlacierMenuItem";
            resources.ApplyResources(this.copyToGlacierMenuItem, "copyToGlacierMenuItem");
            this.copyToGlacierMenuItem.Click += new System.EventHandler(this.copyToGlacierMenuItem_Click);
            // 
            // getInventoryMenuItem
            // 
            this.getInventoryMenuItem.Name = "getInventoryMenuItem";
            resources.ApplyResources(this.getInventoryMenuItem, "getInventoryMenuItem");
            this.getInventoryMenuItem.Click += new System.EventHandler(this.getInventoryMenuItem_Click);
            // 
            // jobStatusMenuItem
            // 
            this.jobStatusMenuItem.Name = "jobStatusMenuItem";
            resources.ApplyResources(this.jobStatusMenuItem, "jobStatusMenuItem");
            this.jobStatusMenuItem.Click += new System.EventHandler(this.jobStatusMenuItem_Click);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            resources.ApplyResources(this.restoreMenuItem, "restoreMenuItem");
            this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
            // 
            // retrieveMenuItem
            // 
            this.retrieveMenuItem.Name = "retrieveMenuItem";
            resources.ApplyResources(this.retrieveMenuItem, "retrieveMenuItem");
            this.retrieveMenuItem.Click += new System.EventHandler(this.retrieveMenuItem_Click);
            // 
            // retrievalPoliciesMenuItem
            // 
            this.retrievalPoliciesMenuItem.Name = "retrievalPoliciesMenuItem";
            resources.ApplyResources(this.retrievalPoliciesMenuItem, "retrievalPoliciesMenuItem");
            this.retrievalPoliciesMenuItem.Click += new System.EventHandler(this.retrievalPoliciesMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuItem,
            this.registerMenuItem,
            this.buyMenuItem,
            this.reportIssueMenuItem,
            this.checkForUpdatesMenuItem,
            this.helpSeparator,
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            resources.ApplyResources(this.helpMenu, "helpMenu");
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            resources.ApplyResources(this.helpMenuItem, "helpMenuItem");
            this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            // 
            // registerMenuItem
            // 
            this.registerMenuItem.Name = "registerMenuItem";
            resources.ApplyResources(this.registerMenuItem, "registerMenuItem");
            this.registerMenuItem.Click += new System.EventHandler(this.registerMenuItem_Click);
            // 
            // buyMenuItem
            // 
            this.buyMenuItem.Name = "buyMenuItem";
            resources.ApplyResources(this.buyMenuItem, "buyMenuItem");
            this.buyMenuItem.Click += new System.EventHandler(this.buyMenuItem_Click);
            // 
            // reportIssueMenuItem
            // 
            this.reportIssueMenuItem.Name = "reportIssueMenuItem";
            resources.ApplyResources(this.reportIssueMenuItem, "reportIssueMenuItem");
            this.reportIssueMenuItem.Click += new System.EventHandler(this.reportIssueMenuItem_Click);
            // 
            // checkForUpdatesMenuItem
            // 
            this.checkForUpdatesMenuItem.Name = "checkForUpdatesMenuItem";
            resources.ApplyResources(this.checkForUpdatesMenuItem, "checkForUpdatesMenuItem");
            this.checkForUpdatesMenuItem.Click += new System.EventHandler(this.checkForUpdatesMenuItem_Click);
            // 
            // helpSeparator
            // 
            this.helpSeparator.Name = "helpSeparator";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // newVersionMenuItem
            // 
            this.newVersionMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newVersionMenuItem.Name = "newVersionMenuItem";
            resources.ApplyResources(this.newVersionMenuItem, "newVersionMenuItem");
            this.newVersionMenuItem.Visible = false;
            // 
            // promoControl
            // 
            resources.ApplyResources(this.promoControl, "promoControl");
            this.promoControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.promoControl.Name = "promoControl";
            this.promoControl.Visible = false;
            // 
            // tabStrip
            // 
            resources.ApplyResources(this.tabStrip, "tabStrip");
            this.tabStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tabStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTabItem,
            this.statusTab});
            this.tabStrip.Name = "tabStrip";
            // 
            // newTabItem
            // 
            this.newTabItem.CheckOnClick = false;
            this.newTabItem.Name = "newTabItem";
            this.newTabItem.Click += new System.EventHandler(this.tab_Click);
            resources.ApplyResources(this.newTabItem, "newTabItem");
            // 
            // statusTab
            // 
            this.statusTab.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusTab.CheckOnClick = false;
            this.statusTab.Name = "statusTab";
            this.statusTab.Visible = false;
            this.statusTab.Click += new System.EventHandler(this.tab_Click);
            resources.ApplyResources(this.statusTab, "statusTab");
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.TabStop = false;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listView);
            this.splitContainer.Panel1.Controls.Add(this.accountPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.rightListView);
            this.splitContainer.Panel2.Controls.Add(this.rightAccountPanel);
            // 
            // accountPanel
            // 
            resources.ApplyResources(this.accountPanel, "accountPanel");
            this.accountPanel.Controls.Add(this.accountComboBox);
            this.accountPanel.Controls.Add(this.lblAccount);
            this.accountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.accountPanel.Name = "accountPanel";
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, "lblAccount");
            this.lblAccount.Name = "lblAccount";
            // 
            // accountComboBox
            // 
            resources.ApplyResources(this.accountComboBox, "accountComboBox");
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.Enter += new System.EventHandler(this.pane_Enter);
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn,
            this.sizeColumn,
            this.typeColumn,
            this.modifiedColumn});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            this.listView.Enter += new System.EventHandler(this.pane_Enter);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // sizeColumn
            // 
            resources.ApplyResources(this.sizeColumn, "sizeColumn");
            // 
            // typeColumn
            // 
            resources.ApplyResources(this.typeColumn, "typeColumn");
            // 
            // modifiedColumn
            // 
            resources.ApplyResources(this.modifiedColumn, "modifiedColumn");
            // rightAccountPanel
            // 
            resources.ApplyResources(this.rightAccountPanel, "rightAccountPanel");
            this.rightAccountPanel.Controls.Add(this.rightAccountComboBox);
            this.rightAccountPanel.Controls.Add(this.rightLblAccount);
            this.rightAccountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rightAccountPanel.Name = "rightAccountPanel";
            // 
            // rightLblAccount
            // 
            resources.ApplyResources(this.rightLblAccount, "rightLblAccount");
            this.rightLblAccount.Name = "rightLblAccount";
            // 
            // rightAccountComboBox
            // 
            resources.ApplyResources(this.rightAccountComboBox, "rightAccountComboBox");
            this.rightAccountComboBox.Name = "rightAccountComboBox";
            this.rightAccountComboBox.Enter += new System.EventHandler(this.pane_Enter);
            // 
            // rightListView
            // 
            resources.ApplyResources(this.rightListView, "rightListView");
            this.rightListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.rightNameColumn,
            this.rightSizeColumn,
            this.rightTypeColumn,
            this.rightModifiedColumn});
            this.rightListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightListView.FullRowSelect = true;
            this.rightListView.HideSelection = false;
            this.rightListView.Name = "rightListView";
            this.rightListView.UseCompatibleStateImageBehavior = false;
            this.rightListView.View = System.Windows.Forms.View.Details;
            this.rightListView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            this.rightListView.Enter += new System.EventHandler(this.pane_Enter);
            // 
            // rightNameColumn
            // 
            resources.ApplyResources(this.rightNameColumn, "nameColumn");
            // 
            // rightSizeColumn
            // 
            resources.ApplyResources(this.rightSizeColumn, "sizeColumn");
            // 
            // rightTypeColumn
            // 
            resources.ApplyResources(this.rightTypeColumn, "typeColumn");
            // 
            // rightModifiedColumn
            // 
            resources.ApplyResources(this.rightModifiedColumn, "modifiedColumn");
            // 
            // queuePanel
            // 
            this.queuePanel.Controls.Add(this.queueListView);
            this.queuePanel.Controls.Add(this.queueErrorLabel);
            this.queuePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queuePanel.Name = "queuePanel";
            this.queuePanel.Visible = false;
            // 
            // queueListView
            // 
            resources.ApplyResources(this.queueListView, "queueListView");
            this.queueListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.queueTypeColumn,
            this.queueItemColumn,
            this.queueDestinationColumn,
            this.queueStatusColumn,
            this.queueErrorColumn});
            this.queueListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queueListView.FullRowSelect = true;
            this.queueListView.HideSelection = false;
            this.queueListView.MultiSelect = false;
            this.queueListView.Name = "queueListView";
            this.queueListView.UseCompatibleStateImageBehavior = false;
            this.queueListView.View = System.Windows.Forms.View.Details;
            this.queueListView.SelectedIndexChanged += new System.EventHandler(this.queueListView_SelectedIndexChanged);
            // 
            // queueTypeColumn
            // 
            resources.ApplyResources(this.queueTypeColumn, "queueTypeColumn");
            // 
            // queueItemColumn
            // 
            resources.ApplyResources(this.queueItemColumn, "queueItemColumn");
            // 
            // queueDestinationColumn
            // 
            resources.ApplyResources(this.queueDestinationColumn, "queueDestinationColumn");
            // 
            // queueStatusColumn
            // 
            resources.ApplyResources(this.queueStatusColumn, "queueStatusColumn");
            // 
            // queueErrorColumn
            // 
            resources.ApplyResources(this.queueErrorColumn, "queueErrorColumn");
            // 
            // queueErrorLabel
            // 
            resources.ApplyResources(this.queueErrorLabel, "queueErrorLabel");
            this.queueErrorLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.queueErrorLabel.Icon = global::TorbeRo.Explorer.Console.Properties.Resources.error;
            this.queueErrorLabel.Name = "queueErrorLabel";
            this.queueErrorLabel.Visible = false;
            // 
            // ExplorerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.queuePanel);
            this.Controls.Add(this.promoControl);
            this.Controls.Add(this.tabStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ExplorerForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExplorerForm_FormClosing);
            this.Shown += new System.EventHandler(this.ExplorerForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabStrip.ResumeLayout(false);
            this.tabStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.accountPanel.ResumeLayout(false);
            this.rightAccountPanel.ResumeLayout(false);
            this.queuePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newBucketMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newVaultMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newContainerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publicPrivateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem containerAccessMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storageAnalyticsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setHttpHeadersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webUrlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lifecycleRulesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectLockMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreStorageClassMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem cloudFrontMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iamMenuItem;
        private System.Windows.Forms.ToolStripMenuItem policyWizardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRoleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadRulesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem httpHeadersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountsMenu;
        private System.Windows.Forms.ToolStripMenuItem accountRegistrationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addExternalBucketMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aclMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addressBookMenuItem;
        private System.Windows.Forms.ToolStripMenuItem securityAssessmentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToGlacierMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getInventoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jobStatusMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrievalPoliciesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportIssueMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpSeparator;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newVersionMenuItem;
        private TorbeRo.Explorer.Console.Controls.PromoControl promoControl;
        private System.Windows.Forms.Panel accountPanel;
        private System.Windows.Forms.Label lblAccount;
        private TorbeRo.Explorer.Console.Controls.AccountComboBox accountComboBox;
        private SortableListView listView;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader sizeColumn;
        private System.Windows.Forms.ColumnHeader typeColumn;
        private System.Windows.Forms.ColumnHeader modifiedColumn;
        private System.Windows.Forms.ToolStripSeparator transferSeparator;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favoritesMenu;
        private System.Windows.Forms.ToolStripMenuItem addFavoriteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem organizeFavoritesMenuItem;
        private System.Windows.Forms.ToolStripSeparator favoritesSeparator;
        private System.Windows.Forms.ToolStripMenuItem syncFoldersMenuItem;
        private System.Windows.Forms.ToolStrip tabStrip;
        private LabelTab newTabItem;
        private StatusTab statusTab;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel rightAccountPanel;
        private System.Windows.Forms.Label rightLblAccount;
        private TorbeRo.Explorer.Console.Controls.AccountComboBox rightAccountComboBox;
        private SortableListView rightListView;
        private System.Windows.Forms.ColumnHeader rightNameColumn;
        private System.Windows.Forms.ColumnHeader rightSizeColumn;
        private System.Windows.Forms.ColumnHeader rightTypeColumn;
        private System.Windows.Forms.ColumnHeader rightModifiedColumn;
        private System.Windows.Forms.Panel queuePanel;
        private DoubleBufferedListView queueListView;
        private System.Windows.Forms.ColumnHeader queueTypeColumn;
        private System.Windows.Forms.ColumnHeader queueItemColumn;
        private System.Windows.Forms.ColumnHeader queueDestinationColumn;
        private System.Windows.Forms.ColumnHeader queueStatusColumn;
        private System.Windows.Forms.ColumnHeader queueErrorColumn;
        private TorbeRo.Explorer.Console.Controls.ImageAndLabel queueErrorLabel;
        private System.Windows.Forms.ToolStripSeparator settingsSeparator;
        private System.Windows.Forms.ToolStripMenuItem exportSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterPasswordMenuItem;
    }
}
