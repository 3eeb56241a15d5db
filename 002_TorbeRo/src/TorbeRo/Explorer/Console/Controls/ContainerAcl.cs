using System;
using System.Windows.Forms;
using TorbeRo.AzureClient.Security;

namespace TorbeRo.Explorer.Console.Controls
{
    public class ContainerAcl : UserControl
    {
        private Label lblAccess;
        private ComboBox cbxAccess;

        public ContainerAcl()
        {
            InitializeComponent();
            cbxAccess.DataSource = Enum.GetValues(typeof(ContainerPublicAccessType));
        }

        public ContainerPublicAccessType ACL
        {
            get { return (ContainerPublicAccessType)(cbxAccess.SelectedItem ?? ContainerPublicAccessType.Off); }
            set { cbxAccess.SelectedItem = value; }
        }

        public object Policy { get; set; }

        private void InitializeComponent()
        {
            this.lblAccess = new Label();
            this.cbxAccess = new ComboBox();
            this.SuspendLayout();
            this.lblAccess.Location = new System.Drawing.Point(0, 4);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(100, 17);
            this.lblAccess.Text = "Public access:";
            this.cbxAccess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxAccess.Location = new System.Drawing.Point(106, 0);
            this.cbxAccess.Name = "cbxAccess";
            this.cbxAccess.Size = new System.Drawing.Size(200, 23);
            this.Controls.Add(this.cbxAccess);
            this.Controls.Add(this.lblAccess);
            this.Name = "ContainerAcl";
            this.Size = new System.Drawing.Size(306, 24);
            this.ResumeLayout(false);
        }
    }
}
