using TorbeRo.Explorer.Console.Dialogs.EditForm;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class S3ChineseEditForm : S3EditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public S3ChineseEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S3ChineseEditForm));
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBreadCrumb
            // 
            resources.ApplyResources(this.lblHeader, "lblBreadCrumb");
            // 
            // pbIcon
            // 
            resources.ApplyResources(this.pbHeader, "pbIcon");
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // S3ChineseEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "S3ChineseEditForm";
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
