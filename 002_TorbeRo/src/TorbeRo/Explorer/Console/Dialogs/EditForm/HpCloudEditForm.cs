/*
 * Loads this dialog's own localized resources for the inherited API key label and the whole form,
 * on top of the OpenStack edit form; nothing else is overridden.
 */
using System.ComponentModel;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class HpCloudEditForm : OpenStackEditForm
    {
        private IContainer components = null;
        public HpCloudEditForm()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HpCloudEditForm));
            SuspendLayout();
            resources.ApplyResources(lblApiKey, "lblApiKey");
            resources.ApplyResources(this, "$this");
            Name = "HpCloudEditForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
