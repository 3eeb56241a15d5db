/*
 * Lets the user view, add, edit, delete and reset the HTTP headers kept in AppContext2's
 * PluginData. The list view mirrors the header collection: each row's Tag holds its
 * HeaderSettings, and the button handlers change the collection and the row together. All edits
 * use the WithoutNotification calls. A single Save is issued when the form closes, and only if the
 * saveChanges flag was set. Edit and delete are offered only for headers that are not system
 * headers.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class ContentHeaders
    {
        /// <summary>
        /// Set by every successful add, delete, edit or reset, and checked only in FormClosing to
        /// decide whether to persist.
        /// </summary>
        private bool saveChanges = false;
        private ListViewItemComparer lvItemComparer;

        public ContentHeaders()
        {
            InitializeComponent();
            FillListView();
        }

        /// <summary>
        /// Rebuilds every row from a thread-safe snapshot of the headers, then installs a new
        /// comparer, so any earlier sort column and order are dropped.
        /// </summary>
        private void FillListView()
        {
            lwHeaders.Items.Clear();
            foreach (var header in AppContext2.GetInstance().PluginData.HttpHeaders.GetHeadersThreadSafe())
            {
                lwHeaders.Items.Add(CreateListViewItem(header));
            }

            lvItemComparer = new ListViewItemComparer();
            lwHeaders.ListViewItemSorter = lvItemComparer;
        }

        /// <summary>
        /// The second column shows a localized System or User-defined label. The Tag keeps the
        /// HeaderSettings that the edit and delete handlers read back.
        /// </summary>
        private static ListViewItem CreateListViewItem(HeaderSettings header)
        {
            return new ListViewItem(new string[] { header.Name, (header.IsSystem ? Resources.strSystem : Resources.strUserDefined) })
            {
                Tag = header
            };
        }

        /// <summary>
        /// Acts only when the pointer is over a row and Edit is enabled, so double-clicking a
        /// system header or empty space does nothing.
        /// </summary>
        private void lwHeaders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var item = lwHeaders.GetItemAt(e.X, e.Y);

            if (btnEdit.Enabled && item != null)
            {
                ShowEditDialog();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ShowEditDialog();
        }

        
        /// <summary>
        /// A header the collection already Contains only raises a warning; nothing is saved and no
        /// row is added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dialog = new EditStandartHeader())
            {
                var result = dialog.ShowDialog(this);

                if (result == DialogResult.OK)
                { 
                    if (AppContext2.GetInstance().PluginData.HttpHeaders.Contains(dialog.Header))
                    {
                        MessageBox.Show(this, Resources.strHeaderAlreadyExist, Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;   
                    }

                    AppContext2.GetInstance().PluginData.HttpHeaders.SaveWithoutNotification(dialog.Header);
                    lwHeaders.Items.Add(CreateListViewItem(dialog.Header));
                    saveChanges = true;
                }
            }
        }

        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only row. The collection entry is removed
        /// first, then the row. The question defaults to No.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lwHeaders.SelectedItems.Count == 0)
                return;

            var result = MessageBox.Show(this, Resources.strDeleteHeaderConfirmation, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                AppContext2.GetInstance().PluginData.HttpHeaders.DeleteWithoutNotification((HeaderSettings)lwHeaders.SelectedItems[0].Tag);
                lwHeaders.Items.Remove(lwHeaders.SelectedItems[0]);
                saveChanges = true;
            }
        }

        /// <summary>
        /// After ResetHeaders the list is refilled from the collection, because the rows no longer
        /// match it.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(this, Resources.strResetConfirmation, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.OK)
            {
                AppContext2.GetInstance().PluginData.HttpHeaders.ResetHeaders();
                FillListView();
                saveChanges = true;
            }

        }

        /// <summary>
        /// The old entry is deleted before the edited one is saved, so a header whose name was
        /// changed does not leave its old entry behind.
        /// </summary>
        private void ShowEditDialog()
        {
            if (lwHeaders.SelectedItems.Count == 0)
                return;


            using (var dialog = new EditStandartHeader())
            {
                var item = (HeaderSettings) lwHeaders.SelectedItems[0].Tag;
                dialog.Header = item;

                var result = dialog.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    AppContext2.GetInstance().PluginData.HttpHeaders.DeleteWithoutNotification(item);
                    AppContext2.GetInstance().PluginData.HttpHeaders.SaveWithoutNotification(dialog.Header);

                    // Only the name cell and the Tag are updated; the System or User-defined
                    // column keeps its previous text.
                    lwHeaders.SelectedItems[0].Text = dialog.Header.Name;
                    lwHeaders.SelectedItems[0].Tag = dialog.Header;
                    saveChanges = true;
                }
            }
        }

        /// <summary>
        /// Gives the name column the space left over, less a 30-pixel margin. For example, a
        /// 400-wide list with a 100-wide option column makes chName 270 wide.
        /// </summary>
        private void lwHeaders_Resize(object sender, EventArgs e)
        {
            chName.Width = lwHeaders.Width - chOption.Width - 30;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no selection, or a Tag that is not a HeaderSettings, both buttons are disabled. A
        /// system header also disables both.
        /// </summary>
        private void lwHeaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lwHeaders.SelectedItems.Count > 0)
            {
                var item = (lwHeaders.SelectedItems[0].Tag as HeaderSettings);

                if (item != null)
                {
                    btnEdit.Enabled = btnDelete.Enabled = !(item.IsSystem);
                    return;
                }
            }

            btnEdit.Enabled = btnDelete.Enabled = false;
        }

        /// <summary>
        /// Runs however the form closes, so changes are saved even when the dialog is dismissed.
        /// </summary>
        private void ContentHeaders_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (saveChanges)
            {
                AppContext2.GetInstance().PluginData.HttpHeaders.Save();
            }
        }

        /// <summary>
        /// Clicking the current sort column flips between ascending and descending; clicking
        /// another column sorts it ascending.
        /// </summary>
        private void lwHeaders_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvItemComparer.GetColumnIndex())
            {
                lvItemComparer.SetSortOrder(lvItemComparer.GetSortOrder() == SortOrder.Ascending
                    ? SortOrder.Descending
                    : SortOrder.Ascending);
            }
            else
            {
                lvItemComparer.SetColumnIndex(e.Column);
                lvItemComparer.SetSortOrder(SortOrder.Ascending);
            }

            lwHeaders.Sort();
        }
    }
}
