using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.Security;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AclHorisontal : BaseDialog
    {
        private IContainer components = null;
        private Label lblItem;
        private DataGridView aclGrid;
        private DataGridViewTextBoxColumn colGrantee;
        private DataGridViewCheckBoxColumn colFullControl;
        private DataGridViewCheckBoxColumn colRead;
        private DataGridViewCheckBoxColumn colWrite;
        private DataGridViewCheckBoxColumn colReadAcp;
        private DataGridViewCheckBoxColumn colWriteAcp;
        private Button btnAddUser;
        private Button btnAddGroup;
        private Button btnRemove;
        private CheckBox chkApplyToChildren;
        private Label lblNote;

        private readonly ViewState m_providerGroup;
        private List<CloudItem> m_items;
        private CommandQueue m_command;
        private bool m_modified;

        public AclHorisontal(ViewState providerGroup)
        {
            InitializeComponent();
            m_providerGroup = providerGroup;
        }

        public CommandQueue Command
        {
            get { return m_command; }
        }

        public void SetItems(List<CloudItem> items)
        {
            m_items = items;
            lblItem.Text = DisplayTextFormatter.JoinWithSeparators(items.ConvertAll(item => item.GetFullPath()).ToArray());
            chkApplyToChildren.Visible = lblNote.Visible = items.Exists(item => item is FolderItem);

            aclGrid.Rows.Clear();
            var groups = new List<string>();
            foreach (CloudClientACE ace in items[0].GetPermissions())
            {
                AddRow(ace.Principal, ace.FullControl, ace.Read, ace.Write, ace.ReadACP, ace.WriteACP);
                if (ace.Principal is AmazonGroup)
                    groups.Add(((AmazonGroup)ace.Principal).Uri);
            }

            if (m_providerGroup == ViewState.Hidden)
            {
                foreach (string uri in new[] { AmazonGroup.AllUsersUri, AmazonGroup.AuthenticatedUsersUri })
                {
                    if (!groups.Contains(uri))
                        AddRow(new AmazonGroup(uri), false, false, false, false, false);
                }
            }
            m_modified = false;
        }

        private void AddRow(Principal principal, bool fullControl, bool read, bool write, bool readAcp, bool writeAcp)
        {
            aclGrid.Rows[aclGrid.Rows.Add(principal.Name, fullControl, read, write, readAcp, writeAcp)].Tag = principal;
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            using (var dialog = new AddUser())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                string recipient = dialog.GetRecipient();
                if (string.IsNullOrEmpty(recipient))
                {
                    MessageBox.Show(this, Resources.strUserNameCannotBeBlank, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                AddRow(recipient.Contains("@") ? (Principal)new AmazonCustomerByEmail(recipient) : new AmazonCanonicalUser(recipient, null), false, false, false, false, false);
                m_modified = true;
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            using (var dialog = new AddSGUser())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                AddRow(new AmazonGroup(dialog.SecretKey) { Name = dialog.UserName }, false, false, false, false, false);
                m_modified = true;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in aclGrid.SelectedRows)
            {
                aclGrid.Rows.Remove(row);
                m_modified = true;
            }
        }

        private void aclGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (aclGrid.IsCurrentCellDirty)
                aclGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void aclGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == colGrantee.Index)
                return;

            m_modified = true;
            DataGridViewRow row = aclGrid.Rows[e.RowIndex];
            bool granted = true.Equals(row.Cells[e.ColumnIndex].Value);
            if (e.ColumnIndex == colFullControl.Index && granted)
            {
                foreach (DataGridViewColumn column in new DataGridViewColumn[] { colRead, colWrite, colReadAcp, colWriteAcp })
                    row.Cells[column.Index].Value = true;
            }
            else if (e.ColumnIndex != colFullControl.Index && !granted)
            {
                row.Cells[colFullControl.Index].Value = false;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel)
                return;

            if (DialogResult != DialogResult.OK)
            {
                e.Cancel = m_modified && MessageBox.Show(this, Resources.strACLConfirmation, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                return;
            }

            try
            {
                var grants = new FakeCloudClientACL();
                foreach (DataGridViewRow row in aclGrid.Rows)
                {
                    grants.AddPrincipal((Principal)row.Tag, true.Equals(row.Cells[colFullControl.Index].Value), true.Equals(row.Cells[colWrite.Index].Value),
                        true.Equals(row.Cells[colRead.Index].Value), true.Equals(row.Cells[colWriteAcp.Index].Value), true.Equals(row.Cells[colReadAcp.Index].Value));
                }

                foreach (CloudItem item in m_items)
                    CloudClientACL.Replace(item.GetPermissions(), grants);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, Resources.strUnableToSaveACL, ex);
                e.Cancel = true;
                return;
            }

            var request = chkApplyToChildren.Checked
                ? new CommandRequest(m_items, CommandType.AmazonAddDescendantsPermissions, new PermissionChecker(m_items))
                : new CommandRequest(m_items, CommandType.SetPermissions, null);
            m_command = CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(request.CommandType, m_items[0], null), request, true);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AclHorisontal));
            this.lblItem = new System.Windows.Forms.Label();
            this.aclGrid = new System.Windows.Forms.DataGridView();
            this.colGrantee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullControl = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReadAcp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWriteAcp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.chkApplyToChildren = new System.Windows.Forms.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aclGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // lblItem
            // 
            resources.ApplyResources(this.lblItem, "lblItem");
            this.lblItem.Name = "lblItem";
            // 
            // aclGrid
            // 
            this.aclGrid.AllowUserToAddRows = false;
            this.aclGrid.AllowUserToDeleteRows = false;
            this.aclGrid.AllowUserToResizeRows = false;
            this.aclGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGrantee,
            this.colFullControl,
            this.colRead,
            this.colWrite,
            this.colReadAcp,
            this.colWriteAcp});
            resources.ApplyResources(this.aclGrid, "aclGrid");
            this.aclGrid.MultiSelect = false;
            this.aclGrid.Name = "aclGrid";
            this.aclGrid.RowHeadersVisible = false;
            this.aclGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aclGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.aclGrid_CellValueChanged);
            this.aclGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.aclGrid_CurrentCellDirtyStateChanged);
            // 
            // colGrantee
            // 
            resources.ApplyResources(this.colGrantee, "colGrantee");
            this.colGrantee.Name = "colGrantee";
            this.colGrantee.ReadOnly = true;
            // 
            // colFullControl
            // 
            resources.ApplyResources(this.colFullControl, "colFullControl");
            this.colFullControl.Name = "colFullControl";
            // 
            // colRead
            // 
            resources.ApplyResources(this.colRead, "colRead");
            this.colRead.Name = "colRead";
            // 
            // colWrite
            // 
            resources.ApplyResources(this.colWrite, "colWrite");
            this.colWrite.Name = "colWrite";
            // 
            // colReadAcp
            // 
            resources.ApplyResources(this.colReadAcp, "colReadAcp");
            this.colReadAcp.Name = "colReadAcp";
            // 
            // colWriteAcp
            // 
            resources.ApplyResources(this.colWriteAcp, "colWriteAcp");
            this.colWriteAcp.Name = "colWriteAcp";
            // 
            // btnAddUser
            // 
            resources.ApplyResources(this.btnAddUser, "btnAddUser");
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnAddGroup
            // 
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // chkApplyToChildren
            // 
            resources.ApplyResources(this.chkApplyToChildren, "chkApplyToChildren");
            this.chkApplyToChildren.Name = "chkApplyToChildren";
            this.chkApplyToChildren.UseVisualStyleBackColor = true;
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // AclHorisontal
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.chkApplyToChildren);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.aclGrid);
            this.Controls.Add(this.lblItem);
            this.Name = "AclHorisontal";
            this.Controls.SetChildIndex(this.lblItem, 0);
            this.Controls.SetChildIndex(this.aclGrid, 0);
            this.Controls.SetChildIndex(this.btnAddUser, 0);
            this.Controls.SetChildIndex(this.btnAddGroup, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.chkApplyToChildren, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            ((System.ComponentModel.ISupportInitialize)(this.aclGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
