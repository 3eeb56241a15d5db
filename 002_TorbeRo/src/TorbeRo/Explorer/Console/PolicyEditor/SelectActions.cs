using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    public class SelectActions : BaseDialog
    {
        protected static readonly string[][] s_services =
        {
            new[] { "Amazon S3", "s3:", "AbortMultipartUpload", "CreateBucket", "DeleteBucket", "DeleteBucketPolicy", "DeleteBucketWebsite", "DeleteObject", "DeleteObjectVersion", "GetBucketAcl", "GetBucketCORS", "GetBucketLocation", "GetBucketLogging", "GetBucketNotification", "GetBucketPolicy", "GetBucketRequestPayment", "GetBucketTagging", "GetBucketVersioning", "GetBucketWebsite", "GetLifecycleConfiguration", "GetObject", "GetObjectAcl", "GetObjectVersion", "GetObjectVersionAcl", "ListAllMyBuckets", "ListBucket", "ListBucketMultipartUploads", "ListBucketVersions", "ListMultipartUploadParts", "PutBucketAcl", "PutBucketCORS", "PutBucketLogging", "PutBucketNotification", "PutBucketPolicy", "PutBucketRequestPayment", "PutBucketTagging", "PutBucketVersioning", "PutBucketWebsite", "PutLifecycleConfiguration", "PutObject", "PutObjectAcl", "PutObjectVersionAcl", "RestoreObject" },
            new[] { "AWS Identity and Access Management", "iam:", "AddUserToGroup", "ChangePassword", "CreateAccessKey", "CreateGroup", "CreateUser", "DeleteAccessKey", "DeleteGroup", "DeleteGroupPolicy", "DeleteUser", "DeleteUserPolicy", "GetGroup", "GetGroupPolicy", "GetUser", "GetUserPolicy", "ListAccessKeys", "ListGroupPolicies", "ListGroups", "ListGroupsForUser", "ListUserPolicies", "ListUsers", "PutGroupPolicy", "PutUserPolicy", "RemoveUserFromGroup", "UpdateAccessKey" },
            new[] { "AWS Security Token Service", "sts:", "AssumeRole", "GetFederationToken", "GetSessionToken" },
            new[] { "Amazon CloudFront", "cloudfront:", "CreateDistribution", "CreateInvalidation", "DeleteDistribution", "GetDistribution", "GetDistributionConfig", "GetInvalidation", "ListDistributions", "ListInvalidations", "UpdateDistribution" },
            new[] { "Amazon Glacier", "glacier:", "CreateVault", "DeleteArchive", "DeleteVault", "DescribeJob", "DescribeVault", "GetJobOutput", "InitiateJob", "ListJobs", "ListVaults", "UploadArchive" }
        };

        public List<ResourceItem> m_actions;
        protected readonly List<ResourceSelection> m_services = new List<ResourceSelection>();
        private IContainer components;
        private Label lblService;
        private ComboBox cbService;
        private CheckedListBox clbActions;
        private RadioButton rbAllow;
        private RadioButton rbAllExcept;

        public SelectActions()
        {
            InitializeComponent();
            m_services.Add(CreateService(s_services[0]));
        }

        public static SelectableItem GetByName(string name)
        {
            return s_services.Select(CreateService).SelectMany(service => service.GetItems()).Cast<SelectableItem>().FirstOrDefault(item => item.GetName() == name)
                ?? new SelectableItem(name, name, string.Empty);
        }

        public static ResourceItem GetActionInfo(string name)
        {
            return GetByName(name);
        }

        protected static ResourceSelection CreateService(string[] service)
        {
            return new ResourceSelection(service[0], service[1], service.Skip(2).Select(action => (ResourceItem)new SelectableItem(service[1] + action, service[1] + action, service[0])).ToList());
        }

        public void SetService(bool isAllow)
        {
            rbAllow.Checked = isAllow;
            rbAllExcept.Checked = !isAllow;
            foreach (ResourceItem action in m_actions ?? new List<ResourceItem>())
            {
                string name = action.GetName();
                string path = name.Substring(0, name.IndexOf(':') + 1);
                ResourceSelection service = m_services.FirstOrDefault(s => s.GetPath() == path);
                if (service == null)
                {
                    service = new ResourceSelection(path, path, new List<ResourceItem>());
                    m_services.Add(service);
                }
                service.SelectItem(action, true);
            }
            cbService.Items.Clear();
            cbService.Items.AddRange(m_services.ToArray());
            cbService.SelectedIndex = 0;
        }

        public bool IsAllow()
        {
            return rbAllow.Checked;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel && DialogResult == DialogResult.OK)
            {
                m_actions = m_services.SelectMany(service => service.GetSelectedOrDefault()).ToList();
            }
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            clbActions.Items.Clear();
            foreach (SelectableItem item in ((ResourceSelection)cbService.SelectedItem).GetItems())
            {
                clbActions.Items.Add(item, item.IsEnabled());
            }
        }

        private void clbActions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((SelectableItem)clbActions.Items[e.Index]).SetEnabled(e.NewValue == CheckState.Checked);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectActions));
            this.lblService = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.clbActions = new System.Windows.Forms.CheckedListBox();
            this.rbAllow = new System.Windows.Forms.RadioButton();
            this.rbAllExcept = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblService
            // 
            resources.ApplyResources(this.lblService, "lblService");
            this.lblService.Name = "lblService";
            // 
            // cbService
            // 
            resources.ApplyResources(this.cbService, "cbService");
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.Name = "cbService";
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // clbActions
            // 
            resources.ApplyResources(this.clbActions, "clbActions");
            this.clbActions.CheckOnClick = true;
            this.clbActions.Name = "clbActions";
            this.clbActions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbActions_ItemCheck);
            // 
            // rbAllow
            // 
            resources.ApplyResources(this.rbAllow, "rbAllow");
            this.rbAllow.Checked = true;
            this.rbAllow.Name = "rbAllow";
            this.rbAllow.TabStop = true;
            this.rbAllow.UseVisualStyleBackColor = true;
            // 
            // rbAllExcept
            // 
            resources.ApplyResources(this.rbAllExcept, "rbAllExcept");
            this.rbAllExcept.Name = "rbAllExcept";
            this.rbAllExcept.UseVisualStyleBackColor = true;
            // 
            // SelectActions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.cbService);
            this.Controls.Add(this.clbActions);
            this.Controls.Add(this.rbAllow);
            this.Controls.Add(this.rbAllExcept);
            this.Name = "SelectActions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
