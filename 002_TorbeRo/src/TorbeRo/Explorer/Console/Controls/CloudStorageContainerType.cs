using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.OpenStackClient.OracleCloud;

namespace TorbeRo.Explorer.Console.Controls
{
    public class CloudStorageContainerType : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblContainerType;
        private ComboBox cmbContainerType;

        public CloudStorageContainerType()
        {
            InitializeComponent();
            cmbContainerType.Items.AddRange(new object[] { Resources.strCloudContainerTypeStandard, Resources.strCloudContainerTypeArchive });
            cmbContainerType.SelectedIndex = (int)ContainerType.Standard;
        }

        public ContainerType SelectedContainerType
        {
            get { return (ContainerType)cmbContainerType.SelectedIndex; }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudStorageContainerType));
            this.lblContainerType = new System.Windows.Forms.Label();
            this.cmbContainerType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblContainerType
            // 
            resources.ApplyResources(this.lblContainerType, "lblContainerType");
            this.lblContainerType.Name = "lblContainerType";
            // 
            // cmbContainerType
            // 
            this.cmbContainerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbContainerType, "cmbContainerType");
            this.cmbContainerType.Name = "cmbContainerType";
            // 
            // CloudStorageContainerType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbContainerType);
            this.Controls.Add(this.lblContainerType);
            this.Name = "CloudStorageContainerType";
            this.ResumeLayout(false);
        }
    }
}
