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
        private Label lblFinish;

        public Summary()
        {
            InitializeComponent();
        }

        public string FinishButtonText
        {
            get { return lblFinish.Text; }
            set { lblFinish.Text = value; }
        }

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
            this.lblFinish = new System.Windows.Forms.Label();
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
            // lblFinish
            // 
            resources.ApplyResources(this.lblFinish, "lblFinish");
            this.lblFinish.Name = "lblFinish";
            // 
            // Summary
            // 
            this.Controls.Add(this.lblFinish);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.lblMessage);
            resources.ApplyResources(this, "$this");
            this.Name = "Summary";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
