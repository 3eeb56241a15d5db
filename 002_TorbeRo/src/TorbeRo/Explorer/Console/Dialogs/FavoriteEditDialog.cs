using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class FavoriteEditDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDisplayName;
        private TextBox txtDisplayName;
        private Label lblAccount;
        private ComboBox cbxAccount;
        private Label lblPath;
        private TextBox txtPath;
        private Label lblTargetAccount;
        private ComboBox cbxTargetAccount;
        private Label lblTargetPath;
        private TextBox txtTargetPath;
        private Favorite m_favorite = new Favorite();

        public FavoriteEditDialog()
        {
            InitializeComponent();
            cbxTargetAccount.Items.Add(string.Empty);
            foreach (Cloud account in OptionsFactory.Factory.Instances)
            {
                cbxAccount.Items.Add(account.ToString());
                cbxTargetAccount.Items.Add(account.ToString());
            }
            OnChanged(this, EventArgs.Empty);
        }

        public Favorite Favorite
        {
            get
            {
                m_favorite.DisplayName = txtDisplayName.Text.Trim();
                m_favorite.Account = cbxAccount.Text;
                m_favorite.Path = txtPath.Text;
                m_favorite.TargetAccount = cbxTargetAccount.Text;
                m_favorite.TargetPath = txtTargetPath.Text;
                return m_favorite;
            }
            set
            {
                m_favorite = value;
                txtDisplayName.Text = value.DisplayName;
                cbxAccount.Text = value.Account;
                txtPath.Text = value.Path;
                cbxTargetAccount.Text = value.TargetAccount;
                txtTargetPath.Text = value.TargetPath;
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtDisplayName.Text.Trim().Length > 0 && cbxAccount.SelectedIndex >= 0 && txtPath.Text.Length > 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteEditDialog));
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cbxAccount = new System.Windows.Forms.ComboBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblTargetAccount = new System.Windows.Forms.Label();
            this.cbxTargetAccount = new System.Windows.Forms.ComboBox();
            this.lblTargetPath = new System.Windows.Forms.Label();
            this.txtTargetPath = new System.Windows.Forms.TextBox();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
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
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // lblDisplayName
            // 
            resources.ApplyResources(this.lblDisplayName, "lblDisplayName");
            this.lblDisplayName.Name = "lblDisplayName";
            // 
            // txtDisplayName
            // 
            resources.ApplyResources(this.txtDisplayName, "txtDisplayName");
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, "lblAccount");
            this.lblAccount.Name = "lblAccount";
            // 
            // cbxAccount
            // 
            resources.ApplyResources(this.cbxAccount, "cbxAccount");
            this.cbxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccount.Name = "cbxAccount";
            this.cbxAccount.SelectedIndexChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblTargetAccount
            // 
            resources.ApplyResources(this.lblTargetAccount, "lblTargetAccount");
            this.lblTargetAccount.Name = "lblTargetAccount";
            // 
            // cbxTargetAccount
            // 
            resources.ApplyResources(this.cbxTargetAccount, "cbxTargetAccount");
            this.cbxTargetAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTargetAccount.Name = "cbxTargetAccount";
            // 
            // lblTargetPath
            // 
            resources.ApplyResources(this.lblTargetPath, "lblTargetPath");
            this.lblTargetPath.Name = "lblTargetPath";
            // 
            // txtTargetPath
            // 
            resources.ApplyResources(this.txtTargetPath, "txtTargetPath");
            this.txtTargetPath.Name = "txtTargetPath";
            // 
            // FavoriteEditDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDisplayName);
            this.Controls.Add(this.txtDisplayName);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.cbxAccount);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblTargetAccount);
            this.Controls.Add(this.cbxTargetAccount);
            this.Controls.Add(this.lblTargetPath);
            this.Controls.Add(this.txtTargetPath);
            this.Name = "FavoriteEditDialog";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
