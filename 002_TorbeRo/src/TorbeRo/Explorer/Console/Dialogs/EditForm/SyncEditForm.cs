using System;
using System.Windows.Forms;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls.TabControl;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class SyncEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblName;
        private TextBox txtName;
        private Label lblLeftAccount;
        private ComboBox cbxLeftAccount;
        private Label lblLeftPath;
        private TextBox txtLeftPath;
        private Button btnBrowseLeft;
        private Label lblRightAccount;
        private ComboBox cbxRightAccount;
        private Label lblRightPath;
        private TextBox txtRightPath;
        private Button btnBrowseRight;
        private Label lblDirection;
        private ComboBox cbxDirection;
        private CheckBox chkIncludeSubfolders;
        private CheckBox chkDeleteOnTarget;

        public SyncEditForm()
        {
            InitializeComponent();
            SetImage(Resources.folder_synch_32);
            SetDescription(Resources.strSyncFoldersDescription);
            cbxDirection.Items.AddRange(new object[] { Resources.strSyncLeftToRight, Resources.strSyncBidirectional });
            foreach (Cloud account in OptionsFactory.Factory.Instances)
            {
                cbxLeftAccount.Items.Add(account.ToString());
                cbxRightAccount.Items.Add(account.ToString());
            }
        }

        public override void SetSettings(ISettings settings)
        {
            base.SetSettings(settings);
            var pair = (SyncFolderSettings)settings ?? new SyncFolderSettings { IncludeSubfolders = true };
            txtName.Text = pair.Name;
            cbxLeftAccount.Text = pair.LeftAccount;
            txtLeftPath.Text = pair.LeftPath;
            cbxRightAccount.Text = pair.RightAccount;
            txtRightPath.Text = pair.RightPath;
            cbxDirection.SelectedIndex = (int)pair.Direction;
            chkIncludeSubfolders.Checked = pair.IncludeSubfolders;
            chkDeleteOnTarget.Checked = pair.DeleteOnTarget;
            OnChanged(this, EventArgs.Empty);
        }

        public override ISettings GetSettings()
        {
            return new SyncFolderSettings
            {
                Name = txtName.Text.Trim(),
                LeftAccount = cbxLeftAccount.Text,
                LeftPath = txtLeftPath.Text,
                RightAccount = cbxRightAccount.Text,
                RightPath = txtRightPath.Text,
                Direction = (CompareDirection)cbxDirection.SelectedIndex,
                IncludeSubfolders = chkIncludeSubfolders.Checked,
                DeleteOnTarget = chkDeleteOnTarget.Checked
            };
        }

        private void OnChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtName.Text.Trim().Length > 0 && cbxLeftAccount.SelectedIndex >= 0 && cbxRightAccount.SelectedIndex >= 0 && txtLeftPath.Text.Length > 0 && txtRightPath.Text.Length > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            ComboBox account = sender == btnBrowseLeft ? cbxLeftAccount : cbxRightAccount;
            TextBox path = sender == btnBrowseLeft ? txtLeftPath : txtRightPath;
            if (account.SelectedIndex < 0)
                return;

            using (var dialog = new BrowseFolder())
            {
                dialog.FillTreeByPath(AdvancedTabControl.GetAccountFromConnectionString(account.Text), path.Text);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    path.Text = dialog.SelectedPath;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblLeftAccount = new System.Windows.Forms.Label();
            this.cbxLeftAccount = new System.Windows.Forms.ComboBox();
            this.lblLeftPath = new System.Windows.Forms.Label();
            this.txtLeftPath = new System.Windows.Forms.TextBox();
            this.btnBrowseLeft = new System.Windows.Forms.Button();
            this.lblRightAccount = new System.Windows.Forms.Label();
            this.cbxRightAccount = new System.Windows.Forms.ComboBox();
            this.lblRightPath = new System.Windows.Forms.Label();
            this.txtRightPath = new System.Windows.Forms.TextBox();
            this.btnBrowseRight = new System.Windows.Forms.Button();
            this.lblDirection = new System.Windows.Forms.Label();
            this.cbxDirection = new System.Windows.Forms.ComboBox();
            this.chkIncludeSubfolders = new System.Windows.Forms.CheckBox();
            this.chkDeleteOnTarget = new System.Windows.Forms.CheckBox();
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblLeftAccount
            // 
            resources.ApplyResources(this.lblLeftAccount, "lblLeftAccount");
            this.lblLeftAccount.Name = "lblLeftAccount";
            // 
            // cbxLeftAccount
            // 
            resources.ApplyResources(this.cbxLeftAccount, "cbxLeftAccount");
            this.cbxLeftAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLeftAccount.Name = "cbxLeftAccount";
            this.cbxLeftAccount.SelectedIndexChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblLeftPath
            // 
            resources.ApplyResources(this.lblLeftPath, "lblLeftPath");
            this.lblLeftPath.Name = "lblLeftPath";
            // 
            // txtLeftPath
            // 
            resources.ApplyResources(this.txtLeftPath, "txtLeftPath");
            this.txtLeftPath.Name = "txtLeftPath";
            this.txtLeftPath.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // btnBrowseLeft
            // 
            resources.ApplyResources(this.btnBrowseLeft, "btnBrowseLeft");
            this.btnBrowseLeft.Name = "btnBrowseLeft";
            this.btnBrowseLeft.UseVisualStyleBackColor = true;
            this.btnBrowseLeft.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblRightAccount
            // 
            resources.ApplyResources(this.lblRightAccount, "lblRightAccount");
            this.lblRightAccount.Name = "lblRightAccount";
            // 
            // cbxRightAccount
            // 
            resources.ApplyResources(this.cbxRightAccount, "cbxRightAccount");
            this.cbxRightAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRightAccount.Name = "cbxRightAccount";
            this.cbxRightAccount.SelectedIndexChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblRightPath
            // 
            resources.ApplyResources(this.lblRightPath, "lblRightPath");
            this.lblRightPath.Name = "lblRightPath";
            // 
            // txtRightPath
            // 
            resources.ApplyResources(this.txtRightPath, "txtRightPath");
            this.txtRightPath.Name = "txtRightPath";
            this.txtRightPath.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // btnBrowseRight
            // 
            resources.ApplyResources(this.btnBrowseRight, "btnBrowseRight");
            this.btnBrowseRight.Name = "btnBrowseRight";
            this.btnBrowseRight.UseVisualStyleBackColor = true;
            this.btnBrowseRight.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblDirection
            // 
            resources.ApplyResources(this.lblDirection, "lblDirection");
            this.lblDirection.Name = "lblDirection";
            // 
            // cbxDirection
            // 
            resources.ApplyResources(this.cbxDirection, "cbxDirection");
            this.cbxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDirection.Name = "cbxDirection";
            // 
            // chkIncludeSubfolders
            // 
            resources.ApplyResources(this.chkIncludeSubfolders, "chkIncludeSubfolders");
            this.chkIncludeSubfolders.Name = "chkIncludeSubfolders";
            this.chkIncludeSubfolders.UseVisualStyleBackColor = true;
            // 
            // chkDeleteOnTarget
            // 
            resources.ApplyResources(this.chkDeleteOnTarget, "chkDeleteOnTarget");
            this.chkDeleteOnTarget.Name = "chkDeleteOnTarget";
            this.chkDeleteOnTarget.UseVisualStyleBackColor = true;
            // 
            // SyncEditForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblLeftAccount);
            this.Controls.Add(this.cbxLeftAccount);
            this.Controls.Add(this.lblLeftPath);
            this.Controls.Add(this.txtLeftPath);
            this.Controls.Add(this.btnBrowseLeft);
            this.Controls.Add(this.lblRightAccount);
            this.Controls.Add(this.cbxRightAccount);
            this.Controls.Add(this.lblRightPath);
            this.Controls.Add(this.txtRightPath);
            this.Controls.Add(this.btnBrowseRight);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.cbxDirection);
            this.Controls.Add(this.chkIncludeSubfolders);
            this.Controls.Add(this.chkDeleteOnTarget);
            this.Name = "SyncEditForm";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
