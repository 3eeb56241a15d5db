using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.IAM
{
    public class AccessManager : BaseDialog
    {
        private CloudAccount m_account;
        private UserPolicyManager m_client;
        private BaseNode m_groupsNode;
        private BaseNode m_usersNode;
        private IContainer components;
        private TabControl tabControl;
        private TabPage tpUsers;
        private TabPage tpTemplates;
        private ToolStrip toolStrip;
        private ToolStripButton newUserButton;
        private ToolStripButton newGroupButton;
        private ToolStripDropDownButton addToGroupButton;
        private ToolStripButton accessKeysButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator separator;
        private ToolStripButton addPolicyButton;
        private ToolStripButton editPolicyButton;
        private ToolStripButton removePolicyButton;
        private ToolStripButton refreshButton;
        private TreeView treeView;
        private Label lblPolicies;
        private ListView lvPolicies;
        private ColumnHeader chPolicy;
        private PolicySettingsTab policySettingsTab;

        public AccessManager()
        {
            InitializeComponent();
            policySettingsTab.EditForm = new PolicyEditor();
            policySettingsTab.LogoImage = Resources.policy_32;
            policySettingsTab.LoadSettings(OptionsFactory.Factory.Policies.SettingsCollection);
            SetButtonsState();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount Account
        {
            set
            {
                m_account = value;
                m_client = UserPolicyManager.Create(value, value.GetSettings());
                LoadPrincipals();
            }
        }

        private IamPrincipal SelectedPrincipal
        {
            get { return treeView.SelectedNode is IamPrincipalNode ? ((IamPrincipalNode)treeView.SelectedNode).Principal : null; }
        }

        private PolicyItem SelectedPolicy
        {
            get { return lvPolicies.SelectedItems.Count == 1 ? (PolicyItem)lvPolicies.SelectedItems[0].Tag : null; }
        }

        private void LoadPrincipals()
        {
            treeView.Nodes.Clear();
            m_groupsNode = new BaseNode(Resources.strIamGroups, this) { IsNodesFilled = true };
            m_usersNode = new BaseNode(Resources.strIamUsers, this) { IsNodesFilled = true };
            treeView.Nodes.AddRange(new TreeNode[] { m_groupsNode, m_usersNode });
            foreach (IamPolicy group in m_client.GetGroups())
            {
                m_groupsNode.Nodes.Add(new IamPrincipalNode(group, this));
            }
            foreach (AccessKey user in m_client.GetUsers())
            {
                m_usersNode.Nodes.Add(new IamPrincipalNode(user, this));
            }
            m_groupsNode.Expand();
            m_usersNode.Expand();
            SetButtonsState();
        }

        private void LoadPolicies()
        {
            lvPolicies.Items.Clear();
            if (treeView.SelectedNode is IamPrincipalNode)
            {
                foreach (PolicyItem policy in ((IamPrincipalNode)treeView.SelectedNode).Policies)
                {
                    lvPolicies.Items.Add(new ListViewItem(policy.GetName()) { Tag = policy });
                }
            }
            SetButtonsState();
        }

        private void SetButtonsState()
        {
            IamPrincipal principal = SelectedPrincipal;
            deleteButton.Enabled = addPolicyButton.Enabled = principal != null;
            accessKeysButton.Enabled = addToGroupButton.Enabled = principal is AccessKey;
            editPolicyButton.Enabled = removePolicyButton.Enabled = SelectedPolicy != null;
        }

        private void Run(Action action)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                action();
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void AddNode(BaseNode parent, IamPrincipal principal)
        {
            var node = new IamPrincipalNode(principal, this);
            parent.Nodes.Add(node);
            treeView.SelectedNode = node;
        }

        private void EditPolicy(IamPrincipal principal, string name, PolicyDocument document)
        {
            using (var editor = new PolicyEditor { Account = m_account })
            {
                editor.Text = Resources.strIAMPolicy;
                editor.FormTitle = Resources.strEditPolicy;
                editor.PolicyName = name;
                editor.Policy = document;
                if (editor.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Run(() =>
                {
                    principal.AttachPolicy(editor.PolicyName, editor.Policy.ToString());
                    if (name != null && name != editor.PolicyName)
                    {
                        new PolicyItem(principal, name).Remove();
                    }
                });
                LoadPolicies();
            }
        }

        private void newUserButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new CreateGroup())
            {
                dialog.Text = Resources.strCreateUser;
                dialog.SetHeaderText(Resources.strCreateUser);
                dialog.SetDescription(Resources.strCreateUserDescription);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Run(() => AddNode(m_usersNode, m_client.CreateUser(dialog.GetName(), "/")));
                }
            }
        }

        private void newGroupButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new CreateGroup())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Run(() => AddNode(m_groupsNode, m_client.CreateGroup(dialog.GetName())));
                }
            }
        }

        private void addToGroupButton_DropDownOpening(object sender, EventArgs e)
        {
            addToGroupButton.DropDownItems.Clear();
            foreach (IamPrincipalNode node in m_groupsNode.Nodes)
            {
                addToGroupButton.DropDownItems.Add(node.Text, null, addToGroupItem_Click).Tag = node;
            }
        }

        private void addToGroupItem_Click(object sender, EventArgs e)
        {
            var node = (IamPrincipalNode)((ToolStripItem)sender).Tag;
            var user = (AccessKey)SelectedPrincipal;
            Run(() =>
            {
                ((IamPolicy)node.Principal).AddUser(user);
                if (node.IsNodesFilled)
                {
                    node.Nodes.Add(new IamPrincipalNode(user, this));
                }
            });
        }

        private void accessKeysButton_Click(object sender, EventArgs e)
        {
            AccessKeysList.ShowAccessKeys((AccessKey)SelectedPrincipal, this);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            var node = (IamPrincipalNode)treeView.SelectedNode;
            string question = node.Parent != m_usersNode && node.Parent != m_groupsNode ? Resources.strRemoveUser : node.Principal is AccessKey ? Resources.strDoYouReallyWantToDeleteUser : Resources.strDoYouReallyWantToDeleteGroup;
            if (MessageBox.Show(this, question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Run(() =>
                {
                    node.Delete();
                    LoadPrincipals();
                });
            }
        }

        private void addPolicyButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new CreatePolicy())
            {
                dialog.SetAccessKeys(m_usersNode.Nodes.Cast<IamPrincipalNode>().Select(node => (AccessKey)node.Principal).ToList());
                dialog.SetPolicies(m_groupsNode.Nodes.Cast<IamPrincipalNode>().Select(node => (IamPolicy)node.Principal).ToList());
                dialog.SelectAccessKey(SelectedPrincipal as AccessKey);
                dialog.SelectPolicy(SelectedPrincipal as IamPolicy);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    EditPolicy(dialog.IsAccessKeyModeSelected() ? (IamPrincipal)dialog.GetSelectedAccessKey() : dialog.GetSelectedPolicy(), dialog.GetName(), new PolicyDocument());
                }
            }
        }

        private void editPolicyButton_Click(object sender, EventArgs e)
        {
            PolicyItem policy = SelectedPolicy;
            if (policy == null)
            {
                return;
            }
            PolicyDocument document = null;
            Run(() => document = policy.GetDocument());
            if (document != null)
            {
                EditPolicy(policy.GetOwner(), policy.GetName(), document);
            }
        }

        private void removePolicyButton_Click(object sender, EventArgs e)
        {
            PolicyItem policy = SelectedPolicy;
            if (MessageBox.Show(this, string.Format(Resources.strDoYouWantDeletePolicy, policy.GetName()), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Run(() => ((BaseNode)treeView.SelectedNode).RemovePolicy(policy));
                LoadPolicies();
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            Run(LoadPrincipals);
        }

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Run(() => ((BaseNode)e.Node).HandleBeforeExpand(e));
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Run(LoadPolicies);
        }

        private void lvPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonsState();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessManager));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpUsers = new System.Windows.Forms.TabPage();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newUserButton = new System.Windows.Forms.ToolStripButton();
            this.newGroupButton = new System.Windows.Forms.ToolStripButton();
            this.addToGroupButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.accessKeysButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.separator = new System.Windows.Forms.ToolStripSeparator();
            this.addPolicyButton = new System.Windows.Forms.ToolStripButton();
            this.editPolicyButton = new System.Windows.Forms.ToolStripButton();
            this.removePolicyButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.treeView = new System.Windows.Forms.TreeView();
            this.lblPolicies = new System.Windows.Forms.Label();
            this.lvPolicies = new System.Windows.Forms.ListView();
            this.chPolicy = new System.Windows.Forms.ColumnHeader();
            this.tpTemplates = new System.Windows.Forms.TabPage();
            this.policySettingsTab = new TorbeRo.Explorer.Console.Controls.PolicySettingsTab();
            this.tabControl.SuspendLayout();
            this.tpUsers.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tpTemplates.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tpUsers);
            this.tabControl.Controls.Add(this.tpTemplates);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tpUsers
            // 
            this.tpUsers.Controls.Add(this.lvPolicies);
            this.tpUsers.Controls.Add(this.lblPolicies);
            this.tpUsers.Controls.Add(this.treeView);
            this.tpUsers.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.tpUsers, "tpUsers");
            this.tpUsers.Name = "tpUsers";
            this.tpUsers.UseVisualStyleBackColor = true;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newUserButton, this.newGroupButton, this.addToGroupButton, this.accessKeysButton, this.deleteButton, this.separator, this.addPolicyButton, this.editPolicyButton, this.removePolicyButton, this.refreshButton });
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // newUserButton
            // 
            this.newUserButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newUserButton.Name = "newUserButton";
            resources.ApplyResources(this.newUserButton, "newUserButton");
            this.newUserButton.Click += new System.EventHandler(this.newUserButton_Click);
            // 
            // newGroupButton
            // 
            this.newGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newGroupButton.Name = "newGroupButton";
            resources.ApplyResources(this.newGroupButton, "newGroupButton");
            this.newGroupButton.Click += new System.EventHandler(this.newGroupButton_Click);
            // 
            // addToGroupButton
            // 
            this.addToGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addToGroupButton.Name = "addToGroupButton";
            resources.ApplyResources(this.addToGroupButton, "addToGroupButton");
            this.addToGroupButton.DropDownOpening += new System.EventHandler(this.addToGroupButton_DropDownOpening);
            // 
            // accessKeysButton
            // 
            this.accessKeysButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.accessKeysButton.Name = "accessKeysButton";
            resources.ApplyResources(this.accessKeysButton, "accessKeysButton");
            this.accessKeysButton.Click += new System.EventHandler(this.accessKeysButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteButton.Name = "deleteButton";
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // separator
            // 
            this.separator.Name = "separator";
            // 
            // addPolicyButton
            // 
            this.addPolicyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addPolicyButton.Name = "addPolicyButton";
            resources.ApplyResources(this.addPolicyButton, "addPolicyButton");
            this.addPolicyButton.Click += new System.EventHandler(this.addPolicyButton_Click);
            // 
            // editPolicyButton
            // 
            this.editPolicyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editPolicyButton.Name = "editPolicyButton";
            resources.ApplyResources(this.editPolicyButton, "editPolicyButton");
            this.editPolicyButton.Click += new System.EventHandler(this.editPolicyButton_Click);
            // 
            // removePolicyButton
            // 
            this.removePolicyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.removePolicyButton.Name = "removePolicyButton";
            resources.ApplyResources(this.removePolicyButton, "removePolicyButton");
            this.removePolicyButton.Click += new System.EventHandler(this.removePolicyButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.refreshButton.Name = "refreshButton";
            resources.ApplyResources(this.refreshButton, "refreshButton");
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // lblPolicies
            // 
            resources.ApplyResources(this.lblPolicies, "lblPolicies");
            this.lblPolicies.Name = "lblPolicies";
            // 
            // lvPolicies
            // 
            resources.ApplyResources(this.lvPolicies, "lvPolicies");
            this.lvPolicies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chPolicy });
            this.lvPolicies.FullRowSelect = true;
            this.lvPolicies.HideSelection = false;
            this.lvPolicies.MultiSelect = false;
            this.lvPolicies.Name = "lvPolicies";
            this.lvPolicies.UseCompatibleStateImageBehavior = false;
            this.lvPolicies.View = System.Windows.Forms.View.Details;
            this.lvPolicies.SelectedIndexChanged += new System.EventHandler(this.lvPolicies_SelectedIndexChanged);
            this.lvPolicies.DoubleClick += new System.EventHandler(this.editPolicyButton_Click);
            resources.ApplyResources(this.chPolicy, "chPolicy");
            // 
            // tpTemplates
            // 
            this.tpTemplates.Controls.Add(this.policySettingsTab);
            resources.ApplyResources(this.tpTemplates, "tpTemplates");
            this.tpTemplates.Name = "tpTemplates";
            this.tpTemplates.UseVisualStyleBackColor = true;
            // 
            // policySettingsTab
            // 
            resources.ApplyResources(this.policySettingsTab, "policySettingsTab");
            this.policySettingsTab.Name = "policySettingsTab";
            // 
            // AccessManager
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "AccessManager";
            this.tabControl.ResumeLayout(false);
            this.tpUsers.ResumeLayout(false);
            this.tpUsers.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tpTemplates.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
