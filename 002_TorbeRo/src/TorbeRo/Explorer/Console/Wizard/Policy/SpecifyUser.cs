using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public class SpecifyUser : WizardStep
    {
        private CloudAccount m_account;
        private IContainer components;
        private RadioButton rbNewUsers;
        private TextBox txtUserNames;
        private RadioButton rbExisting;
        private CheckedListBox clbPrincipals;

        public SpecifyUser()
        {
            InitializeComponent();
            StepShow += SpecifyUser_StepShow;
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
                    clbPrincipals.Items.Clear();
                }
            }
        }

        public bool IsProvideUserName
        {
            get { return rbNewUsers.Checked; }
        }

        public List<string> UserNames
        {
            get { return txtUserNames.Text.Split(new[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()).Where(name => name.Length > 0).ToList(); }
        }

        public List<IamPrincipal> SelectedUsers
        {
            get { return clbPrincipals.CheckedItems.Cast<IamPrincipal>().ToList(); }
        }

        public override bool IsValid
        {
            get { return IsProvideUserName ? UserNames.Count > 0 : clbPrincipals.CheckedItems.Count > 0; }
        }

        private void SpecifyUser_StepShow(object sender, EventArgs e)
        {
            if (clbPrincipals.Items.Count > 0 || m_account == null)
            {
                return;
            }
            try
            {
                UserPolicyManager client = UserPolicyManager.Create(m_account, m_account.GetSettings());
                clbPrincipals.Items.AddRange(client.GetUsers().ToArray());
                clbPrincipals.Items.AddRange(client.GetGroups().ToArray());
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            txtUserNames.Enabled = rbNewUsers.Checked;
            clbPrincipals.Enabled = rbExisting.Checked;
            UpdateIsValid();
        }

        private void clbPrincipals_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            BeginInvoke(new Action(UpdateIsValid));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecifyUser));
            this.rbNewUsers = new System.Windows.Forms.RadioButton();
            this.txtUserNames = new System.Windows.Forms.TextBox();
            this.rbExisting = new System.Windows.Forms.RadioButton();
            this.clbPrincipals = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // rbNewUsers
            // 
            resources.ApplyResources(this.rbNewUsers, "rbNewUsers");
            this.rbNewUsers.Checked = true;
            this.rbNewUsers.Name = "rbNewUsers";
            this.rbNewUsers.TabStop = true;
            this.rbNewUsers.UseVisualStyleBackColor = true;
            this.rbNewUsers.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // txtUserNames
            // 
            resources.ApplyResources(this.txtUserNames, "txtUserNames");
            this.txtUserNames.Name = "txtUserNames";
            this.txtUserNames.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // rbExisting
            // 
            resources.ApplyResources(this.rbExisting, "rbExisting");
            this.rbExisting.Name = "rbExisting";
            this.rbExisting.UseVisualStyleBackColor = true;
            // 
            // clbPrincipals
            // 
            resources.ApplyResources(this.clbPrincipals, "clbPrincipals");
            this.clbPrincipals.CheckOnClick = true;
            this.clbPrincipals.Enabled = false;
            this.clbPrincipals.Name = "clbPrincipals";
            this.clbPrincipals.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPrincipals_ItemCheck);
            // 
            // SpecifyUser
            // 
            this.Controls.Add(this.rbNewUsers);
            this.Controls.Add(this.txtUserNames);
            this.Controls.Add(this.rbExisting);
            this.Controls.Add(this.clbPrincipals);
            resources.ApplyResources(this, "$this");
            this.Name = "SpecifyUser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
