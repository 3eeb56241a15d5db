namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    partial class NewWelcome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewWelcome));
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCreateJobStep = new System.Windows.Forms.Label();
            this.lnkDocumentation = new System.Windows.Forms.LinkLabel();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            resources.ApplyResources(this.lblWelcome, Localization.StringTable.CachedString10());
            this.lblWelcome.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcome.Name = Localization.StringTable.CachedString10();
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDescription, Localization.StringTable.CachedString9());
            this.lblDescription.Name = Localization.StringTable.CachedString9();
            // 
            // lblCreateJobStep
            // 
            resources.ApplyResources(this.lblCreateJobStep, Localization.StringTable.GetString521());
            this.lblCreateJobStep.Name = Localization.StringTable.GetString521();
            // 
            // lnkDocumentation
            // 
            resources.ApplyResources(this.lnkDocumentation, Localization.StringTable.GetString515());
            this.lnkDocumentation.Name = Localization.StringTable.GetString515();
            this.lnkDocumentation.TabStop = true;
            this.lnkDocumentation.UseCompatibleTextRendering = true;
            this.lnkDocumentation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDocumentation_LinkClicked);
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, Localization.StringTable.GetString487());
            this.lblStep2.Name = Localization.StringTable.GetString487();
            // 
            // lblStep1
            // 
            resources.ApplyResources(this.lblStep1, Localization.StringTable.GetString488());
            this.lblStep1.Name = Localization.StringTable.GetString488();
            // 
            // lblStep3
            // 
            resources.ApplyResources(this.lblStep3, Localization.StringTable.GetString489());
            this.lblStep3.Name = Localization.StringTable.GetString489();
            // 
            // NewWelcome
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lnkDocumentation);
            this.Controls.Add(this.lblCreateJobStep);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblWelcome);
            this.Name = Localization.StringTable.GetString522();
            this.CanBack = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCreateJobStep;
        private System.Windows.Forms.LinkLabel lnkDocumentation;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep3;
    }
}
