/*
 * A user control that shows tags as key/value rows in a list view, with Add, Edit and Remove
 * buttons. Add and Edit open an EditTag dialog and Remove drops rows, and each change raises
 * TagsChanged. SetTags fills the list from a TagDictionary and GetTags rebuilds one from the rows,
 * so the list view itself holds the state. SetBusy turns the buttons off and later restores them.
 */
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    public partial class EditTags : UserControl
    {
        public event EventHandler TagsChanged;

        [Browsable(false)]
        public bool IsTagEditingAvailable { get => true; }
        
        public EditTags()
        {
            InitializeComponent();
        }

        protected void OnTagsChanged()
        {
            TagsChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnSelected(object sender, EventArgs e)
        {
            // Remove needs a non-empty selection; Edit needs exactly one row, since btnEdit_Click
            // reads SelectedItems[0].
            btnRemove.Enabled = lstTags.SelectedItems.Count > 0;
            btnEdit.Enabled = lstTags.SelectedItems.Count == 1;
        }
        /// <summary>
        /// Button states saved by SetBusy(true) and put back by SetBusy(false).
        /// </summary>
        bool _buttonModify;
        bool _buttonRemove;
        bool _buttonAdd;

        /// <summary>
        /// Calls must pair true then false: two true calls in a row would save the already-disabled
        /// states, and the later false would leave every button off.
        /// </summary>
        public void SetBusy(bool disable)
        {
            if (disable)
            {
                _buttonModify = btnEdit.Enabled;
                _buttonRemove = btnRemove.Enabled;
                _buttonAdd = btnAdd.Enabled;

                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                btnAdd.Enabled = false;

            }
            else
            {
                btnEdit.Enabled = _buttonModify;
                btnRemove.Enabled = _buttonRemove;
                btnAdd.Enabled = _buttonAdd;
            }
        }

        public TagDictionary GetTags()
        {
            var result = new TagDictionary(false);

            foreach (ListViewItem item in lstTags.Items)
            {
                // A row with no second subitem gives an empty string as its value.
                result.Add(item.SubItems[0].Text, item.SubItems.Count > 1 ? item.SubItems[1].Text : string.Empty);
            }

            return result;
        }

        public void SetTags(TagDictionary tags)
        {
            lstTags.Items.Clear();

            foreach (KeyValuePair<string, string> pair in tags)
            {
                var item = new ListViewItem(new[] { pair.Key, pair.Value });
                lstTags.Items.Add(item);
            }

            // Clear drops the selection, so this leaves Edit and Remove disabled until a row is
            // picked.
            OnSelected(this, EventArgs.Empty);
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            var item = lstTags.SelectedItems[0];
            // The dialog is built from a dictionary of all current rows.
            var editTag = new  EditTag (TaggingOptions.ToDictionary(lstTags.Items));
            editTag.SetKeyValue(item.SubItems[0].Text);
            editTag.SetOldKeyValue(item.SubItems[1].Text);

            // Only an OK result writes back through TaggingOptions.Add and raises TagsChanged;
            // cancelling leaves the list as it was.
            if (editTag.ShowDialog() == DialogResult.OK)
            {
                TaggingOptions.Add(lstTags, editTag);
                OnTagsChanged();
            }
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            var editTag = new EditTag(TaggingOptions.ToDictionary(lstTags.Items));

            if (editTag.ShowDialog() == DialogResult.OK)
            {
                TaggingOptions.Add(lstTags, editTag);
                OnTagsChanged();
            }
        }

        void btnRemove_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing rows changes the live SelectedItems
            // collection during the loop.
            var items = new ListViewItem[lstTags.SelectedItems.Count];
            lstTags.SelectedItems.CopyTo(items, 0);

            foreach (var item in items)
            {
                lstTags.Items.Remove(item);
            }
            OnTagsChanged();
        }

        /// <summary>
        /// Lets code in the assembly recompute Edit and Remove enabling after changing the list
        /// from outside.
        /// </summary>
        internal void RefreshButtonStates()
        {
            OnSelected(this, EventArgs.Empty);
        }
    }
}
