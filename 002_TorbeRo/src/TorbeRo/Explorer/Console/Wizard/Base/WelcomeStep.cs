using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Wizard
{
    public class WelcomeStep : WizardStep
    {
        private IContainer components;
        protected Label lblTitle;
        protected Label lblDescription;

        public WelcomeStep()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public override string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeStep));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // WelcomeStep
            // 
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "WelcomeStep";
            this.ResumeLayout(false);
        }
    }
}
