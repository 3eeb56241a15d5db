/*
 * Provides a Windows Forms editor for a set of named HTTP headers, plus a keep-headers option.
 * Each header is stored in two places: _headerStorage, keyed by name, and a matching list row
 * whose Tag holds the same header object. The Headers setter, the add dialog, the edit dialog and
 * the remove button all update both stores together and then raise Changed, so the two stay in
 * step. Column clicks re-sort only the visible rows, and resizing gives the value column whatever
 * width the name column leaves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls
{
    public class HttpHeadersControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Sort state (column and direction) kept across header clicks; it is installed as the
        /// list's sorter in the constructor.
        /// </summary>
        private readonly ListViewItemComparer _listViewItemComparer;
        /// <summary>
        /// Last list width seen by OnResize, which recalculates columns only when the width
        /// differs; it starts at 0, so the first call always applies.
        /// </summary>
        private int _columnWidth;
        private IContainer components;
        private Button btRemove;
        private Button btEdit;
        private Button btAdd;
        private ListView lvHeaders;
        private ColumnHeader chName;
        private ColumnHeader chValue;
        private KeepHeadersOptions keepHeadersOptions1;
        /// <summary>
        /// Name-keyed copy of the headers; a name is checked against it to reject duplicates before
        /// a row is added or renamed.
        /// </summary>
        private readonly HeaderDictionary _headerStorage = new HeaderDictionary();
	

        /// <summary>
        /// Default constructor  
        /// </summary>
        public HttpHeadersControl()
        {
            InitializeComponent();

            _listViewItemComparer = new ListViewItemComparer();
            lvHeaders.ListViewItemSorter = _listViewItemComparer;

            // Fits the value column to the initial list width, since the Resize event may not fire
            // before first display.
            OnResize();
        }

        /// <summary>
        /// Raises the Changed event
        /// </summary>
        private void TrigerOnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public List<HttpFileHeader> Headers
        {
            get
            {
                // A new list is built on each read, so adding to or removing from the returned
                // list does not change the control.
                List<HttpFileHeader> headers = new List<HttpFileHeader>();
                foreach (HttpFileHeader header in _headerStorage.Values)
                    headers.Add(header);

                return headers;
            }
            set
            {
                // A null assignment leaves the control empty but still raises Changed.
                _headerStorage.Clear();
                lvHeaders.Items.Clear();

                if (value != null)
                {
                    lvHeaders.BeginUpdate();

                    foreach (HttpFileHeader header in value)
                    {

                        // With repeated names only the first header is kept; later ones are
                        // silently skipped instead of throwing from Add.
                        if (!_headerStorage.ContainsKey(header.Name))
                        {
                            _headerStorage.Add(header.Name, header);
                            // Create an associated ListViewItem.
                            var item = new ListViewItem(new[] { header.Name, header.Value }) { Tag = header };
                            lvHeaders.Items.Add(item);
                        }
                    }

                    lvHeaders.EndUpdate();
                }

                // Raised even when the new set equals the old one.
                TrigerOnChanged();
            }
        }

        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public KeepHeadersType KeepHeaders
        {
            get { return keepHeadersOptions1.Value; }
            set { keepHeadersOptions1.Value = value; }
        }

        /// <summary>
        /// returns true, if no items in control
        /// </summary>
        public bool IsEmpty()
        {
            return (lvHeaders.Items.Count == 0);
        }

        /// <summary>
        /// Adjusting name/value columns when control changing size
        /// </summary>
        private void OnResize()
        {
            // Example: list width 431 and name column 100 give a value column of 431 - 100 - 20 =
            // 311.
            if (_columnWidth != lvHeaders.Width)
            {
                _columnWidth = lvHeaders.Width;
                chValue.Width = lvHeaders.Width - chName.Width - 20;
            }
        }

        /// <summary>
        /// Adding header
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            // The dialog receives the current storage, while the duplicate check below still runs
            // after OK, so a clash is reported here rather than added twice.
            using (var editHeader = new EditHeader(_headerStorage))
            {
                if (DialogResult.OK == editHeader.ShowDialog(this))
                {
                    if (_headerStorage.ContainsKey(editHeader.HeaderName))
                    {
                        ShowHeaderAlreadyExists();
                        return;
                    }
                  
                    _headerStorage.Add(editHeader.HeaderName, editHeader.HttpHeader);
                    var item = new ListViewItem(new[] {editHeader.HeaderName, editHeader.HttpHeader.Value});
                    item.Tag = editHeader.HttpHeader;
                    lvHeaders.Items.Add(item);
                    TrigerOnChanged();
                }
            }
        }


        /// <summary>
        /// Warns that a header of that name is already in the list
        /// </summary>
        private void ShowHeaderAlreadyExists()
        {
            MessageBox.Show(
                this,
                Resources.strHeaderAlreadyExist,
                Text,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Editing header
        /// </summary>
        private void OnEditClick(object sender, EventArgs e)
        {
            OnEdit();
        }

        /// <summary>
        /// Editing selected header
        /// </summary>
        private void OnEdit()
        {
            // MultiSelect is off, so index 0 is the only selected row.
            if (lvHeaders.SelectedItems.Count == 0)
                return;

            // Unlike adding, the dialog gets no storage; duplicate names are checked here after
            // the dialog closes.
            using (var editHeader = new EditHeader(null))
            {
                editHeader.HeaderName = lvHeaders.SelectedItems[0].Text;
                var header = (HttpFileHeader)lvHeaders.SelectedItems[0].Tag;
                editHeader.HttpHeader = header;
                if (DialogResult.OK == editHeader.ShowDialog(this))
                {
                    // Renaming onto an existing name is refused, but keeping the same name or
                    // changing only its letter case is allowed, because the comparison with the
                    // original name ignores case.
                    if (_headerStorage.ContainsKey(editHeader.HeaderName) &&
                        !string.Equals(editHeader.HeaderName, header.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        ShowHeaderAlreadyExists();
                        return;
                    }

                    // The old key is removed before the new one is written so a renamed header
                    // leaves no stale entry; the indexer then adds or replaces the entry under the
                    // possibly new name.
                    _headerStorage.Remove(header.Name);
                    lvHeaders.SelectedItems[0].Text = editHeader.HeaderName;
                    lvHeaders.SelectedItems[0].SubItems[1].Text = editHeader.HttpHeader.Value;
                    lvHeaders.SelectedItems[0].Tag = editHeader.HttpHeader;
                    _headerStorage[editHeader.HeaderName] = editHeader.HttpHeader;
                    TrigerOnChanged();
                }
            }
        }

        /// <summary>
        /// Changing state of "edit" and "remove" buttons on selection change
        /// </summary>
        private void OnListSelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Remove work on the single selected row, so both are enabled only while a
            // row is selected.
            btEdit.Enabled = btRemove.Enabled = (lvHeaders.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Resorting list on click at column header
        /// </summary>
        private void OnHeaderClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column already sorted toggles the direction; clicking another column
            // switches to it and starts ascending.
            if (e.Column == _listViewItemComparer.GetColumnIndex())
            {
                // Reverse the current sort direction for this column.
                if (_listViewItemComparer.GetSortOrder() == SortOrder.Ascending)
                {
                    _listViewItemComparer.SetSortOrder(SortOrder.Descending);
                }
                else
                {
                    _listViewItemComparer.SetSortOrder(SortOrder.Ascending);
                }
            }
            else
            {
                _listViewItemComparer.SetColumnIndex(e.Column);
                _listViewItemComparer.SetSortOrder(SortOrder.Ascending);
            }

            // Performing Sort
            lvHeaders.Sort();
        }

        /// <summary>
        /// Adjusting columns to list width
        /// </summary>
        private void OnListResize(object sender, EventArgs e)
        {
            OnResize();
        }

        /// <summary>
        /// Removing selected header
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            // The row text is the header name, kept equal to the storage key by add and edit, so
            // it identifies the entry to remove.
            if ((lvHeaders.SelectedItems.Count == 0) || (null == _headerStorage))
                return;

            // The second button (No) is the default, so pressing Enter does not delete.
            if (DialogResult.Yes == MessageBox.Show(this,
                    Resources.strDeleteHeaderConfirmation,
                    Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2))
            {
                _headerStorage.Remove(lvHeaders.SelectedItems[0].Text);
                lvHeaders.Items.Remove(lvHeaders.SelectedItems[0]);
                TrigerOnChanged();
            }
        }

        /// <summary>
        /// Trying to edit header on doubleclick at lits item
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking empty space does nothing; editing needs both a selection and a row
            // under the pointer.
            if (btEdit.Enabled && lvHeaders.GetItemAt(e.X, e.Y) != null)
                OnEdit();
        }

        /// <summary>
        /// Default Dispose method
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer, before
            // the base class releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Layout is suspended while the child controls are built and resumed once, so they are
        /// laid out in one pass; Edit and Remove start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.btRemove = new Button();
            this.btEdit = new Button();
            this.btAdd = new Button();
            this.lvHeaders = new ListView();
            this.chName = new ColumnHeader();
            this.chValue = new ColumnHeader();
            this.keepHeadersOptions1 = new KeepHeadersOptions();
            this.SuspendLayout();
            // 
            // btRemove
            // 
            this.btRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btRemove.Enabled = false;
            this.btRemove.ImeMode = ImeMode.NoControl;
            this.btRemove.Location = new Point(437, 58);
            this.btRemove.Name = Localization.StringTable.mz();
            this.btRemove.Size = new Size(107, 23);
            this.btRemove.TabIndex = 64;
            this.btRemove.Text = Localization.StringTable.ZN();
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new EventHandler(this.OnRemoveClick);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btEdit.Enabled = false;
            this.btEdit.ImeMode = ImeMode.NoControl;
            this.btEdit.Location = new Point(437, 29);
            this.btEdit.Name = Localization.StringTable.mZ();
            this.btEdit.Size = new Size(107, 23);
            this.btEdit.TabIndex = 63;
            this.btEdit.Text = Localization.StringTable.Zn();
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new EventHandler(this.OnEditClick);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btAdd.ImeMode = ImeMode.NoControl;
            this.btAdd.Location = new Point(437, 0);
            this.btAdd.Name = Localization.StringTable.Lu();
            this.btAdd.Size = new Size(107, 23);
            this.btAdd.TabIndex = 62;
            this.btAdd.Text = Localization.StringTable.ZO();
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new EventHandler(this.OnAddClick);
            // 
            // lvHeaders
            // 
            this.lvHeaders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvHeaders.Columns.AddRange(new ColumnHeader[] { this.chName, this.chValue });
            this.lvHeaders.FullRowSelect = true;
            this.lvHeaders.GridLines = true;
            this.lvHeaders.HideSelection = false;
            this.lvHeaders.Location = new Point(0, 0);
            this.lvHeaders.MultiSelect = false;
            this.lvHeaders.Name = Localization.StringTable.VL();
            this.lvHeaders.Size = new Size(431, 157);
            this.lvHeaders.TabIndex = 67;
            this.lvHeaders.UseCompatibleStateImageBehavior = false;
            this.lvHeaders.View = View.Details;
            this.lvHeaders.ColumnClick += new ColumnClickEventHandler(this.OnHeaderClick);
            this.lvHeaders.SelectedIndexChanged += new EventHandler(this.OnListSelectedIndexChanged);
            this.lvHeaders.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClick);
            this.lvHeaders.Resize += new EventHandler(this.OnListResize);
            // 
            // chName
            // 
            this.chName.Text = Localization.StringTable.Zo();
            this.chName.Width = 100;
            // 
            // chValue
            // 
            this.chValue.Text = Localization.StringTable.tf();
            this.chValue.Width = 120;
            // 
            // keepHeadersOptions1
            // 
            this.keepHeadersOptions1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.keepHeadersOptions1.Value = default(KeepHeadersType);
            this.keepHeadersOptions1.Location = new Point(0, 163);
            this.keepHeadersOptions1.Name = Localization.StringTable.VN();
            this.keepHeadersOptions1.Size = new Size(544, 80);
            this.keepHeadersOptions1.TabIndex = 68;
            // 
            // HttpHeadersControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.keepHeadersOptions1);
            this.Controls.Add(this.lvHeaders);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btAdd);
            this.Name = Localization.StringTable.ZP();
            this.Size = new Size(544, 243);
            this.ResumeLayout(false);
        }
        #endregion

        #region Event To Raise When Items Changed
        /// <summary>
        /// Changed event
        /// </summary>
        public event EventHandler Changed;
        #endregion
    }
}
