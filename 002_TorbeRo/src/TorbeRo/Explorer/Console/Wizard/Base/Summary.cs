using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Wizard
{
    public class Summary : WizardStep
    {
        private IContainer components;
        private Label lblMessage;
        private TextBox txtDetails;

        public Summary()
        {
            InitializeComponent();
        }

        [DefaultValue(null)]
        public string FinishButtonText { get; set; }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Details
        {
            get { return txtDetails.Text; }
            set { txtDetails.Text = value; }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Summary));
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // txtDetails
            // 
            resources.ApplyResources(this.txtDetails, "txtDetails");
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            // 
            // Summary
            // 
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.lblMessage);
            resources.ApplyResources(this, "$this");
            this.Name = "Summary";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
