/*
 * Extends the new-container dialog with a container-type chooser whose current selection
 * GetContainerType returns. The added chooser, like the inherited controls, takes its position and
 * text from this form's resource file, and Dispose releases the designer container before the base
 * form.
 */
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.OpenStackClient.OracleCloud;

namespace  TorbeRo.Explorer.Console.Dialogs
{
    public class NewOpenStackContainerInArchive : NewOpenStackContainer
    {
        private System.ComponentModel.IContainer components = null;
        private CloudStorageContainerType cloudStorageContainerType1;

        public NewOpenStackContainerInArchive()
        {
            InitializeComponent();
        }        

        public ContainerType GetContainerType()
        {
            return cloudStorageContainerType1.SelectedContainerType;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOpenStackContainerInArchive));
            this.cloudStorageContainerType1 = new TorbeRo.Explorer.Console.Controls.CloudStorageContainerType();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "labelDescription");
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "txtName");
            // 
            // NameTextBox
            // 
            resources.ApplyResources(this.NameTextBox, "label3");
            // 
            // cloudStorageContainerType1
            // 
            resources.ApplyResources(this.cloudStorageContainerType1, "cloudStorageContainerType1");
            this.cloudStorageContainerType1.Name = "cloudStorageContainerType1";
            // 
            // NewOpenStackContainerInArchive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cloudStorageContainerType1);
            this.Name = "NewOpenStackContainerInArchive";
            this.Controls.SetChildIndex(this.OkButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.FolderNameLabel, 0);
            this.Controls.SetChildIndex(this.NameTextBox, 0);
            this.Controls.SetChildIndex(this.cloudStorageContainerType1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
