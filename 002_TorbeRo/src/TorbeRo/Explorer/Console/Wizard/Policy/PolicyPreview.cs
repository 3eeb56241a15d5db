using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public class PolicyPreview : WizardStep
    {
        private IContainer components;
        private TextBox txtPolicy;

        public event EventHandler NextStep;

        public PolicyPreview()
        {
            InitializeComponent();
            ButtonNextClick += PolicyPreview_ButtonNextClick;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount Account { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PolicyDocument Policy
        {
            set { txtPolicy.Text = value.ToString(); }
        }

        public string PolicyText()
        {
            return txtPolicy.Text;
        }

        private void PolicyPreview_ButtonNextClick(CancelEventArgs e)
        {
            if (NextStep != null)
            {
                NextStep(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicyPreview));
            this.txtPolicy = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtPolicy
            // 
            resources.ApplyResources(this.txtPolicy, "txtPolicy");
            this.txtPolicy.Multiline = true;
            this.txtPolicy.Name = "txtPolicy";
            // 
            // PolicyPreview
            // 
            this.Controls.Add(this.txtPolicy);
            resources.ApplyResources(this, "$this");
            this.Name = "PolicyPreview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
