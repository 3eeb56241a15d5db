namespace TorbeRo.Shared.Controls.Activation
{
    partial class RegisterPro
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterPro));
            this.lblEnterKey = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            resources.ApplyResources(this.panelEmail, "panelEmail");
            resources.ApplyResources(this.panelLinks, "panelLinks");
            resources.ApplyResources(this.txtEmail, "txtEmail");
            resources.ApplyResources(this.lblEmail, "lblEmail");
            resources.ApplyResources(this.lblEnterKey, "lblEnterKey");
            this.lblEnterKey.Name = "lblEnterKey";
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.lblEnterKey);
            this.Name = "RegisterPro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEnterKey;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
    }
}
