using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Wizard.Base
{
    public class WizardForm : BaseWizardForm
    {
        private System.ComponentModel.IContainer components;

        public WizardForm()
            : base()
        {
            InitializeComponent();
            OptionsPanelRight = Product.Resources.WizardBannerRightImage;
            LeftPanelImage(Product.Resources.WizardLeftPanel);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImage = global::TorbeRo.Explorer.Console.Properties.Resources.wizard_left_panel;
            resources.ApplyResources(this.leftPanel, "leftPanel");
            // 
            // bodyPanel
            // 
            resources.ApplyResources(this.bodyPanel, "bodyPanel");
            // 
            // optionsPanel
            // 
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            // 
            // optionsPanelRight
            // 
            resources.ApplyResources(this.optionsPanelRight, "optionsPanelRight");
            // 
            // headerPanel
            // 
            resources.ApplyResources(this.headerPanel, global::Localization.StringTable.CachedString9());
            // 
            // WizardForm
            // 
            resources.ApplyResources(this, "$this");
			SetupPanelVisibility(true);
            this.LeftPanelImage(TorbeRo.Explorer.Console.Properties.Resources.wizard_left_panel);
            this.Name = "WizardForm";
            this.OptionsPanelRight = TorbeRo.Explorer.Console.Properties.Resources.WizardBannerRightImage;
            this.ResumeLayout(false);

        }

      
    }
}
