/*
 * Loads this dialog's own localized resources for the inherited API key label and the form itself,
 * on top of the OpenStack edit form; all editing behavior comes from the base.
 */
using System.ComponentModel;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class CloudWattEditForm : OpenStackEditForm
    {
        private IContainer components = null;
        public CloudWattEditForm()
        {
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CloudWattEditForm));
            SuspendLayout();
            resources.ApplyResources(lblApiKey, "lblApiKey");
            resources.ApplyResources(this, "$this");
            Name = "CloudWattEditForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
