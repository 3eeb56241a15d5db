namespace TorbeRo.Shared.Dialogs.Activation
{
    partial class SelectActivation
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectActivation));
            this.panelBanner = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.lblSelect = new System.Windows.Forms.Label();
            this.rbFree = new System.Windows.Forms.RadioButton();
            this.lblFreeRestriction = new System.Windows.Forms.Label();
            this.rbTrial = new System.Windows.Forms.RadioButton();
            this.rbPro = new System.Windows.Forms.RadioButton();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.lnkTrial = new System.Windows.Forms.LinkLabel();
            this.lnkReportIssue = new System.Windows.Forms.LinkLabel();
            this.lnkProxySettings = new System.Windows.Forms.LinkLabel();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelBanner.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBanner
            // 
            resources.ApplyResources(this.panelBanner, "panelBanner");
            this.panelBanner.Controls.Add(this.lblCaption);
            this.panelBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBanner.Name = "panelBanner";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Name = "lblCaption";
            // 
            // panelSelect
            // 
            resources.ApplyResources(this.panelSelect, "panelSelect");
            this.panelSelect.Controls.Add(this.lblSelect);
            this.panelSelect.Controls.Add(this.rbFree);
            this.panelSelect.Controls.Add(this.lblFreeRestriction);
            this.panelSelect.Controls.Add(this.rbTrial);
            this.panelSelect.Controls.Add(this.rbPro);
            this.panelSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelect.Name = "panelSelect";
            // 
            // lblSelect
            // 
            resources.ApplyResources(this.lblSelect, "lblSelect");
            this.lblSelect.Name = "lblSelect";
            // 
            // rbFree
            // 
            resources.ApplyResources(this.rbFree, "rbFree");
            this.rbFree.Name = "rbFree";
            this.rbFree.UseVisualStyleBackColor = true;
            this.rbFree.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // lblFreeRestriction
            // 
            resources.ApplyResources(this.lblFreeRestriction, "lblFreeRestriction");
            this.lblFreeRestriction.Name = "lblFreeRestriction";
            // 
            // rbTrial
            // 
            resources.ApplyResources(this.rbTrial, "rbTrial");
            this.rbTrial.Name = "rbTrial";
            this.rbTrial.UseVisualStyleBackColor = true;
            this.rbTrial.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbPro
            // 
            resources.ApplyResources(this.rbPro, "rbPro");
            this.rbPro.Name = "rbPro";
            this.rbPro.UseVisualStyleBackColor = true;
            this.rbPro.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Name = "panelControl";
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.lnkTrial);
            this.panelButtons.Controls.Add(this.lnkReportIssue);
            this.panelButtons.Controls.Add(this.lnkProxySettings);
            this.panelButtons.Controls.Add(this.btnBuy);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            // 
            // lnkTrial
            // 
            resources.ApplyResources(this.lnkTrial, "lnkTrial");
            this.lnkTrial.Name = "lnkTrial";
            this.lnkTrial.TabStop = true;
            this.lnkTrial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTrial_LinkClicked);
            // 
            // lnkReportIssue
            // 
            resources.ApplyResources(this.lnkReportIssue, "lnkReportIssue");
            this.lnkReportIssue.Name = "lnkReportIssue";
            this.lnkReportIssue.TabStop = true;
            this.lnkReportIssue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReportIssue_LinkClicked);
            // 
            // lnkProxySettings
            // 
            resources.ApplyResources(this.lnkProxySettings, "lnkProxySettings");
            this.lnkProxySettings.Name = "lnkProxySettings";
            this.lnkProxySettings.TabStop = true;
            this.lnkProxySettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkProxySettings_LinkClicked);
            // 
            // btnBuy
            // 
            resources.ApplyResources(this.btnBuy, "btnBuy");
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectActivation
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.panelBanner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelBanner.ResumeLayout(false);
            this.panelSelect.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBanner;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.RadioButton rbFree;
        private System.Windows.Forms.Label lblFreeRestriction;
        private System.Windows.Forms.RadioButton rbTrial;
        private System.Windows.Forms.RadioButton rbPro;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.LinkLabel lnkTrial;
        private System.Windows.Forms.LinkLabel lnkReportIssue;
        private System.Windows.Forms.LinkLabel lnkProxySettings;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
