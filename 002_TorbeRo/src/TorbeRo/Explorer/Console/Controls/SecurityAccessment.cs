/*
 * A user control that scans the containers of a selected cloud account for public access
 * permissions, lists each one with its status, and offers commands to remove public access.
 * Selecting an account or reloading puts the account and a fresh CancelToken into an ArrayList. A
 * separate thread then starts a BackgroundWorker, which loads permissions in batches and reports
 * partial arrays. Those arrays come back through Invoke-marshalled methods to fill the list, and
 * the final array is kept in results. Toolbar state, the context menu, sorting and the fix
 * commands all read results or the current selection. Permission commands re-enter through
 * OnCommandCompleted to reload only the affected editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using TorbeRo.Explorer.Console.Capacity;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Client;
using TorbeRo.Client.IO;
using TorbeRo.Client.Command;

using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls
{
    /// <summary>
    /// Checks the containers of a cloud account for public access permissions.
    /// </summary>
    public class SecurityAccessment : UserControl
    {
        /// <summary>
        /// Number of containers loaded between interim progress reports during an assessment.
        /// </summary>
        private const int ReportBatchSize = 4;
        /// <summary>
        /// Only root items of this type get an AclEditor and appear in the list.
        /// </summary>
        private const ObjectType ContainerObjectType = ObjectType.Bucket;
        /// <summary>
        /// Command used to remove public access. Completions of this command, or of
        /// UpdatePermissionsCommand, reload the affected permissions.
        /// </summary>
        private const CommandType SetPermissionsCommand = CommandType.SetPermissions;
        private const CommandType UpdatePermissionsCommand = CommandType.AmazonAddDescendantsPermissions;

        /// <summary>
        /// Occurs when the selected item is to be opened
        /// </summary>
        public event EventHandler AssessmentRequested;

        /// <summary>
        /// Occurs when the results are cleared
        /// </summary>
        public event EventHandler Cleared;

        /// <summary>
        /// Token of the latest assessment run. LoadResult replaces it, and the instance-changed
        /// handler cancels it to stop a scan early while keeping partial results.
        /// </summary>
        private CancelToken currentTask;
        private SortOrder sortOrder = SortOrder.Ascending;
        private BackgroundWorker assessmentWorker;
        /// <summary>
        /// Account last scanned. RefreshInstanceItems skips a rescan while the selection still
        /// equals it, and ReloadInstance clears it to force one.
        /// </summary>
        private CloudAccount lastInstance;
        /// <summary>
        /// Array most recently shown in the list, sorted in place. Sorting, the fix-all command and
        /// command completions all read it.
        /// </summary>
        private AclEditor[] results;

        /// <summary>
        /// Guards the swap of assessmentWorker, because StartWorker runs on a new thread for each
        /// load.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Signature UpdateItems uses to re-invoke itself on the UI thread with its arguments.
        /// </summary>
        private delegate void ItemsUpdateHandler(AclEditor[] items, int percent);

        public SecurityAccessment()
        {
            InitializeComponent();

            // In the designer, Initialize is skipped so panel events and toolbar disabling run
            // only at runtime.
            if (DisplayTextFormatter.IsDesignTime())
                return;

            Initialize();
        }

        private void Initialize()
        {
            instancePanel.ItemSelected += new ItemSelectedHandler(InstancePanel_ItemSelected);
            instancePanel.InstanceChanged += new EventHandler(InstancePanel_InstanceChanged);

            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            // Toolbar items stay disabled until an assessment reports results and
            // UpdateToolbarState enables them.
            foreach (object o in toolBar.Items)
                ((ToolStripItem)o).Enabled = false;
        }

        /// <summary>
        /// Cancels the current token, but not the BackgroundWorker. A running scan therefore stops
        /// at its next check and still completes with the containers loaded so far. Escape and
        /// ClearResults reuse this handler.
        /// </summary>
        void InstancePanel_InstanceChanged(object sender, EventArgs e)
        {
            if (currentTask != null)
                currentTask.Cancel();

            SetBusy(false);
            UpdateToolbarState();
        }

        /// <summary>
        /// Accepts either one account or a list. For a list, it tries each account in turn and
        /// stops at the first one the panel accepts as the selection.
        /// </summary>
        public void SetInstances(Object state)
        {
            if (state is CloudAccount)
                instancePanel.SelectInstance((CloudAccount)state);
            else if (state is List<CloudAccount>)
            {
                foreach (CloudAccount instance in (List<CloudAccount>)state)
                {
                    instancePanel.SelectInstance(instance);
                    if (instancePanel.SelectedInstance != null)
                        break;
                }
            }
        }

        /// <summary>
        /// Cancels the running assessment and clears the list
        /// </summary>
        public void ClearResults()
        {
            // Passes nulls because the handler ignores sender and arguments. The call cancels the
            // scan, clears the busy state and updates the toolbar before the list is emptied.
            this.InstancePanel_InstanceChanged(null, null);
            aclList.Items.Clear();

            if (Cleared != null)
                Cleared(this, EventArgs.Empty);
        }

        protected bool IsPanelBusy
        {
            get
            {
                return instancePanel.IsBusy;
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the busy state is applied before the method returns, even from
        /// a worker thread.
        /// </summary>
        protected void SetBusy(bool busy)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => SetBusyCore(busy)));
                return;
            }

            SetBusyCore(busy);
        }

        protected bool HasSelectedItems
        {
            get
            {
                return aclList.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Gets a list of permission editors related to the selected list items
        /// </summary>
        /// <returns></returns>
        protected List<AclEditor> GetSelectedItems()
        {
            // Items whose Tag is not an AclEditor are skipped, so the count can be lower than the
            // selected item count.
            var result = new List<AclEditor>();
            foreach (ListViewItem o in aclList.SelectedItems)
            {
                var item = o.Tag as AclEditor;
                if (item != null)
                    result.Add(item);
            }
            return result;
        }

        protected void RefreshInstanceItems()
        {
            if (instancePanel.SelectedInstance == null)
                return;

            // Reference comparison, so picking the same account again does not start a new scan.
            if (instancePanel.SelectedInstance == this.lastInstance)
                return;

            this.lastInstance = instancePanel.SelectedInstance;

            // An ArrayList is required because DoAssessment casts its argument to ArrayList. The
            // account is at index 0, and LoadResult appends the token as the last element.
            var list = new ArrayList();
            list.AddRange(new CloudAccount[] { instancePanel.SelectedInstance });

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => LoadResult(list)));
                return;
            }

            this.LoadResult(list);
        }

        void LoadResult(IList list)
        {
            // Clears the list and disables commands before the new scan, so stale editors from a
            // previous account cannot be acted on.
            foreach (ToolStripItem item in toolBar.Items)
                item.Enabled = false;

            aclList.BeginUpdate();
            aclList.Items.Clear();
            aclList.EndUpdate();

            // The previous run's token is cancelled before a new one is created, so an older scan
            // stops even if its worker is still running.
            if (currentTask != null)
            {
                currentTask.Cancel();
            }

            currentTask = new CancelToken();
            list.Add(currentTask);

            SetBusy(true);

            // If the thread cannot start, the busy state is reset before rethrowing so the panel
            // does not stay locked.
            try
            {
                var thread = new System.Threading.Thread(() => StartWorker(list));
                thread.Start();
            }
            catch
            {
                SetBusy(false);
                throw;
            }
        }

        /// <summary>
        /// Because the worker is created on a plain thread, its ProgressChanged and Completed
        /// events may arrive off the UI thread. UpdateItems and the other handlers marshal through
        /// Invoke for this reason.
        /// </summary>
        private void StartWorker(IList list)
        {
            lock (syncRoot)
            {
                BackgroundWorker previous = assessmentWorker;
                // A replaced worker is asked to cancel. DoAssessment then sets e.Cancel, and
                // Completed ignores that run's result.
                if (previous != null)
                    previous.CancelAsync();

                assessmentWorker = new BackgroundWorker();
                assessmentWorker.WorkerSupportsCancellation = true;
                assessmentWorker.WorkerReportsProgress = true;
                assessmentWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completed);
                assessmentWorker.ProgressChanged += new ProgressChangedEventHandler(Progress);
                assessmentWorker.DoWork += new DoWorkEventHandler(DoAssessment);
                assessmentWorker.RunWorkerAsync(list);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It builds one AclEditor per container and first reports them
        /// before any permissions load, so names appear at once. It then loads permissions one by
        /// one and reports the whole array after each batch. Any exception is stored as the result
        /// instead of being thrown.
        /// </summary>
        private static void DoAssessment(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            CloudAccount instance = null;

            try
            {
                var args = (ArrayList)e.Argument;
                instance = (CloudAccount)args[0];

                // The token is always the last element, so the account at index 0 and the token
                // can be found whatever else the list holds.
                var progress = (CancelToken)args[args.Count - 1];

                var items = instance.GetRoot().GetCloudItems();

                var acls = new List<AclEditor>();

                foreach (CloudItem item in items)
                {
                    if (item.ObjectType == ContainerObjectType)
                        acls.Add(new AclEditor(item));
                }

                if (!worker.CancellationPending && !progress.IsCanceled())
                    worker.ReportProgress(0, acls.ToArray());

                var start = 0;

                for (var i = 0; i < acls.Count; i++)
                {
                    if (worker.CancellationPending || progress.IsCanceled())
                        break;

                    acls[i].LoadPermissions();

                    // With ReportBatchSize 4 and 10 containers, reports fire at i = 4 and i = 8,
                    // after 5 and 9 loads. The final result carries all 10.
                    if ((i - start) == ReportBatchSize)
                    {
                        start = i;

                        if (worker.CancellationPending || progress.IsCanceled())
                            break;

                        worker.ReportProgress(0, acls.ToArray());
                    }
                }

                // Only a cancelled token, not a cancelled worker, still produces a result. Editors
                // are marked data-ready so the partial list can be shown and counted.
                if (!worker.CancellationPending)
                {
                    if (progress.IsCanceled())
                    {
                        foreach (AclEditor editor in acls)
                            editor.SetDataReady(true);
                    }

                    e.Result = acls.ToArray();
                }
            }
            catch (Exception x)
            {
                e.Result = x;
            }

            // Also applies after an exception. A superseded worker's error is dropped as cancelled
            // rather than shown.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Disables account selection while busy, so the user cannot switch accounts mid-scan.
        /// </summary>
        private void SetBusyCore(bool busy)
        {
            instancePanel.SetBusy(busy);
            instancePanel.SetSelectionEnabled(!busy);
        }

        /// <summary>
        /// Interim reports always pass a percent of 0 to the panel.
        /// </summary>
        private void Progress(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is AclEditor[])
                this.UpdateItems((AclEditor[])e.UserState, 0);
        }

        /// <summary>
        /// A cancelled run is always one replaced by a newer worker. Returning here leaves the busy
        /// state to that newer run.
        /// </summary>
        private void Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            if (e.Result is Exception)
            {
                var m = Resources.strOperationCompleteWithErrors;
                ErrorLogger.Error(m, (Exception)e.Result);
                ErrorForm.ShowError(this, m, (Exception)e.Result);
                this.SetBusy(false);
                this.UpdateToolbarState();
            }
            else
            {
                // The result array replaces any interim array, the panel becomes usable again, and
                // then the summary dialog opens.
                this.UpdateItems((AclEditor[])e.Result, 0);
                this.SetBusy(false);
                this.UpdateToolbarState();

                ShowAssessmentResult();
            }
        }

        /// <summary>
        /// Marshals itself to the UI thread with ItemsUpdateHandler. Once there, it sets the panel
        /// progress, refills the list and recomputes toolbar state.
        /// </summary>
        private void UpdateItems(AclEditor[] result, int percent)
        {
            if (InvokeRequired)
            {
                Invoke(new ItemsUpdateHandler(UpdateItems), new object[] { result, percent });
                return;
            }

            instancePanel.SetProgress(percent);
            SetItems(result);

            UpdateToolbarState();
        }

        private void ShowAssessmentResult()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowAssessmentResultCore));
                return;
            }

            ShowAssessmentResultCore();
        }

        /// <summary>
        /// Counts editors in results that report public access. It also tells the dialog whether
        /// the scan was stopped early through the current token. The dialog is modal.
        /// </summary>
        private void ShowAssessmentResultCore()
        {
            int count = 0;
            if (results != null)
            {
                foreach (AclEditor editor in results)
                {
                    if (editor.GetHasPublicAccess())
                        count++;
                }
            }

            AssessmentResult form = new AssessmentResult();
            form.SetResult(count, currentTask != null && currentTask.IsCanceled());

            form.ShowDialog(this);
        }

        private void SetItems(AclEditor[] items)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => FillList(items)));
                return;
            }

            FillList(items);
        }

        /// <summary>
        /// Stores the array as results before sorting it in place, so results always holds the
        /// sorted order that was displayed.
        /// </summary>
        private void FillList(AclEditor[] result)
        {
            results = result;

            aclList.BeginUpdate();

            aclList.Items.Clear();

            if (result != null)
            {
                Array.Sort(result, new Comparison<AclEditor>(CompareItems));

                foreach (AclEditor editor in result)
                {
                    aclList.Items.Add(CreateItem(editor));
                }
            }

            aclList.EndUpdate();
        }

        /// <summary>
        /// Compares item names case-insensitively with the invariant culture and negates the result
        /// for descending order. For example, "alpha" and "Beta" give a negative value, so alpha
        /// comes first ascending and last descending.
        /// </summary>
        private int CompareItems(AclEditor first, AclEditor second)
        {
            bool ascending = sortOrder == SortOrder.Ascending;

            // A case-insensitive comparer makes names that differ only by case compare as equal.
            var caseInsensitiveComparer = StringComparer.Create(System.Globalization.CultureInfo.InvariantCulture, true);

            int cmp = caseInsensitiveComparer.Compare(first.GetItemName(), second.GetItemName());

            if (!ascending)
                cmp *= -1;

            return cmp;
        }

        /// <summary>
        /// The Tag holds the editor, which GetSelectedItems and the menu commands read back.
        /// </summary>
        private static ListViewItem CreateItem(AclEditor x)
        {
            return new ListViewItem(new string[] { x.GetItemName(), x.GetStatusText() }) { ImageIndex = GetImageIndex(x), Tag = x };
        }

        /// <summary>
        /// Index into imageList: 1 marks a container with public access, and 0 marks every other
        /// container.
        /// </summary>
        private static int GetImageIndex(AclEditor x)
        {
            if (x.GetHasPublicAccess())
                return 1;

            return 0;
        }

        private void InstancePanel_ItemSelected(object sender, TaggedEventArgs e)
        {
            this.RefreshInstanceItems();
        }

        private void aclList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        protected void UpdateToolbarState()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(this.UpdateToolbarStateCore));
                return;
            }

            UpdateToolbarStateCore();
        }

        /// <summary>
        /// Separators and labels are always enabled. Other buttons change only while an account is
        /// selected and the panel is not busy; otherwise they keep their previous state. Open needs
        /// exactly one selected item, ACL editing needs at least one, and fix-selected needs a
        /// selected container with public access.
        /// </summary>
        private void UpdateToolbarStateCore()
        {
            if (DisplayTextFormatter.IsDesignTime())
                return;

            foreach (ToolStripItem o in toolBar.Items)
            {
                if (o is ToolStripSeparator || o is ToolStripLabel)
                    o.Enabled = true;
            }

            var selectedItem = GetSelectedItems();

            if (instancePanel.SelectedInstance != null)
            {
                var toolbarEnabled = !this.IsPanelBusy;

                refreshButton.Enabled = fixAllButton.Enabled = toolbarEnabled;
                sortAscendingButton.Enabled = sortDescendingButton.Enabled = toolbarEnabled;

                openButton.Enabled = selectedItem.Count == 1 & toolbarEnabled;
                aclButton.Enabled = this.HasSelectedItems & toolbarEnabled;

                bool hasPublicAccess = false;
                foreach (AclEditor editor in selectedItem)
                {
                    if (editor.GetHasPublicAccess())
                    {
                        hasPublicAccess = true;
                        break;
                    }
                }

                fixSelectedButton.Enabled = hasPublicAccess & toolbarEnabled;
            }
        }

        /// <summary>
        /// Items that are not StatefulToolStripButton sort with order 100, after the ordered
        /// buttons. For example, fix-selected (1), ACL (2) and open (3) come before sort ascending
        /// (7) and sort descending (8). Refresh, fix-all, separators and the label all share 100.
        /// </summary>
        private static int CompareToolbarItems(ToolStripItem first, ToolStripItem second)
        {
            StatefulToolStripButton x1 = first as StatefulToolStripButton;
            StatefulToolStripButton x2 = second as StatefulToolStripButton;

            int order1 = x1 == null ? 100 : x1.DisplayOrder;
            int order2 = x2 == null ? 100 : x2.DisplayOrder;

            return order1 - order2;
        }

        /// <summary>
        /// Clearing lastInstance defeats the same-account check, so the currently selected account
        /// is scanned again.
        /// </summary>
        public void ReloadInstance()
        {
            if (instancePanel.SelectedInstance != null)
            {
                this.lastInstance = null;
                RefreshInstanceItems();
            }
        }

        /// <summary>
        /// Rebuilds the context menu from the toolbar in DisplayOrder order. Only
        /// StatefulToolStripButton items become entries, and hidden ones are included even when not
        /// available. Sticky buttons use their tooltip text as the caption.
        /// </summary>
        void MenuPopup(Point point)
        {
            if (!HasSelectedItems)
                return;

            contextMenu.Items.Clear();

            var buttons = new ToolStripItem[toolBar.Items.Count];
            toolBar.Items.CopyTo(buttons, 0);

            Array.Sort(buttons, new Comparison<ToolStripItem>(SecurityAccessment.CompareToolbarItems));

            var showseparator = false;

            foreach (ToolStripItem toolStripItem in buttons)
            {
                // Any available item, including non-button items, arms the separator flag. This
                // prevents a separator with nothing visible before it.
                if (toolStripItem.Available)
                    showseparator = true;

                var button = toolStripItem as StatefulToolStripButton;
                if (button == null)
                    continue;

                var allowMenuItems = button != null && button.IsHidden;
                var useToolTipText = button != null && button.IsSticky;

                var separator = button != null && button.IsLocked;

                if (!(toolStripItem.Available | allowMenuItems))
                    continue;

                var menuitem = new ToolStripMenuItem(useToolTipText ? toolStripItem.ToolTipText : toolStripItem.Text, toolStripItem.Image) { Tag = toolStripItem, Enabled = toolStripItem.Enabled };
                menuitem.Click += MenuItem_Click;

                if (toolStripItem is ToolStripDropDownItem)
                {
                    foreach (ToolStripMenuItem subitem in ((ToolStripDropDownItem)toolStripItem).DropDownItems)
                    {
                        var allowSubMenu = subitem is OptionMenuItem && ((OptionMenuItem)subitem).IsHidden;
                        if (!(subitem.Available | allowSubMenu))
                            continue;

                        var submenu = new ToolStripMenuItem(subitem.Text, subitem.Image) { Tag = subitem, Enabled = subitem.Enabled };
                        submenu.Click += MenuItem_Click;

                        menuitem.DropDownItems.Add(submenu);
                    }
                }

                contextMenu.Items.Add(menuitem);

                // A separator follows a locked button, such as open, only if something available
                // was seen since the last separator. The flag is then reset, so no two separators
                // are added in a row.
                if (separator & showseparator)
                {
                    var seperator = new ToolStripSeparator();
                    contextMenu.Items.Add(seperator);
                    showseparator = false;
                }
            }

            contextMenu.Show(aclList, point);
        }

        private void RefreshAclToolStripMenuItemClick(object sender, EventArgs e)
        {
            ReloadInstance();
        }

        /// <summary>
        /// Raises AssessmentRequested with a ReleaseSources object as the sender. It uses the first
        /// selected list item's cloud item as a FolderItem, which is null if the item is not one,
        /// and the first configured account as the secondary policy.
        /// </summary>
        private void AclEditToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (AssessmentRequested != null && HasSelectedItems)
            {
                var listItem = (AclEditor)aclList.SelectedItems[0].Tag;

                var args = new ReleaseSources();
                args.primaryPolicy = instancePanel.SelectedInstance;
                args.primaryStore = listItem.GetCloudItem() as FolderItem;
                // Assumes OptionsFactory.Factory.Instances is a List<CloudAccount> with at least
                // one entry.
                args.secondaryPolicy = ((List<CloudAccount>)OptionsFactory.Factory.Instances)[0];
                args.secondaryEndpoint = new EndpointSetting(string.Empty);

                AssessmentRequested(args, EventArgs.Empty);
            }
        }

        private void aclList_MouseUp(object sender, MouseEventArgs args)
        {
            if (args.Button.Equals(MouseButtons.Right))
            {
                this.MenuPopup(args.Location);
            }
        }

        /// <summary>
        /// Each menu entry's Tag is the toolbar or drop-down item it was copied from. A click calls
        /// Refresh on that item only if it implements IRefreshable.
        /// </summary>
        static void MenuItem_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Tag is IRefreshable)
                ((IRefreshable)((ToolStripMenuItem)sender).Tag).Refresh();
        }

        private void AclListSelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateToolbarState();
        }

        /// <summary>
        /// Escape stops the running scan through the token. Shift+F10 and the Apps key open the
        /// context menu at the focused item.
        /// </summary>
        private void aclList_KeyDown(object sender, KeyEventArgs args)
        {
            switch (args.KeyCode)
            {
                case Keys.Escape:
                    this.InstancePanel_InstanceChanged(null, null);
                    return;
                case Keys.F10:
                    if (args.Shift)
                        this.ShowContextMenu();
                    break;
                case Keys.Apps:
                    this.ShowContextMenu();
                    break;
            }
        }

        private void ShowContextMenu()
        {
            if (aclList.FocusedItem == null)
                return;

            // The menu is placed at the bottom-left of the focused item's label, matching where a
            // right-click would show it.
            var rect = aclList.FocusedItem.GetBounds(ItemBoundsPortion.Label);
            this.MenuPopup(new Point(rect.Left, rect.Bottom));
        }

        /// <summary>
        /// Setting both Checked flags from the sender overrides CheckOnClick's toggle, so a second
        /// click on the active button keeps it checked. The list is re-sorted only when the order
        /// actually changes.
        /// </summary>
        private void ViewPopupMenuItem_Click(object sender, EventArgs e)
        {
            sortDescendingButton.Checked = sender == sortDescendingButton;
            sortAscendingButton.Checked = sender == sortAscendingButton;

            var newsort = sortOrder;
            newsort = sortDescendingButton.Checked ? SortOrder.Descending : newsort;
            newsort = sortAscendingButton.Checked ? SortOrder.Ascending : newsort;

            if (sortOrder != newsort)
            {
                sortOrder = newsort;
                SetItems(results);
            }
        }

        private void AclListMouseMove(object sender, MouseEventArgs e)
        {
        }

        private void AclEditButtonClick(object sender, EventArgs e)
        {
            var selected = GetSelectedItems();
            if (selected.Count > 0)
            {
                // The dialog's provider group comes from the cloud type of the first selected item
                // only, while all selected items are passed to it.
                var form = new AclHorisontal(ProviderRegistry.GetProviderGroup(selected[0].GetCloudItem().GetSettings().CloudType));

                try
                {
                    List<CloudItem> list = new List<CloudItem>();
                    foreach (AclEditor item in GetSelectedItems())
                    {
                        list.Add(item.GetCloudItem());
                    }

                    form.SetItems(list);

                    if (form.ShowDialog(this) == DialogResult.OK && form.Command != null)
                    {
                        // Completion is handled only when the dialog was accepted and produced a
                        // command. The handler then reloads the affected editors.
                        form.Command.QueueItemCompleted += new EventHandler<QueueItemEventArgs>(this.OnCommandCompleted);
                    }
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(this, ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Unsubscribes itself on the first completion, so each subscription handles one event. For
        /// permission commands, it reloads every editor whose cloud item is the same object as a
        /// source of the request, and redraws the list only if at least one editor was reloaded.
        /// </summary>
        private void OnCommandCompleted(object sender, QueueItemEventArgs args)
        {
            var command = sender as CommandQueue;

            if (command == null)
                return;

            command.QueueItemCompleted -= new EventHandler<QueueItemEventArgs>(this.OnCommandCompleted);

            var acl = args.Item as CommandRequest;

            if (acl == null)
            {
                ErrorLogger.LogError(Localization.StringTable.yu());
            }
            else
            {
                if (acl.CommandType == UpdatePermissionsCommand || acl.CommandType == SetPermissionsCommand)
                {
                    var reloaded = false;
                    if (results != null)
                    {
                        foreach (CloudItem it in acl.GetSourceObjects())
                        {
                            foreach (AclEditor editor in results)
                            {
                                if (editor.GetCloudItem() == it)
                                {
                                    editor.LoadPermissions();
                                    reloaded = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (reloaded)
                        this.SetItems(results);
                }
            }
        }

        private void OnEditPolicy_Click(object sender, EventArgs e)
        {
            this.CloudConfirm(this.GetSelectedItems());
        }

        private void OnCloudConfirm_Click(object sender, EventArgs e)
        {
            if (results == null)
                return;

            this.CloudConfirm(results);
        }

        /// <summary>
        /// Clears public permissions on each editor that has public access and collects their
        /// items. It then queues a single SetPermissions request for all of them. The command
        /// factory is chosen from the first collected item, so nothing runs when no editor was
        /// public.
        /// </summary>
        private void CloudConfirm(IEnumerable<AclEditor> editors)
        {
            List<CloudItem> controls = new List<CloudItem>();
            foreach (AclEditor editor in editors)
            {
                if (editor.GetHasPublicAccess())
                {
                    editor.ClearPublicPermissions();
                    controls.Add(editor.GetCloudItem());
                }
            }

            if (controls.Count == 0)
                return;

            var request = new CommandRequest(controls, SetPermissionsCommand, null);

            // Subscribing before the command runs ensures the completion reloads the changed
            // editors.
            request.Queue.QueueItemCompleted += new EventHandler<QueueItemEventArgs>(this.OnCommandCompleted);
            CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(SetPermissionsCommand, controls[0], null), request, false);
        }

        #region Components designer generated code

        private IContainer components;
        /// <summary>
        /// List of containers. Each item's Tag holds its AclEditor.
        /// </summary>
        private TileListView aclList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ImageList imageList;
        /// <summary>
        /// Account selector. It raises the selection and change events that start and cancel scans,
        /// and it shows the busy state and progress.
        /// </summary>
        private CapacityInstancePanel instancePanel;
        private CommandToolStrip toolBar;
        private StatefulToolStripButton openButton;
        private ContextMenuStrip contextMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel titleLabel;
        private StatefulToolStripButton sortAscendingButton;
        private StatefulToolStripButton sortDescendingButton;
        private ToolTip toolTip;
        private ToolStripButton fixAllButton;
        private ToolStripSeparator toolStripSeparator1;
        private StatefulToolStripButton aclButton;
        private StatefulToolStripButton fixSelectedButton;
        private ToolStripButton refreshButton;

        /// <summary>
        /// Disposing the components container also disposes the image list, context menu and
        /// tooltip created with it.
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
        /// Designer-generated layout. The toolbar DisplayOrder, IsSticky and IsLocked values set
        /// here decide the context menu order, its captions and where separators appear.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(SecurityAccessment));
            imageList = new ImageList(components);
            contextMenu = new ContextMenuStrip(components);
            toolTip = new ToolTip(components);
            aclList = new TileListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            toolBar = new CommandToolStrip();
            refreshButton = new ToolStripButton();
            fixAllButton = new ToolStripButton();
            fixSelectedButton = new StatefulToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            openButton = new StatefulToolStripButton();
            aclButton = new StatefulToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            titleLabel = new ToolStripLabel();
            sortAscendingButton = new StatefulToolStripButton();
            sortDescendingButton = new StatefulToolStripButton();
            instancePanel = new TorbeRo.Explorer.Console.Capacity.CapacityInstancePanel();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();

            //
            // imageList
            //
            imageList.ImageStream = ((ImageListStreamer)(resources.GetObject(Localization.StringTable.GetString586())));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, Localization.StringTable.CachedString161());
            imageList.Images.SetKeyName(1, Localization.StringTable.yV());
            imageList.Images.SetKeyName(2, Localization.StringTable.CachedString161());

            //
            // contextMenu
            //
            contextMenu.Name = Localization.StringTable.yv();
            resources.ApplyResources(contextMenu, Localization.StringTable.yv());

            //
            // aclList
            //
            aclList.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
            resources.ApplyResources(aclList, Localization.StringTable.yW());
            aclList.LargeImageList = this.imageList;
            aclList.Name = Localization.StringTable.yW();
            aclList.UseCompatibleStateImageBehavior = false;
            aclList.SelectedIndexChanged += this.AclListSelectedIndexChanged;
            aclList.KeyDown += new KeyEventHandler(this.aclList_KeyDown);
            aclList.MouseDoubleClick += new MouseEventHandler(this.aclList_MouseDoubleClick);
            aclList.MouseMove += this.AclListMouseMove;
            aclList.MouseUp += this.aclList_MouseUp;

            //
            // columnHeader1
            //
            resources.ApplyResources(columnHeader1, Localization.StringTable.Ut());

            //
            // columnHeader2
            //
            resources.ApplyResources(columnHeader2, Localization.StringTable.yw());

            //
            // columnHeader3
            //
            resources.ApplyResources(columnHeader3, Localization.StringTable.yX());

            //
            // columnHeader4
            //
            resources.ApplyResources(columnHeader4, Localization.StringTable.yx());

            //
            // toolBar
            //
            toolBar.BorderColor = Color.FromArgb(192, 192, 192);
            toolBar.BackColor = Color.FromArgb(228, 229, 229);
            toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolBar.Items.AddRange(new ToolStripItem[] {refreshButton,
            fixAllButton,
            fixSelectedButton,
            toolStripSeparator1,
            openButton,
            aclButton,
            toolStripSeparator2,
            titleLabel,
            sortAscendingButton, sortDescendingButton
            });

            resources.ApplyResources(toolBar, Localization.StringTable.ng());
            toolBar.Name = Localization.StringTable.ng();
            toolBar.LineColor = Color.FromArgb(208, 208, 207);
            // 
            // refreshButton
            // 
            this.refreshButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.refresh4;
            resources.ApplyResources(this.refreshButton, Localization.StringTable.nk());
            this.refreshButton.Name = Localization.StringTable.nk();
            this.refreshButton.Click += new System.EventHandler(this.RefreshAclToolStripMenuItemClick);
            // 
            // fixAllButton
            // 
            this.fixAllButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.ok1;
            resources.ApplyResources(this.fixAllButton, Localization.StringTable.yY());
            this.fixAllButton.Name = Localization.StringTable.yY();
            this.fixAllButton.Click += new System.EventHandler(this.OnCloudConfirm_Click);
            // 
            // fixSelectedButton
            // 
            this.fixSelectedButton.BackColor = System.Drawing.Color.Transparent;
            this.fixSelectedButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.ok1;
            resources.ApplyResources(this.fixSelectedButton, Localization.StringTable.yy());
            this.fixSelectedButton.Name = Localization.StringTable.yy();
            this.fixSelectedButton.IsSticky = true;
            this.fixSelectedButton.DisplayOrder = 1;
            this.fixSelectedButton.Click += new System.EventHandler(this.OnEditPolicy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = Localization.StringTable.nL();
            resources.ApplyResources(this.toolStripSeparator1, Localization.StringTable.nL());
            // 
            // openButton
            // 
            this.openButton.BackColor = System.Drawing.Color.Transparent;
            this.openButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.open;
            resources.ApplyResources(this.openButton, Localization.StringTable.yZ());
            this.openButton.Name = Localization.StringTable.yZ();
            this.openButton.DisplayOrder = 3;
            this.openButton.IsLocked = true;
            this.openButton.Click += new System.EventHandler(this.AclEditToolStripMenuItemClick);
            // 
            // aclButton
            // 
            this.aclButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.aclButton, Localization.StringTable.yz());
            this.aclButton.Name = Localization.StringTable.yz();
            this.aclButton.DisplayOrder = 2;
            this.aclButton.Click += new System.EventHandler(this.AclEditButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = Localization.StringTable.ZA();
            resources.ApplyResources(this.toolStripSeparator2, Localization.StringTable.ZA());
            // 
            // titleLabel
            // 
            this.titleLabel.Name = Localization.StringTable.Za();
            resources.ApplyResources(this.titleLabel, Localization.StringTable.Za());
            // 
            // sortAscendingButton
            // 
            this.sortAscendingButton.BackColor = System.Drawing.Color.Transparent;
            this.sortAscendingButton.Checked = true;
            this.sortAscendingButton.CheckOnClick = true;
            this.sortAscendingButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sortAscendingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sortAscendingButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.a_z_select;
            resources.ApplyResources(this.sortAscendingButton, Localization.StringTable.ZB());
            this.sortAscendingButton.Name = Localization.StringTable.ZB();
            this.sortAscendingButton.DisplayOrder = 7;
            this.sortAscendingButton.Click += new System.EventHandler(this.ViewPopupMenuItem_Click);
            // 
            // sortDescendingButton
            // 
            this.sortDescendingButton.BackColor = System.Drawing.Color.Transparent;
            this.sortDescendingButton.CheckOnClick = true;
            this.sortDescendingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sortDescendingButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.z_a_select;
            resources.ApplyResources(this.sortDescendingButton, Localization.StringTable.Zb());
            this.sortDescendingButton.Name = Localization.StringTable.Zb();
            this.sortDescendingButton.DisplayOrder = 8;
            this.sortDescendingButton.Click += new System.EventHandler(this.ViewPopupMenuItem_Click);
            // 
            // instancePanel
            // 
            resources.ApplyResources(this.instancePanel, Localization.StringTable.ZC());
            this.instancePanel.Name = Localization.StringTable.ZC();
            this.instancePanel.SetBusy(false);
            // 
            // SecurityAccessment
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aclList);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.instancePanel);
            this.Name = Localization.StringTable.Zc();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
