namespace TorbeRo.Shared.Controls.Activation
{
    partial class ActivationControlBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationControlBase));
            this.panelEmail = new System.Windows.Forms.Panel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.panelLinks = new System.Windows.Forms.Panel();
            this.panelEmail.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.panelEmail, "panelEmail");
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Name = "panelEmail";
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            resources.ApplyResources(this.panelLinks, "panelLinks");
            this.panelLinks.Name = "panelLinks";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLinks);
            this.Controls.Add(this.panelEmail);
            this.Name = "ActivationControlBase";
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel panelEmail;
        protected System.Windows.Forms.Label lblEmail;
        protected System.Windows.Forms.TextBox txtEmail;
        protected System.Windows.Forms.Panel panelLinks;
    }
}
