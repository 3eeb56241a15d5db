using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs.EditForm;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using PolicyNode = TorbeRo.Explorer.Console.PolicyEditor.BaseNode;

namespace TorbeRo.Explorer.Console.IAM
{
    public class PolicyEditor : BaseEditForm
    {
        private PolicyDocument m_policy = new PolicyDocument();
        private IContainer components;
        private Label lblName;
        private TextBox txtName;
        private Label lblTemplate;
        private ComboBox cbTemplate;
        private Button btnSaveTemplate;
        private TabControl tabControl;
        private TabPage tpEditor;
        private TabPage tpJson;
        private TreeView treeView;
        private Button btnAddStatement;
        private Button btnRemoveStatement;
        private TextBox txtJson;
        private ContextMenuStrip contextMenu;
        public ToolStripMenuItem m_cmiAdd;
        public ToolStripMenuItem m_cmiRemove;
        public ToolStripMenuItem m_cmiClear;

        public PolicyEditor()
        {
            InitializeComponent();
            SetupHeader();
            NavigationImage = Resources.policy_32;
            foreach (string operatorName in new[] { "StringEquals", "StringLike", "NumericLessThan", "NumericGreaterThan", "DateLessThan", "DateGreaterThan", "Bool", "IpAddress", "NotIpAddress", "ArnLike" })
            {
                m_cmiAdd.DropDownItems.Add(operatorName, null, m_cmiAdd_Click);
            }
            LoadTemplates();
        }

        public CloudAccount Account { get; set; }

        public string PolicyName
        {
            get { return txtName.Text.Trim(); }
            set { txtName.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PolicyDocument Policy
        {
            get { return m_policy; }
            set
            {
                m_policy = value;
                treeView.Nodes.Clear();
                foreach (PolicyStatement statement in m_policy.Statements)
                {
                    AddStatementNode(statement);
                }
                txtJson.Text = m_policy.ToString();
            }
        }

        public static string GetEffectName(StatementEffect effect)
        {
            return effect == StatementEffect.Deny ? Resources.strDeny : Resources.strAllow;
        }

        public List<string> GetAccounts()
        {
            return new List<string> { "*" };
        }

        public List<string> GetServices()
        {
            return new List<string> { "*", string.Format(Localization.StringTable.GetString392(), "aws", "*") };
        }

        public List<string> GetBuckets()
        {
            return Account == null ? new List<string>() : Account.GetRoot().GetFolders().Select(bucket => bucket.GetName()).ToList();
        }

        public override void SetSettings(ISettings settings)
        {
            base.SetSettings(settings);
            var template = (PolicySettings)settings;
            PolicyName = template == null ? string.Empty : template.Name;
            Policy = template == null || string.IsNullOrEmpty(template.Document) ? new PolicyDocument() : PolicyDocument.Parse(template.Document);
        }

        public override ISettings GetSettings()
        {
            return new PolicySettings { Name = PolicyName, Document = m_policy.ToString() };
        }

        protected override string GetErrorString()
        {
            if (PolicyName.Length == 0)
            {
                return Resources.strSpecifyPolicyName;
            }
            if (m_policy.Statements.Any(statement => (statement.Action == null || statement.Action.Count == 0) && (statement.NotAction == null || statement.NotAction.Count == 0)))
            {
                return Resources.strStatementWithoutAction;
            }
            return base.GetErrorString();
        }

        private void LoadTemplates()
        {
            cbTemplate.Items.Clear();
            cbTemplate.Items.AddRange(OptionsFactory.Factory.Policies.SettingsCollection.ToArray());
        }

        private void AddStatementNode(PolicyStatement statement)
        {
            var node = new ActionsNode { PolicyEditorControl = this };
            node.SetPolicy(m_policy);
            node.Statement = statement;
            treeView.Nodes.Add(node);
            node.Expand();
        }

        private void cbTemplate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Policy = PolicyDocument.Parse(((PolicySettings)cbTemplate.SelectedItem).Document);
        }

        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            string error = GetErrorString();
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, error, Text);
                return;
            }
            List<PolicySettings> templates = OptionsFactory.Factory.Policies.SettingsCollection;
            PolicySettings template = templates.FirstOrDefault(t => t.Name == PolicyName);
            if (template == null)
            {
                templates.Add((PolicySettings)GetSettings());
            }
            else
            {
                template.PopulateFrom(GetSettings());
            }
            OptionsFactory.Factory.Policies.Save();
            LoadTemplates();
        }

        private void btnAddStatement_Click(object sender, EventArgs e)
        {
            var statement = new PolicyStatement();
            m_policy.Statements.Add(statement);
            AddStatementNode(statement);
        }

        private void btnRemoveStatement_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode is PolicyNode)
            {
                ((PolicyNode)treeView.SelectedNode).RemoveStatement();
            }
        }

        private void m_cmiAdd_Click(object sender, EventArgs e)
        {
            ((ConditionsNode)(treeView.SelectedNode as ConditionsNode ?? treeView.SelectedNode.Parent)).AddCondition(((ToolStripItem)sender).Text);
        }

        private void m_cmiRemove_Click(object sender, EventArgs e)
        {
            var node = (ConditionNode2)treeView.SelectedNode;
            ((PolicyNode)node.Parent).Statement.Condition.Operators.Remove(node.GetEntry());
            node.Remove();
        }

        private void m_cmiClear_Click(object sender, EventArgs e)
        {
            ((ConditionNode2)treeView.SelectedNode).GetEntry().Entries.Clear();
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView.SelectedNode = e.Node;
            var node = e.Node as PolicyNode;
            if (node == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                contextMenu.Items.Clear();
                node.FillContextMenu(treeView, node, ref contextMenu);
                if (contextMenu.Items.Count > 0)
                {
                    contextMenu.Show(treeView, e.Location);
                }
                return;
            }
            node.Click(sender, e);
            txtJson.Text = m_policy.ToString();
        }

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            ((PolicyNode)e.Node).BeforeExpand(sender, e);
        }

        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            ((PolicyNode)e.Node).AfterExpand(sender, e);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtJson.Text = m_policy.ToString();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicyEditor));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.cbTemplate = new System.Windows.Forms.ComboBox();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpEditor = new System.Windows.Forms.TabPage();
            this.treeView = new System.Windows.Forms.TreeView();
            this.btnAddStatement = new System.Windows.Forms.Button();
            this.btnRemoveStatement = new System.Windows.Forms.Button();
            this.tpJson = new System.Windows.Forms.TabPage();
            this.txtJson = new System.Windows.Forms.TextBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tpEditor.SuspendLayout();
            this.tpJson.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            // 
            // description
            // 
            resources.ApplyResources(this.description, "description");
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // lblTemplate
            // 
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.lblTemplate.Name = "lblTemplate";
            // 
            // cbTemplate
            // 
            resources.ApplyResources(this.cbTemplate, "cbTemplate");
            this.cbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.SelectionChangeCommitted += new System.EventHandler(this.cbTemplate_SelectionChangeCommitted);
            // 
            // btnSaveTemplate
            // 
            resources.ApplyResources(this.btnSaveTemplate, "btnSaveTemplate");
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tpEditor);
            this.tabControl.Controls.Add(this.tpJson);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpEditor
            // 
            this.tpEditor.Controls.Add(this.treeView);
            resources.ApplyResources(this.tpEditor, "tpEditor");
            this.tpEditor.Name = "tpEditor";
            this.tpEditor.UseVisualStyleBackColor = true;
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            // 
            // btnAddStatement
            // 
            resources.ApplyResources(this.btnAddStatement, "btnAddStatement");
            this.btnAddStatement.Name = "btnAddStatement";
            this.btnAddStatement.UseVisualStyleBackColor = true;
            this.btnAddStatement.Click += new System.EventHandler(this.btnAddStatement_Click);
            // 
            // btnRemoveStatement
            // 
            resources.ApplyResources(this.btnRemoveStatement, "btnRemoveStatement");
            this.btnRemoveStatement.Name = "btnRemoveStatement";
            this.btnRemoveStatement.UseVisualStyleBackColor = true;
            this.btnRemoveStatement.Click += new System.EventHandler(this.btnRemoveStatement_Click);
            // 
            // tpJson
            // 
            this.tpJson.Controls.Add(this.txtJson);
            resources.ApplyResources(this.tpJson, "tpJson");
            this.tpJson.Name = "tpJson";
            this.tpJson.UseVisualStyleBackColor = true;
            // 
            // txtJson
            // 
            resources.ApplyResources(this.txtJson, "txtJson");
            this.txtJson.Multiline = true;
            this.txtJson.Name = "txtJson";
            this.txtJson.ReadOnly = true;
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenu";
            // 
            // m_cmiAdd
            // 
            this.m_cmiAdd.Name = "m_cmiAdd";
            resources.ApplyResources(this.m_cmiAdd, "m_cmiAdd");
            // 
            // m_cmiRemove
            // 
            this.m_cmiRemove.Name = "m_cmiRemove";
            resources.ApplyResources(this.m_cmiRemove, "m_cmiRemove");
            this.m_cmiRemove.Click += new System.EventHandler(this.m_cmiRemove_Click);
            // 
            // m_cmiClear
            // 
            this.m_cmiClear.Name = "m_cmiClear";
            resources.ApplyResources(this.m_cmiClear, "m_cmiClear");
            this.m_cmiClear.Click += new System.EventHandler(this.m_cmiClear_Click);
            // 
            // PolicyEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.cbTemplate);
            this.Controls.Add(this.btnSaveTemplate);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnAddStatement);
            this.Controls.Add(this.btnRemoveStatement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "PolicyEditor";
            this.tabControl.ResumeLayout(false);
            this.tpEditor.ResumeLayout(false);
            this.tpJson.ResumeLayout(false);
            this.tpJson.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
