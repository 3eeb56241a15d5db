/*
 * Shows a modal dialog that lists the keys of one AccessKey and lets the user create, delete,
 * activate or deactivate them. Setting the AccessKey property starts a background load. DoWork
 * fetches the list off the UI thread, and RunWorkerCompleted either fills the ListView or reports
 * the error. Each row keeps its AccessKeyItem in Tag, and every button, menu item and the
 * selection handler read it back from the first selected row. Closing the form cancels a pending
 * load so its result is ignored, and column clicks re-sort the list through one shared comparer.
 */
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.IAM
{
    public class AccessKeysList : BaseDialog
    {
        #region Variables

        /// <summary>
        /// Holds the current sort column and direction; the same instance is installed as the
        /// ListView sorter, so changing it and then calling Sort reorders the rows.
        /// </summary>
        private readonly ListViewItemComparer listViewComparer;
        /// <summary>
        /// Created on first use by GetBackgroundWorker and then reused both for the load and for
        /// the cancel request sent on close.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// The AccessKey given to the dialog; Create does nothing while it is null.
        /// </summary>
        private AccessKey accessKey;
        private IContainer components;
        private Button btnCreate;
        private Button btnDelete;
        private ListView lvKeys;
        protected Label TitleLabel;
        protected Label DescriptionLabel;
        protected PictureBox OptionsPicture;
        private ColumnHeader chAccessKey;
        private Button btnChangeStatus;
        private ColumnHeader chStatus;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem miCopyToClipboard;
        private ToolStripMenuItem miDelete;
        private ToolStripMenuItem miChangeStatus;
        #endregion

        #region Constructor

        protected AccessKeysList()
        {
            InitializeComponent();

            // The comparer can only be installed after InitializeComponent, because lvKeys does
            // not exist before that call.
            listViewComparer = new ListViewItemComparer();
            lvKeys.ListViewItemSorter = listViewComparer;
        }

        #endregion

        /// <summary>
        /// Shows the access keys list dialog.
        /// </summary>
        public static DialogResult ShowAccessKeys(AccessKey accessKey, IWin32Window owner)
        {
            // Setting AccessKey in the initializer starts the background load before ShowDialog,
            // so the rows appear once the load completes.
            var dlg = new AccessKeysList
            {
                AccessKey = accessKey,
            };
            return dlg.ShowDialog(owner);
        }

        #region Properties

        /// <summary>
        /// Sets the access key whose keys are listed and starts loading them.
        /// </summary>
        /// <value>The current access key.</value>
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccessKey AccessKey
        {
            set
            {
                accessKey = value;
                // RunWorkerAsync throws when the worker is already busy, so this property must not
                // be set again while a load is still running.
                GetBackgroundWorker().RunWorkerAsync(accessKey);
            }
        }

        protected BackgroundWorker GetBackgroundWorker()
        {
            // Creating the worker lazily means its handlers are attached only once, however often
            // this method is called.
            if (backgroundWorker == null)
            {
                backgroundWorker = new BackgroundWorker();
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                backgroundWorker.DoWork += BackgroundWorker_DoWork;
            }
            return backgroundWorker;
        }

        #endregion

        #region Methods

        #region ListView methods

        private static void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var bWorker = (BackgroundWorker)sender;
            var curAccessKey = (AccessKey)e.Argument;

            // Any exception is stored as the result instead of being thrown, so the completion
            // handler can tell a failure from a list by checking the result's type.
            try
            {
                e.Result = curAccessKey.GetAccessKeys(null);
            }
            catch (Exception exception)
            {
                e.Result = exception;
            }

            // Cancellation is checked only after the fetch returns; a cancel during the call lets
            // it finish and then marks the run as cancelled so its result is dropped.
            if (bWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run comes from closing the form, so the controls are left untouched.
            if (e.Cancelled)
            {
                return;
            }

            // Clearing also removes the row the designer loads from resources; Create is enabled
            // after every load that finished, even a failed one.
            this.lvKeys.Items.Clear();
            this.btnCreate.Enabled = true;

            if (e.Result is Exception)
            {
                HandleException((Exception)e.Result);
                return;
            }

            // A result that is neither an exception nor a list of AccessKeyItem leaves the list
            // empty.
            var listKeys = e.Result as List<AccessKeyItem>;
            if (listKeys != null)
            {
                foreach (var key in listKeys)
                {
                    this.lvKeys.Items.Add(CreateListItem(key));
                }
            }
        }

        private void HandleException(Exception exception)
        {
            // Every failure in this dialog is logged under the form name and shown as a warning
            // box owned by this form.
            ErrorLogger.Error(StringTable.AccessKeysListName(), exception);
            MessageBox.Show(
                this,
                exception.Message, this.Text,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        private static ListViewItem CreateListItem(AccessKeyItem accessKey)
        {
            // The first column holds the key id and the second the localized status; Tag keeps the
            // AccessKeyItem so the handlers can recover it from the selection.
            var listItem = new ListViewItem(new[] { accessKey.GetAccessKeyId(), accessKey.IsEnabled() ? StringTable.ActiveStatusText() : StringTable.InactiveStatusText() })
            {
                Tag = accessKey,
            };

            if (!accessKey.IsEnabled())
            {
                // Inactive keys are grayed, so a disabled key shows the inactive text in gray.
                listItem.ForeColor = Color.Gray;
            }

            return listItem;
        }

        #endregion

        #region Events

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (accessKey == null)
            {
                return;
            }

            AccessKeyItem createdKey = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The wait cursor is reset after the try block, so it is restored whether or not
                // creation throws.
                createdKey = accessKey.CreateAccessKey();
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }

            Cursor = Cursors.Default;
            if (createdKey == null)
            {
                return;
            }
            // The new key is shown in its own dialog before it is appended to the list; a failed
            // creation leaves createdKey null and skips both steps.
            using (var ak = new AccessKeys { Manager = accessKey, CurrentAccessKey = createdKey })
            {
                ak.ShowDialog(this);
            }
            this.lvKeys.Items.Add(CreateListItem(createdKey));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lvKeys.SelectedItems.Count == 0)
            {
                return;
            }
            var curAccessKey = this.lvKeys.SelectedItems[0].Tag as AccessKeyItem;
            if (curAccessKey == null)
            {
                return;
            }
            // Button2 makes No the default, so pressing Enter does not delete the key.
            if (DialogResult.Yes ==
                MessageBox.Show(
                    this,
                    string.Format(Resources.strIamUserAccessKeyManager_DeleteKeyConfirmation, curAccessKey.GetAccessKeyId()),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The row is removed only after Remove returns, so a failure leaves the list
                    // unchanged.
                    curAccessKey.Remove();
                    this.lvKeys.Items.Remove(lvKeys.SelectedItems[0]);
                }
                catch (Exception exception)
                {
                    HandleException(exception);
                }

                Cursor = Cursors.Default;
            }
        }

        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            ChangeAccessKeyStatus();
        }

        private void ChangeAccessKeyStatus()
        {
            if (this.lvKeys.SelectedItems.Count == 0)
            {
                return;
            }
            var curAccessKey = this.lvKeys.SelectedItems[0].Tag as AccessKeyItem;
            if (curAccessKey == null)
            {
                return;
            }

            // The prompt matches the action: an enabled key gets the deactivate text and a
            // disabled one gets the activate text.
            var confirmation = curAccessKey.IsEnabled() ? Resources.strIamUserAccessKeyManager_DeactivateKeyConfirmation :
                Resources.strIamUserAccessKeyManager_ActivateKeyConfirmation;

            if (DialogResult.Yes ==
                MessageBox.Show(
                    this,
                    string.Format(confirmation, curAccessKey.GetAccessKeyId()),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    if (curAccessKey.IsEnabled())
                    {
                        curAccessKey.Deactivate();
                    }
                    else
                        curAccessKey.Activate();

                    // The row is rebuilt from the same AccessKeyItem at its old index, so its
                    // status text and color are recomputed while it keeps its place; for example,
                    // the key at index 2 is reinserted at index 2.
                    var index = this.lvKeys.Items.IndexOf(lvKeys.SelectedItems[0]);
                    this.lvKeys.Items.Remove(lvKeys.SelectedItems[0]);
                    this.lvKeys.Items.Insert(index, CreateListItem(curAccessKey));
                }
                catch (Exception exception)
                {
                    HandleException(exception);
                }

                Cursor = Cursors.Default;
            }
        }

        private void AccessKeysList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling marks the pending run, so its completion handler returns without touching
            // the controls.
            if (GetBackgroundWorker().IsBusy)
            {
                GetBackgroundWorker().CancelAsync();
            }
        }

        private void lvKeys_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only over a row that holds an AccessKeyItem; its items then act
                // on the selected row, not on the row returned by the hit test.
                var hitTest = this.lvKeys.HitTest(e.Location);
                if (hitTest.Item != null && hitTest.Item.Tag is AccessKeyItem)
                {
                    // The menu entry copies the button's current Activate or Deactivate text,
                    // which the selection handler sets.
                    miChangeStatus.Text = btnChangeStatus.Text;
                    contextMenu.Show(this.lvKeys, e.Location);
                }
            }
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvKeys.SelectedItems.Count == 0)
            {
                return;
            }
            var curAccessKey = this.lvKeys.SelectedItems[0].Tag as AccessKeyItem;
            if (curAccessKey == null)
            {
                return;
            }
            // Any clipboard exception is swallowed, so a failed copy shows no message.
            try
            {
                Clipboard.SetText(curAccessKey.GetAccessKeyId());
            }
            catch { }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lvKeys control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lvKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete and status change are enabled only when the selected row carries an
            // AccessKeyItem, and the status button's text follows that key's current state.
            if (this.lvKeys.SelectedItems.Count > 0)
            {
                var curAccessKey = lvKeys.SelectedItems[0].Tag as AccessKeyItem;
                if (curAccessKey != null)
                {
                    this.btnDelete.Enabled = this.btnChangeStatus.Enabled = true;
                    this.btnChangeStatus.Text = curAccessKey.IsEnabled() ? Resources.strIamUserAccessKeyManager_DeactivateButtonText :
                        Resources.strIamUserAccessKeyManager_ActivateButtonText;
                    return;
                }
            }
            // No selection, or a selected row without an AccessKeyItem, disables both buttons.
            this.btnDelete.Enabled = this.btnChangeStatus.Enabled = false;
        }


        /// <summary>
        /// Clicking the column already sorted flips its direction, and clicking another column
        /// sorts that column ascending. For example, with column 0 sorted ascending, a click on
        /// column 1 sorts column 1 ascending and a second click makes it descending.
        /// </summary>
        private void lvKeys_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewComparer.GetColumnIndex())
            {
                // Reverse the current sort direction for this column.
                if (listViewComparer.GetSortOrder() == SortOrder.Ascending)
                {
                    listViewComparer.SetSortOrder(SortOrder.Descending);
                }
                else
                {
                    listViewComparer.SetSortOrder(SortOrder.Ascending);
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewComparer.SetColumnIndex(e.Column);
                listViewComparer.SetSortOrder(SortOrder.Ascending);
            }

            // Perform the sort with these new sort options.
            lvKeys.Sort();
        }

        #endregion
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also disposes the context menu, which was created
            // inside it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Delete and Change Status menu items reuse the button handlers. CancelButton is
        /// btnOK, so Escape closes the dialog through that button. Each SetChildIndex(…, 0) call
        /// moves its control to the front, so btnChangeStatus, the last one moved, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(AccessKeysList));
            btnCreate = new Button();
            btnDelete = new Button();
            lvKeys = new ListView();
            chAccessKey = new ColumnHeader();
            chStatus = new ColumnHeader();
            TitleLabel = new Label();
            DescriptionLabel = new Label();
            OptionsPicture = new PictureBox();
            btnChangeStatus = new Button();
            contextMenu = new ContextMenuStrip(components);
            miCopyToClipboard = new ToolStripMenuItem();
            miDelete = new ToolStripMenuItem();
            miChangeStatus = new ToolStripMenuItem();
            ((ISupportInitialize)OptionsPicture).BeginInit();
            contextMenu.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(btnCancel, StringTable.GetString434());
            resources.ApplyResources(btnOK, StringTable.GetString435());
            resources.ApplyResources(bottomLine, StringTable.GetString436());
            resources.ApplyResources(btnCreate, StringTable.CreateButtonName());
            btnCreate.Name = StringTable.CreateButtonName();
            btnCreate.UseVisualStyleBackColor = true;
            btnCreate.Click += btnCreate_Click;
            resources.ApplyResources(btnDelete, StringTable.DeleteButtonName());
            btnDelete.Name = StringTable.DeleteButtonName();
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            resources.ApplyResources(lvKeys, StringTable.KeysListViewName());
            lvKeys.Columns.AddRange(new ColumnHeader[] { chAccessKey, chStatus });
            lvKeys.FullRowSelect = true;
            lvKeys.GridLines = true;
            lvKeys.HideSelection = false;
            lvKeys.Items.AddRange(new ListViewItem[] { (ListViewItem)resources.GetObject(StringTable.KeysListViewItemKey()) });
            lvKeys.MultiSelect = false;
            lvKeys.Name = StringTable.KeysListViewName();
            lvKeys.UseCompatibleStateImageBehavior = false;
            lvKeys.View = View.Details;
            lvKeys.ColumnClick += lvKeys_ColumnClick;
            lvKeys.SelectedIndexChanged += lvKeys_SelectedIndexChanged;
            lvKeys.MouseUp += lvKeys_MouseUp;
            resources.ApplyResources(chAccessKey, StringTable.AccessKeyColumnName());
            resources.ApplyResources(chStatus, StringTable.StatusColumnName());
            resources.ApplyResources(TitleLabel, StringTable.CachedString9());
            TitleLabel.Name = StringTable.CachedString9();
            resources.ApplyResources(DescriptionLabel, StringTable.KeysDescriptionLabelName());
            DescriptionLabel.BorderStyle = BorderStyle.Fixed3D;
            DescriptionLabel.Name = StringTable.KeysDescriptionLabelName();
            OptionsPicture.Image = Resources.options;
            resources.ApplyResources(OptionsPicture, StringTable.GetString624());
            OptionsPicture.Name = StringTable.GetString624();
            OptionsPicture.TabStop = false;
            resources.ApplyResources(btnChangeStatus, StringTable.ChangeStatusButtonName());
            btnChangeStatus.Name = StringTable.ChangeStatusButtonName();
            btnChangeStatus.UseVisualStyleBackColor = true;
            btnChangeStatus.Click += btnChangeStatus_Click;
            contextMenu.Items.AddRange(new ToolStripItem[] { miCopyToClipboard, miDelete, miChangeStatus });
            contextMenu.Name = StringTable.ContextMenuName();
            resources.ApplyResources(contextMenu, StringTable.ContextMenuName());
            miCopyToClipboard.Name = StringTable.CopyMenuItemName();
            resources.ApplyResources(miCopyToClipboard, StringTable.CopyMenuItemName());
            miCopyToClipboard.Click += copyToClipboardToolStripMenuItem_Click;
            miDelete.Name = StringTable.DeleteMenuItemName();
            resources.ApplyResources(miDelete, StringTable.DeleteMenuItemName());
            miDelete.Click += btnDelete_Click;
            miChangeStatus.Name = StringTable.ChangeStatusMenuItemName();
            resources.ApplyResources(miChangeStatus, StringTable.ChangeStatusMenuItemName());
            miChangeStatus.Click += btnChangeStatus_Click;
            resources.ApplyResources(this, StringTable.CachedString7());
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnOK;
            Controls.Add(btnChangeStatus);
            Controls.Add(TitleLabel);
            Controls.Add(DescriptionLabel);
            Controls.Add(OptionsPicture);
            Controls.Add(btnDelete);
            Controls.Add(lvKeys);
            Controls.Add(btnCreate);
            Name = StringTable.AccessKeysListName();
            FormClosing += AccessKeysList_FormClosing;
            Controls.SetChildIndex(btnCreate, 0);
            Controls.SetChildIndex(lvKeys, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(OptionsPicture, 0);
            Controls.SetChildIndex(DescriptionLabel, 0);
            Controls.SetChildIndex(TitleLabel, 0);
            Controls.SetChildIndex(btnChangeStatus, 0);
            ((ISupportInitialize)OptionsPicture).EndInit();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
