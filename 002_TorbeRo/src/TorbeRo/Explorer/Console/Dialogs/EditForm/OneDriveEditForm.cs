using System;
using System.Windows.Forms;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OneDriveEditForm : BaseEditForm
    {
        System.ComponentModel.IContainer components;
        ISettings m_settings;

        Label lblName;
        TextBox txtName;

        public OneDriveEditForm()
        {
            InitializeComponent();
            EnableOk(false);
        }

        protected override Settings CreateSettings()
        {
            return new OneDriveSettings();
        }

        public override ISettings GetSettings()
        {
            Settings settings = CreateSettings();
            if (m_settings != null)
            {
                settings.PopulateFrom(m_settings);
            }
            settings.Name = txtName.Text.Trim();
            return settings;
        }

        public override void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
            m_settings = settings;
            txtName.Text = settings == null ? string.Empty : settings.Name;
            SetDescription(settings == null ? ProviderRegistry.GetProviders()[GetCloudType()].GetAddAccountDescription() : ProviderRegistry.GetProviders()[GetCloudType()].GetEditAccountDescription());
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            EnableOk(txtName.Text.Trim().Length > 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneDriveEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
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
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // OneDriveEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "OneDriveEditForm";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
