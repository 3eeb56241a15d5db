namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    partial class NewFinish
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFinish));
            this.lblCongratulations = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.resultTextBox = new System.Windows.Forms.TextBox();
            this.lblJobId = new System.Windows.Forms.Label();
            this.lnklblSignatureFile = new System.Windows.Forms.LinkLabel();
            this.lblSignatureFile = new System.Windows.Forms.Label();
            this.ucWarningPrompt1 = new TorbeRo.Shared.Controls.WarningPrompt();
            this.lnkDocumentationURI = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblCongratulations
            // 
            resources.ApplyResources(this.lblCongratulations, Localization.StringTable.GetString486());
            this.lblCongratulations.Name = Localization.StringTable.GetString486();
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, Localization.StringTable.GetString488());
            this.lblInfo.Name = Localization.StringTable.GetString488();
            // 
            // actionButton
            // 
            resources.ApplyResources(this.actionButton, Localization.StringTable.GetString513());
            this.actionButton.Name = Localization.StringTable.GetString513();
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // resultTextBox
            // 
            resources.ApplyResources(this.resultTextBox, Localization.StringTable.GetString514());
            this.resultTextBox.Name = Localization.StringTable.GetString514();
            // 
            // lblJobId
            // 
            resources.ApplyResources(this.lblJobId, Localization.StringTable.GetString487());
            this.lblJobId.Name = Localization.StringTable.GetString487();
            // 
            // lnklblSignatureFile
            // 
            resources.ApplyResources(this.lnklblSignatureFile, Localization.StringTable.GetString515());
            this.lnklblSignatureFile.Name = Localization.StringTable.GetString515();
            this.lnklblSignatureFile.TabStop = true;
            this.lnklblSignatureFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblSignatureFile_LinkClicked);
            // 
            // lblSignatureFile
            // 
            resources.ApplyResources(this.lblSignatureFile, Localization.StringTable.GetString444());
            this.lblSignatureFile.Name = Localization.StringTable.GetString444();
            // 
            // ucWarningPrompt1
            // 
            this.ucWarningPrompt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucWarningPrompt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucWarningPrompt1.Image = global::TorbeRo.Explorer.Console.Properties.Resources.warning32;
            resources.ApplyResources(this.ucWarningPrompt1, Localization.StringTable.GetString516());
            this.ucWarningPrompt1.Name = Localization.StringTable.GetString516();
            this.ucWarningPrompt1.WarningText = global::TorbeRo.Explorer.Console.Properties.Resources.strCName2Description;
            // 
            // lnkDocumentationURI
            // 
            resources.ApplyResources(this.lnkDocumentationURI, Localization.StringTable.GetString517());
            this.lnkDocumentationURI.Name = Localization.StringTable.GetString517();
            this.lnkDocumentationURI.TabStop = true;
            this.lnkDocumentationURI.UseCompatibleTextRendering = true;
            this.lnkDocumentationURI.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDocumentationURI_LinkClicked);
            // 
            // NewFinish
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkDocumentationURI);
            this.Controls.Add(this.ucWarningPrompt1);
            this.Controls.Add(this.lblSignatureFile);
            this.Controls.Add(this.lnklblSignatureFile);
            this.Controls.Add(this.lblJobId);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.resultTextBox);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblCongratulations);
            this.Name = Localization.StringTable.GetString518();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCongratulations;
        private System.Windows.Forms.Label lblInfo;
        protected System.Windows.Forms.Button actionButton;
        protected System.Windows.Forms.TextBox resultTextBox;
        private System.Windows.Forms.Label lblJobId;
        private System.Windows.Forms.LinkLabel lnklblSignatureFile;
        private System.Windows.Forms.Label lblSignatureFile;
        private Shared.Controls.WarningPrompt ucWarningPrompt1;
        private System.Windows.Forms.LinkLabel lnkDocumentationURI;
    }
}
