/*
 * Shows the options serializer's address book in a sortable list and lets the user add, edit and
 * delete entries through an EditAddressUser dialog. Each change updates both the AddressBook
 * collection and the list row, and sets a modified flag. Closing the form saves settings only when
 * that flag is set. Column clicks drive a comparer that sorts by the clicked column and flips
 * direction on repeated clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Dialog box that works with Address Book list
    /// </summary>
    public partial class AddressBookDialog : BaseDialog
    {
        #region Private variables

        /// <summary>
        /// Set by add, edit and delete, and read on closing to decide whether settings are saved.
        /// </summary>
        private bool _isModified = false;
        /// <summary>
        /// Holds the current sort column and direction; it is created only at run time, in
        /// InitializeAddressBook.
        /// </summary>
        private ListViewItemComparer _sorter;

        #endregion // Private variables

        #region Constructor
        
        public AddressBookDialog()
        {
            InitializeComponent();
            // In the designer the constructor returns here, so the list stays empty and no sorter
            // is attached.
            if (DisplayTextFormatter.IsDesignTime())
                return;
            InitializeAddressBook();
        }

        private void InitializeAddressBook()
        {
            // Starts from an empty list, adds one row per address book entry, then attaches the
            // sorter.
            addressListView.Items.Clear();
            foreach (AddressBookItem item in OptionsFactory.Factory.Serializer.AddressBook)
            {
                addressListView.Items.Add(CreateItem(item));
            }
            _sorter = new ListViewItemComparer();
            addressListView.ListViewItemSorter = _sorter;
        }
        
        protected static ListViewItem CreateItem(AddressBookItem item)
        {
            // Sub-items follow the order DisplayName, Email, AccountID, CanonicalID, and Tag keeps
            // the entry so that edit and delete can reach it from the row.
            return new ListViewItem(new string[] { item.DisplayName, item.Email, item.AccountID, item.CanonicalID }) { Tag = item };
        }

        #endregion // Constructor
        
        #region Address Book workers
        private void EditAddress()
        {
            // Editing needs exactly one selected row, the same rule that enables the Edit button.
            if (addressListView.SelectedItems.Count != 1)
                return;

            using (var dlg = new EditAddressUser())
            {
                var item = (AddressBookItem)addressListView.SelectedItems[0].Tag;
                dlg.UserName = item.DisplayName;
                dlg.UserEmail = item.Email;
                dlg.CompanyName = item.CanonicalID;
                dlg.Phone = item.AccountID;

                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    item.DisplayName = dlg.UserName;
                    item.Email = dlg.UserEmail;
                    item.CanonicalID = dlg.CompanyName;
                    item.AccountID = dlg.Phone;
                    // The row's text is built once in CreateItem, so the old row is replaced by a
                    // new one made from the updated entry.
                    addressListView.Items.Remove(addressListView.SelectedItems[0]);
                    addressListView.Items.Add(CreateItem(item));
                    _isModified = true;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditAddress();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dlg = new EditAddressUser())
            {
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    var item = new AddressBookItem();
                    item.DisplayName = dlg.UserName;
                    item.Email = dlg.UserEmail;
                    item.CanonicalID = dlg.CompanyName;
                    item.AccountID = dlg.Phone;
                    OptionsFactory.Factory.Serializer.AddressBook.Add(item);
                    addressListView.Items.Add(CreateItem(item));
                    _isModified = true;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (addressListView.SelectedItems.Count == 0)
                return;

            // Asks once for the whole selection; on Yes, every selected entry is removed from the
            // address book and its row from the list.
            if (DialogResult.Yes == MessageBox.Show(this, TorbeRo.Explorer.Console.Properties.Resources.strDeleteConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                foreach (ListViewItem item in addressListView.SelectedItems)
                {
                    OptionsFactory.Factory.Serializer.AddressBook.Remove((AddressBookItem) item.Tag);
                    addressListView.Items.Remove(item);
                }
                _isModified = true;
            }
        }
        
        protected virtual void UpdateButtonStates(object sender, EventArgs e)
        {
            // Edit allows one selected row only, Delete one or more; with two rows selected,
            // Delete is enabled but Edit is not.
            btnEdit.Enabled = (addressListView.SelectedItems.Count == 1);
            btnDelete.Enabled = (addressListView.SelectedItems.Count > 0);
        }

        private void listAddressBook_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Edit must be enabled, meaning exactly one row is selected, and the pointer must be
            // over a row, so double-clicking empty space does nothing.
            if (btnEdit.Enabled == true &&  addressListView.GetItemAt(e.X, e.Y) != null)
            {
                EditAddress();
            }
        }

        #endregion

        #region Events


        private void listAddressBook_Resize(object sender, EventArgs e)
        {
            // Gives the first column whatever width the other three leave, less 30; a 500-wide
            // list with columns of 100, 120 and 80 gives 500-100-120-80-30 = 170.
            columnUserName.Width = addressListView.Width - columnCompany.Width - columnEmail.Width - columnSignum.Width - 30;
        }

        private void listAddressBook_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _sorter.GetColumnIndex())
            {
                // Reverse the current sort direction for this column.
                if (_sorter.GetSortOrder() == SortOrder.Ascending)
                {
                    _sorter.SetSortOrder(SortOrder.Descending);
                }
                else
                {
                    _sorter.SetSortOrder(SortOrder.Ascending);
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _sorter.SetColumnIndex(e.Column);
                // A newly clicked column always starts ascending; clicking it again flips it to
                // descending, and a third click flips it back.
                _sorter.SetSortOrder(SortOrder.Ascending);
            }

            // Perform the sort with these new sort options.
            addressListView.Sort();
        }

        private void AddressBookDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written to disk when the dialog closes without changes.
            if (_isModified)
            {
                // Save options to the disk
                OptionsFactory.Factory.SaveSettings(false);
            }
        }


        #endregion // Events
        
    }

}
