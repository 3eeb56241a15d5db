using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.IAM
{
    public class AccessKeys : BaseDialog
    {
        private IContainer components;
        private Label lblDescription;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblAccessKeyId;
        private TextBox txtAccessKeyId;
        private Label lblSecretAccessKey;
        private TextBox txtSecretAccessKey;

        public AccessKeys()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccessKey Manager
        {
            set { txtUser.Text = value.Name(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccessKeyItem CurrentAccessKey
        {
            set
            {
                txtAccessKeyId.Text = value.GetAccessKeyId();
                txtSecretAccessKey.Text = value.GetSecretAccessKey();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessKeys));
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblAccessKeyId = new System.Windows.Forms.Label();
            this.txtAccessKeyId = new System.Windows.Forms.TextBox();
            this.lblSecretAccessKey = new System.Windows.Forms.Label();
            this.txtSecretAccessKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // txtUser
            // 
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            // 
            // lblAccessKeyId
            // 
            resources.ApplyResources(this.lblAccessKeyId, "lblAccessKeyId");
            this.lblAccessKeyId.Name = "lblAccessKeyId";
            // 
            // txtAccessKeyId
            // 
            resources.ApplyResources(this.txtAccessKeyId, "txtAccessKeyId");
            this.txtAccessKeyId.Name = "txtAccessKeyId";
            this.txtAccessKeyId.ReadOnly = true;
            // 
            // lblSecretAccessKey
            // 
            resources.ApplyResources(this.lblSecretAccessKey, "lblSecretAccessKey");
            this.lblSecretAccessKey.Name = "lblSecretAccessKey";
            // 
            // txtSecretAccessKey
            // 
            resources.ApplyResources(this.txtSecretAccessKey, "txtSecretAccessKey");
            this.txtSecretAccessKey.Name = "txtSecretAccessKey";
            this.txtSecretAccessKey.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Visible = false;
            // 
            // AccessKeys
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblAccessKeyId);
            this.Controls.Add(this.txtAccessKeyId);
            this.Controls.Add(this.lblSecretAccessKey);
            this.Controls.Add(this.txtSecretAccessKey);
            this.Name = "AccessKeys";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
