using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.AzureClient.Security;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class ContainerAcl : UserControl
    {
        private BindingList<ContainerAccessPolicy> m_policies;

        private IContainer components;
        private AzureContainerPublicAccessTypeControl accessTypeControl;
        private GroupBox grpPolicies;
        private DataGridView gridPolicies;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colStart;
        private DataGridViewTextBoxColumn colExpiry;
        private DataGridViewTextBoxColumn colPermissions;
        private Button btnAddPolicy;
        private Button btnRemovePolicy;

        public event EventHandler OnChanged;

        public ContainerAcl()
        {
            InitializeComponent();
            gridPolicies.AutoGenerateColumns = false;
        }

        public ContainerPublicAccessType ACL
        {
            get { return accessTypeControl.AccessType; }
            set { accessTypeControl.AccessType = value; }
        }

        public List<ContainerAccessPolicy> Policy
        {
            get { return m_policies == null ? null : m_policies.ToList(); }
            set
            {
                grpPolicies.Visible = value != null;
                m_policies = value == null ? null : new BindingList<ContainerAccessPolicy>(value);
                if (m_policies != null)
                {
                    m_policies.ListChanged += Changed;
                }
                gridPolicies.DataSource = m_policies;
            }
        }

        private void Changed(object sender, EventArgs e)
        {
            if (OnChanged != null)
            {
                OnChanged(this, EventArgs.Empty);
            }
        }

        private void btnAddPolicy_Click(object sender, EventArgs e)
        {
            m_policies.Add(new ContainerAccessPolicy { Id = "policy" + (m_policies.Count + 1), Start = DateTime.Now, Expiry = DateTime.Now.AddDays(7), Permissions = "r" });
        }

        private void btnRemovePolicy_Click(object sender, EventArgs e)
        {
            if (gridPolicies.CurrentRow != null)
            {
                m_policies.RemoveAt(gridPolicies.CurrentRow.Index);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ContainerAcl));
            this.accessTypeControl = new AzureContainerPublicAccessTypeControl();
            this.grpPolicies = new GroupBox();
            this.gridPolicies = new DataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colStart = new DataGridViewTextBoxColumn();
            this.colExpiry = new DataGridViewTextBoxColumn();
            this.colPermissions = new DataGridViewTextBoxColumn();
            this.btnAddPolicy = new Button();
            this.btnRemovePolicy = new Button();
            this.grpPolicies.SuspendLayout();
            ((ISupportInitialize)(this.gridPolicies)).BeginInit();
            this.SuspendLayout();
            // 
            // accessTypeControl
            // 
            resources.ApplyResources(this.accessTypeControl, "accessTypeControl");
            this.accessTypeControl.Name = "accessTypeControl";
            this.accessTypeControl.AccessTypeChanged += new EventHandler(this.Changed);
            // 
            // grpPolicies
            // 
            resources.ApplyResources(this.grpPolicies, "grpPolicies");
            this.grpPolicies.Controls.Add(this.gridPolicies);
            this.grpPolicies.Controls.Add(this.btnAddPolicy);
            this.grpPolicies.Controls.Add(this.btnRemovePolicy);
            this.grpPolicies.Name = "grpPolicies";
            this.grpPolicies.TabStop = false;
            // 
            // gridPolicies
            // 
            resources.ApplyResources(this.gridPolicies, "gridPolicies");
            this.gridPolicies.AllowUserToAddRows = false;
            this.gridPolicies.AllowUserToDeleteRows = false;
            this.gridPolicies.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colStart,
            this.colExpiry,
            this.colPermissions});
            this.gridPolicies.Name = "gridPolicies";
            this.gridPolicies.RowHeadersVisible = false;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            resources.ApplyResources(this.colId, "colId");
            this.colId.Name = "colId";
            // 
            // colStart
            // 
            this.colStart.DataPropertyName = "Start";
            resources.ApplyResources(this.colStart, "colStart");
            this.colStart.Name = "colStart";
            // 
            // colExpiry
            // 
            this.colExpiry.DataPropertyName = "Expiry";
            resources.ApplyResources(this.colExpiry, "colExpiry");
            this.colExpiry.Name = "colExpiry";
            // 
            // colPermissions
            // 
            this.colPermissions.DataPropertyName = "Permissions";
            resources.ApplyResources(this.colPermissions, "colPermissions");
            this.colPermissions.Name = "colPermissions";
            // 
            // btnAddPolicy
            // 
            resources.ApplyResources(this.btnAddPolicy, "btnAddPolicy");
            this.btnAddPolicy.Name = "btnAddPolicy";
            this.btnAddPolicy.UseVisualStyleBackColor = true;
            this.btnAddPolicy.Click += new EventHandler(this.btnAddPolicy_Click);
            // 
            // btnRemovePolicy
            // 
            resources.ApplyResources(this.btnRemovePolicy, "btnRemovePolicy");
            this.btnRemovePolicy.Name = "btnRemovePolicy";
            this.btnRemovePolicy.UseVisualStyleBackColor = true;
            this.btnRemovePolicy.Click += new EventHandler(this.btnRemovePolicy_Click);
            // 
            // ContainerAcl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpPolicies);
            this.Controls.Add(this.accessTypeControl);
            this.Name = "ContainerAcl";
            this.grpPolicies.ResumeLayout(false);
            ((ISupportInitialize)(this.gridPolicies)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
