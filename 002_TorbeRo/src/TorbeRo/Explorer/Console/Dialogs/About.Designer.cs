using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    partial class About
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelPackageName = new System.Windows.Forms.Label();
            this.BuildLabel = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.linkEnterMaintenanceKey = new System.Windows.Forms.LinkLabel();
            this.linkReg = new System.Windows.Forms.LinkLabel();
            this.expireDateLabel = new System.Windows.Forms.Label();
            this.lblRegisteredTo = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.txtRegTrial = new System.Windows.Forms.TextBox();
            this.lblRegTrial = new System.Windows.Forms.Label();
            this.txtExpiryDate = new System.Windows.Forms.TextBox();
            this.tableMaintenance = new System.Windows.Forms.TableLayoutPanel();
            this.btnIsRegistered = new System.Windows.Forms.Button();
            this.lblMaintenance = new System.Windows.Forms.Label();
            this.lblMaintenanceInfo = new System.Windows.Forms.Label();
            this.btnBuyKey = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.tableMaintenance.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackgroundImage = global::TorbeRo.Explorer.Console.Properties.Resources.about;
            resources.ApplyResources(this.panelHeader, StringTable.ud());
            this.panelHeader.Name = StringTable.ud();
            // 
            // labelPackageName
            // 
            resources.ApplyResources(this.labelPackageName, StringTable.uE());
            this.labelPackageName.BackColor = System.Drawing.Color.Transparent;
            this.labelPackageName.Name = StringTable.uE();
            // 
            // BuildLabel
            // 
            resources.ApplyResources(this.BuildLabel, StringTable.ue());
            this.BuildLabel.BackColor = System.Drawing.Color.Transparent;
            this.BuildLabel.Name = StringTable.ue();
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, StringTable.uF());
            this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.Name = StringTable.uF();
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelDescription, StringTable.uf());
            this.labelDescription.Name = StringTable.uf();
            // 
            // linkWeb
            // 
            this.linkWeb.ActiveLinkColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.linkWeb, StringTable.uG());
            this.linkWeb.BackColor = System.Drawing.Color.Transparent;
            this.linkWeb.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWeb.LinkColor = System.Drawing.Color.Navy;
            this.linkWeb.Name = StringTable.uG();
            this.linkWeb.TabStop = true;
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnWebClick);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // linkEnterMaintenanceKey
            // 
            this.linkEnterMaintenanceKey.ActiveLinkColor = System.Drawing.Color.Navy;
            this.linkEnterMaintenanceKey.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.linkEnterMaintenanceKey, StringTable.ug());
            this.linkEnterMaintenanceKey.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkEnterMaintenanceKey.LinkColor = System.Drawing.Color.Navy;
            this.linkEnterMaintenanceKey.Name = StringTable.ug();
            this.linkEnterMaintenanceKey.TabStop = true;
            this.linkEnterMaintenanceKey.UseCompatibleTextRendering = true;
            this.linkEnterMaintenanceKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnEnterMaintenanceKeyClick);
            // 
            // linkReg
            // 
            resources.ApplyResources(this.linkReg, StringTable.uH());
            this.linkReg.Name = StringTable.uH();
            this.linkReg.TabStop = true;
            this.linkReg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRegisterClick);
            // 
            // expireDateLabel
            // 
            resources.ApplyResources(this.expireDateLabel, StringTable.uh());
            this.expireDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.expireDateLabel.Name = StringTable.uh();
            // 
            // lblRegisteredTo
            // 
            resources.ApplyResources(this.lblRegisteredTo, StringTable.uI());
            this.lblRegisteredTo.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisteredTo.Name = StringTable.uI();
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, StringTable.ui());
            this.txtEmail.BackColor = System.Drawing.SystemColors.Window;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Name = StringTable.ui();
            this.txtEmail.ReadOnly = true;
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, StringTable.uJ());
            this.txtSerial.BackColor = System.Drawing.SystemColors.Window;
            this.txtSerial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSerial.Name = StringTable.uJ();
            this.txtSerial.ReadOnly = true;
            // 
            // lblSerial
            // 
            this.lblSerial.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSerial, StringTable.uj());
            this.lblSerial.Name = StringTable.uj();
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, StringTable.CachedString128());
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Name = StringTable.CachedString128();
            // 
            // txtRegTrial
            // 
            resources.ApplyResources(this.txtRegTrial, StringTable.uK());
            this.txtRegTrial.BackColor = System.Drawing.SystemColors.Window;
            this.txtRegTrial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRegTrial.Name = StringTable.uK();
            this.txtRegTrial.ReadOnly = true;
            // 
            // lblRegTrial
            // 
            this.lblRegTrial.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRegTrial, StringTable.uk());
            this.lblRegTrial.Name = StringTable.uk();
            // 
            // txtExpiryDate
            // 
            resources.ApplyResources(this.txtExpiryDate, StringTable.uL());
            this.txtExpiryDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtExpiryDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExpiryDate.Name = StringTable.uL();
            this.txtExpiryDate.ReadOnly = true;
            // 
            // tableMaintenance
            // 
            resources.ApplyResources(this.tableMaintenance, StringTable.ul());
            this.tableMaintenance.Controls.Add(this.btnIsRegistered, 0, 0);
            this.tableMaintenance.Controls.Add(this.lblMaintenance, 1, 0);
            this.tableMaintenance.Controls.Add(this.lblMaintenanceInfo, 1, 1);
            this.tableMaintenance.Name = StringTable.ul();
            // 
            // btnIsRegistered
            // 
            resources.ApplyResources(this.btnIsRegistered, StringTable.uM());
            this.btnIsRegistered.Name = StringTable.uM();
            this.btnIsRegistered.UseVisualStyleBackColor = true;
            this.btnIsRegistered.Click += new System.EventHandler(this.OnIsRegisteredClick);
            // 
            // lblMaintenance
            // 
            resources.ApplyResources(this.lblMaintenance, StringTable.um());
            this.lblMaintenance.Name = StringTable.um();
            // 
            // lblMaintenanceInfo
            // 
            resources.ApplyResources(this.lblMaintenanceInfo, StringTable.uN());
            this.lblMaintenanceInfo.Name = StringTable.uN();
            // 
            // btnBuyKey
            // 
            resources.ApplyResources(this.btnBuyKey, StringTable.SI());
            this.btnBuyKey.BackColor = System.Drawing.Color.FromArgb(246, 135, 31);
            this.btnBuyKey.ForeColor = System.Drawing.Color.White;
            this.btnBuyKey.Name = StringTable.SI();
            this.btnBuyKey.UseVisualStyleBackColor = false;
            this.btnBuyKey.Click += new System.EventHandler(this.OnBuyKeyClick);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.lblSeparator);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnBuyKey);
            resources.ApplyResources(this.panelButtons, StringTable.MV());
            this.panelButtons.Name = StringTable.MV();
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.tableMaintenance);
            this.Controls.Add(this.txtExpiryDate);
            this.Controls.Add(this.txtRegTrial);
            this.Controls.Add(this.lblRegTrial);
            this.Controls.Add(this.lblRegisteredTo);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.expireDateLabel);
            this.Controls.Add(this.linkEnterMaintenanceKey);
            this.Controls.Add(this.linkWeb);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.BuildLabel);
            this.Controls.Add(this.labelPackageName);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.linkReg);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.un();
            this.ShowInTaskbar = false;
            this.tableMaintenance.ResumeLayout(false);
            this.tableMaintenance.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelPackageName;
        private System.Windows.Forms.Label BuildLabel;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.LinkLabel linkWeb;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.LinkLabel linkEnterMaintenanceKey;
        private System.Windows.Forms.LinkLabel linkReg;
        private System.Windows.Forms.Label expireDateLabel;
        private System.Windows.Forms.Label lblRegisteredTo;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.TextBox txtRegTrial;
        private System.Windows.Forms.Label lblRegTrial;
        private System.Windows.Forms.TextBox txtExpiryDate;
        private System.Windows.Forms.Button btnIsRegistered;
        private System.Windows.Forms.Label lblMaintenance;
        private System.Windows.Forms.Label lblMaintenanceInfo;
        private System.Windows.Forms.TableLayoutPanel tableMaintenance;
        private System.Windows.Forms.Button btnBuyKey;
        private System.Windows.Forms.Panel panelButtons;
    }
}
