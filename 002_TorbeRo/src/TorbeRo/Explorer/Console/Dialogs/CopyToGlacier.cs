/*
 * Collects the inputs for a copy to Glacier: a Glacier account, a trimmed local name and a prefix.
 * Callers read these back through the three properties after the dialog closes. The constructor
 * fills the account combo box with Glacier accounts only. Every change to the account selection or
 * to the local name box re-runs CheckSelection, which decides whether OK is enabled.
 */
using System;
using System.ComponentModel;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class CopyToGlacier : BaseDialogImage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label selectAccountLabel;
        private TorbeRo.Explorer.Console.Controls.AccountComboBox siSelectAccount;
        private System.Windows.Forms.Label labelLocalFileName;
        private System.Windows.Forms.TextBox tbLocal;
        private System.Windows.Forms.Label labelS3Folder;
        private System.Windows.Forms.TextBox tbS3;
        private System.Windows.Forms.Panel locationPanel;
        private System.Windows.Forms.Panel mainPanel;

        #region Public properties

        public CloudAccount SelectedAccount
        {
            get
            {
                return siSelectAccount.SelectedAccount;
            }
        }

        public string TrimmedName
        {
            get
            {
                // Trimmed here and in CheckSelection alike, so a name made only of spaces keeps OK
                // disabled and also reads back as empty.
                return tbLocal.Text.Trim();
            }
        }

        public string PrefixText
        {
            get
            {
                // Returned untrimmed and allowed to be empty; tbS3 has no TextChanged handler, so
                // it never affects whether OK is enabled.
                return tbS3.Text;
            }
        }
        #endregion

        public CopyToGlacier()
        {
            InitializeComponent();

            Text = OptionsFactory.ProductName;

            // In the designer the constructor returns here, so OptionsFactory.Factory is not read
            // and no accounts are loaded.
            if (DisplayTextFormatter.IsDesignTime())
                return;

            AccountList availableProviders = new AccountList();

            // Only accounts whose settings report CloudType.Glacier are offered; if none match,
            // the combo box is loaded with an empty list and SelectedAccount has nothing to
            // return.
            foreach (CloudAccount provider in OptionsFactory.Factory.Instances)
                if (provider.GetSettings().CloudType == Base.CloudType.Glacier)
                    availableProviders.Add(provider);

            siSelectAccount.LoadAccounts(availableProviders);
        }

        void CheckSelection()
        {
            // OK needs both a selected account and a local name that is not blank after trimming;
            // for example, a local name of two spaces leaves OK disabled even with an account
            // chosen.
            btnOK.Enabled = (null != siSelectAccount.SelectedAccount) && (!string.IsNullOrEmpty(tbLocal.Text.Trim()));
        }

        private void siSelectAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelection();
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            CheckSelection();
        }
        #region Designer
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorbeRo.Explorer.Console.Dialogs.CopyToGlacier));
            this.selectAccountLabel = new System.Windows.Forms.Label();
            this.siSelectAccount = new TorbeRo.Explorer.Console.Controls.AccountComboBox();
            this.labelLocalFileName = new System.Windows.Forms.Label();
            this.tbLocal = new System.Windows.Forms.TextBox();
            this.labelS3Folder = new System.Windows.Forms.Label();
            this.tbS3 = new System.Windows.Forms.TextBox();
            this.locationPanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).BeginInit();
            this.locationPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            // 
            // dividerLine
            // 
            resources.ApplyResources(this.dividerLine, Localization.StringTable.Lq());
            // 
            // optionsIcon
            // 
            this.optionsIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.ice_32;
            resources.ApplyResources(this.optionsIcon, "titleSplitter");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // selectAccountLabel
            // 
            resources.ApplyResources(this.selectAccountLabel, "selectAccountLabel");
            this.selectAccountLabel.Name = "selectAccountLabel";
            // 
            // siSelectAccount
            // 
            resources.ApplyResources(this.siSelectAccount, "siSelectAccount");
            this.siSelectAccount.Name = "siSelectAccount";
            this.siSelectAccount.AddSelectionChanged(new System.EventHandler(this.siSelectAccount_SelectedIndexChanged));
            // 
            // labelLocalFileName
            // 
            resources.ApplyResources(this.labelLocalFileName, "labelLocalFileName");
            this.labelLocalFileName.Name = "labelLocalFileName";
            // 
            // tbLocal
            // 
            resources.ApplyResources(this.tbLocal, "tbLocal");
            this.tbLocal.Name = "tbLocal";
            this.tbLocal.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // labelS3Folder
            // 
            resources.ApplyResources(this.labelS3Folder, "labelS3Folder");
            this.labelS3Folder.Name = "labelS3Folder";
            // 
            // tbS3
            // 
            resources.ApplyResources(this.tbS3, "tbS3");
            this.tbS3.Name = "tbS3";
            // 
            // locationPanel
            // 
            this.locationPanel.Controls.Add(this.selectAccountLabel);
            this.locationPanel.Controls.Add(this.siSelectAccount);
            this.locationPanel.Controls.Add(this.labelLocalFileName);
            this.locationPanel.Controls.Add(this.tbLocal);
            resources.ApplyResources(this.locationPanel, "locationPanel");
            this.locationPanel.Name = "locationPanel";
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.tbS3);
            this.mainPanel.Controls.Add(this.labelS3Folder);
            this.mainPanel.Controls.Add(this.locationPanel);
            this.mainPanel.Name = "mainPanel";
            // 
            // CopyToGlacier
            // 
            this.AcceptButton = null;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mainPanel);
            this.Name = "CopyToGlacier";
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).EndInit();
            this.locationPanel.ResumeLayout(false);
            this.locationPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

    }
}
