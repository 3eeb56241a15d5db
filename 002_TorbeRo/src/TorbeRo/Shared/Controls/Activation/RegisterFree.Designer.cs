namespace TorbeRo.Shared.Controls.Activation
{
    partial class RegisterFree
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterFree));
            this.lblEnterEmail = new System.Windows.Forms.Label();
            this.chkDoNotRegister = new System.Windows.Forms.CheckBox();
            this.lnkOfflineActivation = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            resources.ApplyResources(this.panelEmail, "panelEmail");
            resources.ApplyResources(this.panelLinks, "panelLinks");
            resources.ApplyResources(this.txtEmail, "txtEmail");
            resources.ApplyResources(this.lblEmail, "lblEmail");
            resources.ApplyResources(this.lblEnterEmail, "lblEnterEmail");
            this.lblEnterEmail.Name = "lblEnterEmail";
            resources.ApplyResources(this.chkDoNotRegister, "chkDoNotRegister");
            this.chkDoNotRegister.Name = "chkDoNotRegister";
            this.chkDoNotRegister.UseVisualStyleBackColor = true;
            this.chkDoNotRegister.CheckedChanged += new System.EventHandler(this.chkDoNotRegister_CheckedChanged);
            resources.ApplyResources(this.lnkOfflineActivation, "lnkOfflineActivation");
            this.lnkOfflineActivation.Name = "lnkOfflineActivation";
            this.lnkOfflineActivation.TabStop = true;
            this.lnkOfflineActivation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOfflineActivation_LinkClicked);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkOfflineActivation);
            this.Controls.Add(this.chkDoNotRegister);
            this.Controls.Add(this.lblEnterEmail);
            this.Name = "RegisterFree";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblEnterEmail;
        protected System.Windows.Forms.LinkLabel lnkOfflineActivation;
        private System.Windows.Forms.CheckBox chkDoNotRegister;
    }
}
