/*
 * Shows the CloudFront distributions of a chosen S3-type account in a grid with a details pane,
 * and runs create, edit, delete, invalidation and invalidation-list actions on the selected row.
 * The constructor builds the controls, turns the commands off and fills the account combo box.
 * Choosing an account sets Account, which turns the commands on, loads the distributions into the
 * grid and keeps the combo box in step. Every row action turns the selected row's index into an
 * entry of the grid's CloudFrontViewList data source, so grid rows and list entries must stay in
 * the same order. Invalidation and deletion are sent as CommandRequest objects through
 * CommandExecutor, not called on the client directly.
 */
using TorbeRo.Base;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.CloudFront
{
    public class CloudFrontManager : BaseDialog
    {
        /// <summary>
        /// Suffix that marks an origin as a bucket in VerifyDistribution; it is cut off to get the
        /// bucket name.
        /// </summary>
        private static string appMark = StringTable.AppMark();

        /// <summary>
        /// Kept in the same order as the accountsComboBox items, so a combo index is also an index
        /// into this list; LoadAccounts rebuilds both together.
        /// </summary>
        private List<CloudFrontClient> cloudFrontAccounts;
        /// <summary>
        /// The chosen account; it is null until one is chosen, and most actions dereference it.
        /// </summary>
        private CloudAccount accountOptions;

        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton createDistributionButton;
        private ToolStripButton distributionPropertiesButton;
        private ToolStripButton refreshButton;
        private MouseWheelComboBox accountsComboBox;
        private ToolStripLabel accountLabel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ImageList imageList;
        private ContextMenuStrip distributionViewCtxMenu;
        internal ToolStripMenuItem editMenuItem;
        internal ToolStripMenuItem deleteMenuItem;
        internal ToolStripMenuItem createMenuItem;
        private ToolStripButton editDistributionButton;
        private ToolStripButton deleteDistributionButton;
        private SplitContainer dataViewSplitContainer;
        private DataGridView distributionsGridView;
        private DistributionViewer cachedDetailsView;
        private TabControl tabControl;
        private TabPage cloudFrontTabPage;
        private Label distributionsBorderLabel;
        private Label detailsBorderLabel;
        private DataGridViewImageColumn iconColumn;
        private DataGridViewTextBoxColumn textColumn1;
        private DataGridViewTextBoxColumn textColumn2;
        private DataGridViewTextBoxColumn textColumn3;
        private DataGridViewTextBoxColumn textColumn4;
        private DataGridViewTextBoxColumn textColumn5;
        private DataGridViewTextBoxColumn textColumn6;
        private DataGridViewTextBoxColumn textColumn7;
        private DataGridViewTextBoxColumn textColumn8;
        private ToolStripButton verifyDistributionButton;
        private ToolStripMenuItem verifyDistributionContextMenu;
        private ToolStripButton distributionLoggingButton;
        private ToolStripMenuItem distributionLoggingContextMenu;

        /// <summary>
        /// Setting stores the account and switches the toolbar commands on or off. A non-null value
        /// also reloads the grid and moves the combo box to the matching entry.
        /// </summary>
        public CloudAccount Account
        {
            get
            {
                return accountOptions;
            }
            set
            {
                accountOptions = value;
                SetEnabledState(value != null);
                if (value != null)
                {
                    PopulateDistribution();
                    // The handler is detached while the index is set, because otherwise
                    // AccountSelectionChanged would fire and set Account again, loading the grid
                    // twice. If value is not in the list, IndexOf gives -1 and the combo box shows
                    // no selection.
                    accountsComboBox.SelectedIndexChanged -= AccountSelectionChanged;
                    accountsComboBox.SelectedIndex = cloudFrontAccounts.IndexOf(value as CloudFrontClient);
                    accountsComboBox.SelectedIndexChanged += AccountSelectionChanged;
                }
            }
        }

        /// <summary>
        /// The wizard callers cast this to BucketInfo. With no account set it throws, and those
        /// callers make the call inside their try blocks.
        /// </summary>
        public FolderItem GetAccountInfo
        {
            get
            {
                return accountOptions.GetRoot();
            }
        }

        public CloudFrontManager()
        {
            InitializeComponent();
            WireUpUiEvents();

            // Keeps the details pane at least 150 pixels in size whatever the splitter position.
            dataViewSplitContainer.Panel2MinSize = 150;
            distributionPropertiesButton.Visible = false;
            // Commands stay off until an account comes in through the combo box or the Account
            // setter.
            SetEnabledState(false);
            // The combo box is filled only here, so its item order matches cloudFrontAccounts from
            // the start. Adding items selects none, so no account loads yet.
            LoadAccounts();
        }

        private void WireUpUiEvents()
        {
            accountsComboBox.SelectedIndexChanged += AccountSelectionChanged;
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            TabPage tabPage = e.TabPage;
        }
        private void LoadAccounts()
        {
            ErrorLogger.Debug(StringTable.LoadAccountsTrace());
            cloudFrontAccounts = new List<CloudFrontClient>();
            accountsComboBox.Items.Clear();

            // A profile is kept only if its settings exist, it is a CloudFrontClient and its cloud
            // type is S3; any other profile is skipped silently.
            foreach (CloudAccount profile in OptionsFactory.Factory.Instances)
            {
                // if profile uses AWSCloudFront
                if (profile.GetSettings() != null && profile is CloudFrontClient cloudFrontOption &&
                    profile.GetSettings().CloudType == CloudType.S3)
                {
                    // Both appends happen together, which keeps the combo index and the list index
                    // aligned.
                    cloudFrontAccounts.Add(cloudFrontOption);
                    accountsComboBox.Items.Add(profile.GetSettings().Name);
                }
            }
        }

        /// <summary>
        /// Switches the account-level commands together. Edit and delete are only ever turned off
        /// here; DistributionsGridView_SelectionChanged turns them on, because they need a selected
        /// row.
        /// </summary>
        private void SetEnabledState(bool enabled)
        {
            createDistributionButton.Enabled =
            distributionPropertiesButton.Enabled =
            refreshButton.Enabled =
            verifyDistributionButton.Enabled = enabled;

            if (!enabled)
            {
                editDistributionButton.Enabled = deleteDistributionButton.Enabled = false;
            }
        }

        private void PopulateDistribution()
        {
            // Gets a client for the current account. The view list is built from its distributions
            // and given the log map before it is bound, so the grid receives the finished list.
            // Refresh and F5 also reuse this method.
            var accountManager = CloudFrontClientFactory.GetClient(accountOptions);
            CloudFrontViewList sdVu = new CloudFrontViewList(accountManager.GetAllDistributions());

            // write dictionary into DataSource
            var distributionMap = accountManager.GetAllDistributionLogs();
            sdVu.AddViews(distributionMap);
            distributionsGridView.DataSource = sdVu;
        }

        private void CreateDistributionMenu()
        {
            try
            {
                // Opens the wizard for a new distribution with no bucket node. A failure while
                // building or showing it is logged and reported, and the manager stays open.
                DistributionWizard wizard = new DistributionWizard((BucketInfo)GetAccountInfo, (BucketNode)null);
                this.Cursor = Cursors.Default;
                wizard.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ErrorLogger.Error(StringTable.CriticalErrorMessage(), exception);
                MessageBox.Show(this, exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void Refresh_CF_Click(object sender, EventArgs e)
        {
            PopulateDistribution();
        }
        private void AccountSelectionChanged(object sender, EventArgs args)
        {
            try
            {
                // The combo index goes straight into cloudFrontAccounts, so an index of -1 or past
                // the end throws. That exception, or any from the Account setter such as a failed
                // load, is shown and leaves the commands off.
                Account = cloudFrontAccounts[accountsComboBox.SelectedIndex];
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetEnabledState(false);
            }
        }

        private void VerifyDistribution(object sender, EventArgs e)
        {
            // Under a freeware license only the OnlyProInvalidation notice appears and nothing is
            // sent.
            if (LicenseManager2<ProductLicense>.IsFreeware())
            {
                OnlyProInvalidation.ShowInvalidation(this);
                return;
            }

            try
            {
                // With no selected row nothing happens, not even the confirmation.
                if (distributionsGridView.SelectedRows.Count > 0)
                {
                    if (MessageBox.Show(this, Resources.strInvalidationDistributionConfirmation, this.Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    // The first selected cell's row index picks the entry in the bound list. This
                    // works only while the grid shows the list in its own order.
                    ICloudFrontView selectedDistribution = ((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex];

                    List<CloudItem> customOriginList = new List<CloudItem>();
                    string[] userCustomOriginPaths = null;
                    // Example: an origin of "media" followed by appMark becomes "media". That
                    // bucket is looked up and placed in the item list, and no paths are given. Any
                    // other origin is a custom one, and the user types paths; cancelling or
                    // entering no lines stops without sending anything.
                    if (selectedDistribution.Origin.EndsWith(appMark))
                    {
                        string tempOrigin = selectedDistribution.Origin.Substring(0,
                            selectedDistribution.Origin.Length - appMark.Length);

                        FolderItem tempBucketAccount = ((CloudFrontClient)accountOptions).GetBucket(tempOrigin);
                        customOriginList.Add(tempBucketAccount);
                    }
                    else
                    {
                        var linesDialog = new LinesDialog();
                        linesDialog.DescriptionText = Resources.strCustomOriginInvalidationDescription;
                        linesDialog.Text = Resources.strCustomOriginInvalidation;
                        linesDialog.SetImage(Resources.bucket_acl);
                        if (linesDialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        userCustomOriginPaths = linesDialog.Lines;
                        if (userCustomOriginPaths.Length == 0)
                        {
                            return;
                        }
                    }

                    // The parameters carry the distribution id, the account and, for custom
                    // origins, the typed paths. The command carries the bucket list (empty for
                    // custom origins) and the account root, and the executor runs it through the
                    // factory picked by command type.
                    InvalidationParams creator = new InvalidationParams(selectedDistribution.GetDistributionID(), accountOptions as CloudFrontClient, userCustomOriginPaths);
                    CloudCommand command = new CommandRequest(customOriginList, CommandType.CreateInvalidation, accountOptions.GetRoot(), null, creator);
                    CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(command.GetCommandType(), null, null), command, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CreateDistributionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateDistributionMenu();
        }

        private void DistributionPropertiesButton_Click(object sender, EventArgs e)
        {
            // Without a selection the wizard is not opened.
            if (distributionsGridView.SelectedCells.Count == 0)
            {
                return;
            }

            ICloudFrontView selectedDistribution = ((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex];

            try
            {
                // Opens the wizard with true plus the selected distribution's id and streaming
                // flag.
                DistributionWizard d = new DistributionWizard((BucketInfo)GetAccountInfo, (BucketNode)null, true, selectedDistribution.GetDistributionID(), selectedDistribution.IsStreaming);
                d.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ErrorLogger.Error(StringTable.CriticalErrorMessage(), exception);
                MessageBox.Show(this, exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DeleteDistributionButton_Click(object sender, EventArgs e)
        {
            // The confirmation comes before the selection check, and No is the default button, so
            // pressing Enter alone declines.
            if (MessageBox.Show(this, Resources.strDeleteDistribution, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                if (distributionsGridView.SelectedRows.Count > 0)
                {
                    ICloudFrontView selectedDistribution = ((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex];
                    string id = selectedDistribution.GetDistributionID();

                    CommandOptionsBase deleter = new CommandOptionsBase(accountOptions as CloudFrontClient, id);

                    // A streaming distribution needs a different command type than an S3 one. The
                    // item list is empty, so the factory lookup below gets null as its source
                    // item.
                    var command = new CommandRequest(
                        new List<CloudItem>(),
                        selectedDistribution.IsStreaming ? CommandType.DeleteStreamingDistribution : CommandType.DeleteDistribution,
                        accountOptions.GetRoot(),
                        null,
                        deleter);

                    CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(command.GetCommandType(), command.FilesFrom?.Count > 0 ? command.FilesFrom[0] : null, command.Destination), command, true);

                    // The current cell is cleared before the entry leaves the bound list, so the
                    // grid holds no current cell on the row being removed. The row is dropped
                    // locally instead of the list being reloaded.
                    distributionsGridView.CurrentCell = null;
                    ((CloudFrontViewList)distributionsGridView.DataSource).RemoveView(selectedDistribution);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DistributionLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Under a freeware license the OnlyProVersionCloudFront dialog is shown and disposed
            // by the using block.
            if (LicenseManager2<ProductLicense>.IsFreeware())
            {
                using (var dialog = new OnlyProVersionCloudFront())
                {
                    dialog.ShowDialog(this);
                }
                return;
            }

            // Opens InvalidationList for the selected distribution's id under the current account.
            // Its button and menu item are turned on only while a non-streaming row is selected.
            ICloudFrontView selectedDistribution = ((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex];
            InvalidationList d = new InvalidationList();
            d.Account = accountOptions as CloudFrontClient;
            d.DistributionId = selectedDistribution.GetDistributionID();
            d.ShowDialog(this);
        }

        private void DistributionsGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Example: with FullRowSelect and nine columns, one selected row counts as nine cells.
            // So Count > 1 is true whenever a row is selected and false when none is.
            editDistributionButton.Enabled = deleteDistributionButton.Enabled = distributionsGridView.SelectedCells.Count > 1;

            // Logging and verify are allowed only for a non-streaming row; with no row selected
            // both are off.
            bool loggingAbilty = false;
            if (distributionsGridView.SelectedRows.Count > 0)
            {
                loggingAbilty = !((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex].IsStreaming;
            }

            distributionLoggingContextMenu.Enabled = distributionLoggingButton.Enabled = loggingAbilty;
            verifyDistributionContextMenu.Enabled = verifyDistributionButton.Enabled = loggingAbilty;

            // Fetches the full distribution from the client on every selection change, as S3 or
            // streaming according to the flag, and shows it in the details pane. With no selection
            // the pane keeps what it last showed.
            if (distributionsGridView.SelectedCells.Count > 1)
            {
                ICloudFrontView selectedDistribution = ((CloudFrontViewList)distributionsGridView.DataSource)[distributionsGridView.SelectedCells[0].RowIndex];

                string id = selectedDistribution.GetDistributionID();
                bool isStreaming = selectedDistribution.IsStreaming;
                var accountManager = CloudFrontClientFactory.GetClient(accountOptions);
                CustomOriginInfo awsDist;
                if (!isStreaming)
                {
                    awsDist = accountManager.GetS3Distribution(id);
                }
                else
                {
                    awsDist = accountManager.GetStreamingDistribution(id);
                }
                cachedDetailsView.Distribution = awsDist;
            }
        }

        private void DistributionsGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Apps or Shift+F10 open the context menu at the bottom-left corner of the selected
            // row. The point is converted to screen coordinates because Show takes screen points.
            if (e.KeyCode == Keys.Apps || (e.Shift && e.KeyCode == Keys.F10))
            {
                if (distributionsGridView.SelectedRows.Count < 1)
                {
                    return;
                }

                Rectangle rect = distributionsGridView.GetRowDisplayRectangle(distributionsGridView.SelectedRows[0].Index, true);
                Point pt = new Point(rect.Left, rect.Bottom);
                Point ptScreen = distributionsGridView.PointToScreen(pt);
                distributionViewCtxMenu.Show(ptScreen);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete takes the same confirmation path as the button, and Handled stops the key
                // from being processed further.
                this.DeleteDistributionButton_Click(sender, System.EventArgs.Empty);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Return && e.Alt) || (e.KeyCode == Keys.F4 && !e.Alt))
            {
                // Alt+Enter or a plain F4 open the properties wizard; Alt+F4 is left out.
                this.DistributionPropertiesButton_Click(sender, System.EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F5)
            {
                PopulateDistribution();
            }
        }

        private void DistributionsGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-button releases open the menu.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // Header clicks give row index -1 and are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= distributionsGridView.Rows.Count)
            {
                return;
            }
            // The clicked row is selected first, so the menu acts on it and SelectionChanged
            // updates the buttons and details. Because MultiSelect is off, this replaces the
            // earlier selection.
            distributionsGridView.Rows[e.RowIndex].Selected = true;
            distributionViewCtxMenu.Show(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Handling the event with an empty body stops the grid from showing its default error
        /// dialog, so data errors are ignored.
        /// </summary>
        private void DistributionsGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container, which owns the image list and the context menu, and
        /// then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layouts are suspended, each control gets its text and layout from resource keys supplied
        /// by StringTable, handlers are attached, and layouts are resumed at the end. Grid columns
        /// bind through DataPropertyName to properties of the view list entries. The base dialog's
        /// OK, Cancel and bottom line also get their resources here. tabControl is given child
        /// index 0 last, so it ends up in front of toolStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CloudFrontManager));
            DataGridViewCellStyle wrappedCellStyle = new DataGridViewCellStyle();
            this.imageList = new ImageList(this.components);
            this.toolStrip = new ToolStrip();
            this.createDistributionButton = new ToolStripButton();
            this.editDistributionButton = new ToolStripButton();
            this.deleteDistributionButton = new ToolStripButton();
            this.verifyDistributionButton = new ToolStripButton();
            this.distributionLoggingButton = new ToolStripButton();
            this.distributionPropertiesButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.refreshButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.accountLabel = new ToolStripLabel();
            this.accountsComboBox = new MouseWheelComboBox();
            this.distributionViewCtxMenu = new ContextMenuStrip(this.components);
            this.createMenuItem = new ToolStripMenuItem();
            this.editMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.verifyDistributionContextMenu = new ToolStripMenuItem();
            this.distributionLoggingContextMenu = new ToolStripMenuItem();
            this.dataViewSplitContainer = new SplitContainer();
            this.distributionsBorderLabel = new Label();
            this.distributionsGridView = new DataGridView();
            this.iconColumn = new DataGridViewImageColumn();
            this.textColumn1 = new DataGridViewTextBoxColumn();
            this.textColumn2 = new DataGridViewTextBoxColumn();
            this.textColumn3 = new DataGridViewTextBoxColumn();
            this.textColumn4 = new DataGridViewTextBoxColumn();
            this.textColumn5 = new DataGridViewTextBoxColumn();
            this.textColumn6 = new DataGridViewTextBoxColumn();
            this.textColumn7 = new DataGridViewTextBoxColumn();
            this.textColumn8 = new DataGridViewTextBoxColumn();
            this.detailsBorderLabel = new Label();
            this.cachedDetailsView = new DistributionViewer();
            this.tabControl = new TabControl();
            this.cloudFrontTabPage = new TabPage();
            this.toolStrip.SuspendLayout();
            this.distributionViewCtxMenu.SuspendLayout();
            this.dataViewSplitContainer.Panel1.SuspendLayout();
            this.dataViewSplitContainer.Panel2.SuspendLayout();
            this.dataViewSplitContainer.SuspendLayout();
            ((ISupportInitialize)this.distributionsGridView).BeginInit();
            this.tabControl.SuspendLayout();
            this.cloudFrontTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.GetString435());
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, StringTable.GetString436());
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString586());
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.GetString613());
            this.imageList.Images.SetKeyName(1, StringTable.GetString614());
            this.imageList.Images.SetKeyName(2, StringTable.GetString615());
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.createDistributionButton,
                this.editDistributionButton,
                this.deleteDistributionButton,
                this.verifyDistributionButton,
                this.distributionLoggingButton,
                this.distributionPropertiesButton,
                this.toolStripSeparator1,
                this.refreshButton,
                this.toolStripSeparator2,
                this.accountLabel,
                this.accountsComboBox});
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip, StringTable.ToolStripName());
            this.toolStrip.Name = StringTable.ToolStripName();
            // 
            // createDistributionButton
            // 
            this.createDistributionButton.Image = Resources.new_distribution;
            this.createDistributionButton.Name = StringTable.CreateDistributionButtonName();
            resources.ApplyResources(this.createDistributionButton, StringTable.CreateDistributionButtonName());
            this.createDistributionButton.Click += new EventHandler(this.CreateDistributionToolStripMenuItem_Click);
            // 
            // editDistributionButton
            // 
            resources.ApplyResources(this.editDistributionButton, StringTable.EditDistributionButtonName());
            this.editDistributionButton.Image = Resources.distribution;
            this.editDistributionButton.Name = StringTable.EditDistributionButtonName();
            this.editDistributionButton.Click += new EventHandler(this.DistributionPropertiesButton_Click);
            // 
            // deleteDistributionButton
            // 
            resources.ApplyResources(this.deleteDistributionButton, StringTable.DeleteDistributionButtonName());
            this.deleteDistributionButton.Image = Resources.delete_distribution;
            this.deleteDistributionButton.Name = StringTable.DeleteDistributionButtonName();
            this.deleteDistributionButton.Click += new EventHandler(this.DeleteDistributionButton_Click);
            // 
            // verifyDistributionButton
            // 
            resources.ApplyResources(this.verifyDistributionButton, StringTable.VerifyDistributionButtonName());
            this.verifyDistributionButton.Image = Resources.compare16;
            this.verifyDistributionButton.Name = StringTable.VerifyDistributionButtonName();
            this.verifyDistributionButton.Click += new EventHandler(this.VerifyDistribution);
            // 
            // distributionLoggingButton
            // 
            resources.ApplyResources(this.distributionLoggingButton, StringTable.DistributionLoggingButtonName());
            this.distributionLoggingButton.Image = Resources.DistributionLogging;
            this.distributionLoggingButton.Name = StringTable.DistributionLoggingButtonName();
            this.distributionLoggingButton.Click += new EventHandler(this.DistributionLoggingToolStripMenuItem_Click);
            // 
            // distributionPropertiesButton
            // 
            this.distributionPropertiesButton.Image = Resources.properties;
            this.distributionPropertiesButton.Name = StringTable.DistributionPropertiesButtonName();
            resources.ApplyResources(this.distributionPropertiesButton, StringTable.DistributionPropertiesButtonName());
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.FirstSeparatorName();
            resources.ApplyResources(this.toolStripSeparator1, StringTable.FirstSeparatorName());
            // 
            // refreshButton
            // 
            this.refreshButton.Image = Resources.refresh4;
            this.refreshButton.Name = StringTable.RefreshButtonName();
            resources.ApplyResources(this.refreshButton, StringTable.RefreshButtonName());
            this.refreshButton.Click += new EventHandler(this.Refresh_CF_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.SecondSeparatorName();
            resources.ApplyResources(this.toolStripSeparator2, StringTable.SecondSeparatorName());
            // 
            // accountLabel
            // 
            this.accountLabel.Name = StringTable.AccountLabelName();
            this.accountLabel.Padding = new Padding(0, 5, 0, 0);
            resources.ApplyResources(this.accountLabel, StringTable.AccountLabelName());
            // 
            // accountsComboBox
            // 
            this.accountsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.accountsComboBox.Name = StringTable.AccountsComboBoxName();
            resources.ApplyResources(this.accountsComboBox, StringTable.AccountsComboBoxName());
            // 
            // distributionViewCtxMenu
            // 
            this.distributionViewCtxMenu.Items.AddRange(new ToolStripItem[] {
                this.createMenuItem,
                this.editMenuItem,
                this.deleteMenuItem,
                this.verifyDistributionContextMenu,
                this.distributionLoggingContextMenu});
            this.distributionViewCtxMenu.Name = StringTable.ContextMenuName();
            resources.ApplyResources(this.distributionViewCtxMenu, StringTable.ContextMenuName());
            // 
            // createMenuItem
            // 
            this.createMenuItem.Image = Resources.new_distribution;
            this.createMenuItem.Name = StringTable.CreateMenuItemName();
            resources.ApplyResources(this.createMenuItem, StringTable.CreateMenuItemName());
            this.createMenuItem.Click += new EventHandler(this.CreateDistributionToolStripMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = StringTable.EditMenuItemName();
            resources.ApplyResources(this.editMenuItem, StringTable.EditMenuItemName());
            this.editMenuItem.Click += new EventHandler(this.DistributionPropertiesButton_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = Resources.delete;
            this.deleteMenuItem.Name = StringTable.DeleteMenuItemName();
            resources.ApplyResources(this.deleteMenuItem, StringTable.DeleteMenuItemName());
            this.deleteMenuItem.Click += new EventHandler(this.DeleteDistributionButton_Click);
            // 
            // verifyDistributionContextMenu
            // 
            this.verifyDistributionContextMenu.Image = Resources.compare16;
            this.verifyDistributionContextMenu.Name = StringTable.VerifyMenuItemName();
            resources.ApplyResources(this.verifyDistributionContextMenu, StringTable.VerifyMenuItemName());
            this.verifyDistributionContextMenu.Click += new EventHandler(this.VerifyDistribution);
            // 
            // distributionLoggingContextMenu
            // 
            this.distributionLoggingContextMenu.Image = Resources.DistributionLogging;
            this.distributionLoggingContextMenu.Name = StringTable.LoggingMenuItemName();
            resources.ApplyResources(this.distributionLoggingContextMenu, StringTable.LoggingMenuItemName());
            this.distributionLoggingContextMenu.Click += new EventHandler(this.DistributionLoggingToolStripMenuItem_Click);
            // 
            // dataViewSplitContainer
            // 
            resources.ApplyResources(this.dataViewSplitContainer, StringTable.SplitContainerName());
            this.dataViewSplitContainer.Name = StringTable.SplitContainerName();
            this.dataViewSplitContainer.Panel1.Controls.Add(this.distributionsBorderLabel);
            this.dataViewSplitContainer.Panel1.Controls.Add(this.distributionsGridView);
            this.dataViewSplitContainer.Panel2.Controls.Add(this.detailsBorderLabel);
            this.dataViewSplitContainer.Panel2.Controls.Add(this.cachedDetailsView);
            // 
            // distributionsBorderLabel
            // 
            this.distributionsBorderLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.distributionsBorderLabel, StringTable.DistributionsBorderLabelName());
            this.distributionsBorderLabel.Name = StringTable.DistributionsBorderLabelName();
            // 
            // distributionsGridView
            // 
            this.distributionsGridView.AllowUserToAddRows = false;
            this.distributionsGridView.AllowUserToResizeRows = false;
            this.distributionsGridView.BackgroundColor = SystemColors.Window;
            this.distributionsGridView.BorderStyle = BorderStyle.Fixed3D;
            this.distributionsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.distributionsGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.iconColumn,
                this.textColumn1,
                this.textColumn2,
                this.textColumn3,
                this.textColumn4,
                this.textColumn5,
                this.textColumn6,
                this.textColumn7,
                this.textColumn8});
            resources.ApplyResources(this.distributionsGridView, StringTable.DistributionsGridName());
            this.distributionsGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.distributionsGridView.GridColor = SystemColors.GrayText;
            this.distributionsGridView.MultiSelect = false;
            this.distributionsGridView.Name = StringTable.DistributionsGridName();
            this.distributionsGridView.ReadOnly = true;
            this.distributionsGridView.RowHeadersVisible = false;
            this.distributionsGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.distributionsGridView.RowTemplate.Height = 20;
            this.distributionsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.distributionsGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(this.DistributionsGridView_CellMouseUp);
            this.distributionsGridView.DataError += new DataGridViewDataErrorEventHandler(this.DistributionsGridView_DataError);
            this.distributionsGridView.SelectionChanged += new EventHandler(this.DistributionsGridView_SelectionChanged);
            this.distributionsGridView.KeyDown += new KeyEventHandler(this.DistributionsGridView_KeyDown);
            // 
            // iconColumn
            // 
            this.iconColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.iconColumn.DataPropertyName = StringTable.IconPropertyName();
            this.iconColumn.Frozen = true;
            this.iconColumn.HeaderText = Resources.strEmpty;
            resources.ApplyResources(this.iconColumn, StringTable.IconColumnName());
            this.iconColumn.Name = StringTable.IconColumnName();
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = DataGridViewTriState.False;
            // 
            // textColumn1
            // 
            this.textColumn1.DataPropertyName = StringTable.Column1PropertyName();
            resources.ApplyResources(this.textColumn1, StringTable.Column1Name());
            this.textColumn1.Name = StringTable.Column1Name();
            this.textColumn1.ReadOnly = true;
            // 
            // textColumn2
            // 
            this.textColumn2.DataPropertyName = StringTable.Column2PropertyName();
            resources.ApplyResources(this.textColumn2, StringTable.Column2Name());
            this.textColumn2.Name = StringTable.Column2Name();
            this.textColumn2.ReadOnly = true;
            // 
            // textColumn3
            // 
            this.textColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.textColumn3.DataPropertyName = StringTable.Column3PropertyName();
            wrappedCellStyle.WrapMode = DataGridViewTriState.True;
            this.textColumn3.DefaultCellStyle = wrappedCellStyle;
            resources.ApplyResources(this.textColumn3, StringTable.Column3Name());
            this.textColumn3.Name = StringTable.Column3Name();
            this.textColumn3.ReadOnly = true;
            // 
            // textColumn4
            // 
            this.textColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.textColumn4.DataPropertyName = StringTable.Column4PropertyName();
            resources.ApplyResources(this.textColumn4, StringTable.Column4Name());
            this.textColumn4.Name = StringTable.Column4Name();
            this.textColumn4.ReadOnly = true;
            // 
            // textColumn5
            // 
            this.textColumn5.DataPropertyName = StringTable.Column5PropertyName();
            resources.ApplyResources(this.textColumn5, StringTable.Column5Name());
            this.textColumn5.Name = StringTable.Column5Name();
            this.textColumn5.ReadOnly = true;
            // 
            // textColumn6
            // 
            this.textColumn6.DataPropertyName = StringTable.Column6PropertyName();
            resources.ApplyResources(this.textColumn6, StringTable.Column6Name());
            this.textColumn6.Name = StringTable.Column6Name();
            this.textColumn6.ReadOnly = true;
            // 
            // textColumn7
            // 
            this.textColumn7.DataPropertyName = StringTable.Column7PropertyName();
            resources.ApplyResources(this.textColumn7, StringTable.Column7Name());
            this.textColumn7.Name = StringTable.Column7Name();
            this.textColumn7.ReadOnly = true;
            // 
            // textColumn8
            // 
            this.textColumn8.DataPropertyName = StringTable.Column8PropertyName();
            resources.ApplyResources(this.textColumn8, StringTable.Column8Name());
            this.textColumn8.Name = StringTable.Column8Name();
            this.textColumn8.ReadOnly = true;
            // 
            // detailsBorderLabel
            // 
            this.detailsBorderLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.detailsBorderLabel, StringTable.DetailsBorderLabelName());
            this.detailsBorderLabel.Name = StringTable.DetailsBorderLabelName();
            // 
            // cachedDetailsView
            // 
            this.cachedDetailsView.BackColor = SystemColors.Control;
            this.cachedDetailsView.BorderStyle = BorderStyle.Fixed3D;
            this.cachedDetailsView.Distribution = null;
            resources.ApplyResources(this.cachedDetailsView, StringTable.DistributionViewerName());
            this.cachedDetailsView.Name = StringTable.DistributionViewerName();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.cloudFrontTabPage);
            resources.ApplyResources(this.tabControl, StringTable.TabControlName());
            this.tabControl.Name = StringTable.TabControlName();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selected += new TabControlEventHandler(this.TabControl_Selected);
            // 
            // cloudFrontTabPage
            // 
            this.cloudFrontTabPage.Controls.Add(this.dataViewSplitContainer);
            resources.ApplyResources(this.cloudFrontTabPage, StringTable.TabPageName());
            this.cloudFrontTabPage.Name = StringTable.TabPageName();
            this.cloudFrontTabPage.UseVisualStyleBackColor = true;
            // 
            // CloudFrontManager
            // 
            resources.ApplyResources(this, StringTable.CachedString6());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = StringTable.FormName();
            this.Controls.SetChildIndex(this.toolStrip, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.distributionViewCtxMenu.ResumeLayout(false);
            this.dataViewSplitContainer.Panel1.ResumeLayout(false);
            this.dataViewSplitContainer.Panel2.ResumeLayout(false);
            this.dataViewSplitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.distributionsGridView).EndInit();
            this.tabControl.ResumeLayout(false);
            this.cloudFrontTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
