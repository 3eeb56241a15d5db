using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public class SelectBuckets : WizardStep
    {
        private CloudAccount m_account;
        private IContainer components;
        private TreeView tvBuckets;

        public SelectBuckets()
        {
            InitializeComponent();
            StepShow += SelectBuckets_StepShow;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount Account
        {
            set
            {
                if (value != m_account)
                {
                    m_account = value;
                    tvBuckets.Nodes.Clear();
                }
            }
        }

        public bool GetBucketsForUserPolicyProgress
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public List<FolderItem> BucketsToAssign_CheckedTreeViewItems
        {
            get { return tvBuckets.Nodes.Cast<TreeNode>().Where(node => node.Checked).Select(node => (FolderItem)node.Tag).ToList(); }
        }

        public override bool IsValid
        {
            get { return tvBuckets.Nodes.Cast<TreeNode>().Any(node => node.Checked); }
        }

        private void SelectBuckets_StepShow(object sender, EventArgs e)
        {
            if (tvBuckets.Nodes.Count > 0 || m_account == null)
            {
                return;
            }
            try
            {
                foreach (FolderItem bucket in m_account.GetRoot().GetFolders())
                {
                    tvBuckets.Nodes.Add(new TreeNode(bucket.GetName()) { Tag = bucket });
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
        }

        private void tvBuckets_AfterCheck(object sender, TreeViewEventArgs e)
        {
            UpdateIsValid();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectBuckets));
            this.tvBuckets = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvBuckets
            // 
            resources.ApplyResources(this.tvBuckets, "tvBuckets");
            this.tvBuckets.CheckBoxes = true;
            this.tvBuckets.Name = "tvBuckets";
            this.tvBuckets.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvBuckets_AfterCheck);
            // 
            // SelectBuckets
            // 
            this.Controls.Add(this.tvBuckets);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectBuckets";
            this.ResumeLayout(false);
        }
    }
}
