/*
 * Builds a dialog for adding or editing an FTP account and converts between its controls and an
 * FtpSettings object. SetSettings loads existing settings or resets the controls to defaults, and
 * GetSettings reads them back with trimmed text. Every text box and the anonymous check box lead
 * to OnInputTextChanged. It enables OK only when a server is given and either anonymous login is
 * checked or both user name and password are filled.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class FtpEditForm : BaseEditForm
    {
        #region Form Designer

        System.ComponentModel.IContainer components;
        string anonymous = StringTable.AnonymousText();

        Label lblName;
        TextBox txtName;
        TextBox txtUserName;
        Label lblUserName;
        TextBox txtPassword;
        Label lblPassword;
        TextBox txtServer;
        Label lblHost;
        CheckBox chbUseSSL;
        CheckBox chbUsePassive;
        CheckBox chbKeepAlive;
        CheckBox chbAnonymous;

        #endregion

        #region constructors

        public FtpEditForm()
        {
            InitializeComponent();
            SetupUi();
        }

        #endregion

        #region new settings

        void SetupUi()
        {
            SetupHeader();

            SetItems(Resources.ftp32);

            Text = Resources.strNewFtpAccount;
            SetDescription(Resources.strNewFtpAccountDescription);

            // With all boxes empty and anonymous unchecked, OK starts disabled.
            OnInputTextChanged();
        }

        /// <summary>
        /// Builds a new FtpSettings on each call.
        /// </summary>
        public override ISettings GetSettings()
        {
            FtpSettings settings = new FtpSettings
            {
                Name = txtName.Text.Trim(),
                FtpServer = txtServer.Text.Trim()
            };

            // Anonymous login is stored as a null user name and password, whatever text the
            // disabled boxes still hold.
            if (!chbAnonymous.Checked)
            {
                settings.UserName = txtUserName.Text.Trim();
                settings.Password = txtPassword.Text.Trim();
            }
            else
            {
                settings.UserName = null;
                settings.Password = null;
            }

            settings.UseSSL = chbUseSSL.Checked;
            settings.UsePassive = chbUsePassive.Checked;
            settings.KeepAlive = chbKeepAlive.Checked;

            return settings;
        }

        /// <summary>
        /// A non-null argument must be an FtpSettings because it is cast directly.
        /// </summary>
        public override void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
            if (settings != null)
            {
                FtpSettings ftpSettings = (FtpSettings)settings;
                txtName.Text = ftpSettings.Name;
                txtServer.Text = ftpSettings.FtpServer;
                txtUserName.Text = ftpSettings.UserName;
                txtPassword.Text = ftpSettings.Password;
                chbUsePassive.Checked = ftpSettings.UsePassive;
                chbUseSSL.Checked = ftpSettings.UseSSL;
                chbKeepAlive.Checked = ftpSettings.KeepAlive;
                // An empty or null stored user name counts as anonymous. When this changes the
                // box, its handler enables or disables the credential boxes.
                chbAnonymous.Checked = string.IsNullOrEmpty(ftpSettings.UserName);

                Text = Resources.strEditFtpAccount;
                SetDescription(Resources.strEditFtpAccountDescription);

                EnableButtons(true);
            }
            else
            {
                txtName.Text = string.Empty;
                txtServer.Text = string.Empty;
                txtUserName.Text = string.Empty;
                txtPassword.Text = string.Empty;
                // New accounts default to passive mode on, SSL and keep-alive off, and named
                // login.
                chbUsePassive.Checked = true;
                chbUseSSL.Checked = false;
                chbKeepAlive.Checked = false;
                chbAnonymous.Checked = false;

                Text = Resources.strNewFtpAccount;
                SetDescription(Resources.strNewFtpAccountDescription);
                EnableButtons(false);
            }
        }

        #region dialog events handling

        /// <summary>
        /// Shared TextChanged handler for the name, user name, password and server boxes.
        /// </summary>
        void nickName_TextChanged(object sender, EventArgs e)
        {
            OnInputTextChanged();
        }

        void OnInputTextChanged()
        {
            // && binds tighter than ||, so this reads as anonymous OR (password AND user name).
            // Anonymous with empty boxes passes; a user name with no password fails.
            bool enableOk = (chbAnonymous.Checked || !string.IsNullOrEmpty(txtPassword.Text) && !string.IsNullOrEmpty(txtUserName.Text));

            EnableOk(enableOk && !string.IsNullOrEmpty(txtServer.Text));

            // Reads back the OK state just set, so the nickname is enabled only when it has text
            // and the rest of the form is complete.
            EnableNickname(!string.IsNullOrEmpty(txtName.Text) && OkEnabled());
        }

        void chbAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            // Each chained assignment enables or disables a label and its text box together.
            lblUserName.Enabled = txtUserName.Enabled = !chbAnonymous.Checked;
            lblPassword.Enabled = txtPassword.Enabled = !chbAnonymous.Checked;

            // Toggling anonymous changes whether credentials are required, so the OK state is
            // checked again.
            OnInputTextChanged();
        }
        #endregion

        #endregion

        /// <summary>
        /// Frees the designer components only when disposing explicitly, then lets the base form
        /// dispose the rest.
        /// </summary>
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
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.chbUseSSL = new System.Windows.Forms.CheckBox();
            this.chbUsePassive = new System.Windows.Forms.CheckBox();
            this.chbKeepAlive = new System.Windows.Forms.CheckBox();
            this.chbAnonymous = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonsPanelRight
            // 
            resources.ApplyResources(this.buttonsPanelRight, StringTable.ButtonsPanelRightName());
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.GetString435());
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, StringTable.GetString436());
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, StringTable.GetString620());
            this.lblName.Name = StringTable.GetString620();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, StringTable.GetString490());
            this.txtName.Name = StringTable.GetString490();
            this.txtName.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, StringTable.UserNameTextBoxName());
            this.txtUserName.Name = StringTable.UserNameTextBoxName();
            this.txtUserName.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, StringTable.UserNameLabelName());
            this.lblUserName.Name = StringTable.UserNameLabelName();
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, StringTable.CachedString86());
            this.txtPassword.Name = StringTable.CachedString86();
            this.txtPassword.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, StringTable.CachedString87());
            this.lblPassword.Name = StringTable.CachedString87();
            // 
            // txtServer
            // 
            resources.ApplyResources(this.txtServer, StringTable.ServerTextBoxName());
            this.txtServer.Name = StringTable.ServerTextBoxName();
            this.txtServer.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // lblHost
            // 
            resources.ApplyResources(this.lblHost, StringTable.HostLabelName());
            this.lblHost.Name = StringTable.HostLabelName();
            // 
            // chbUseSSL
            // 
            resources.ApplyResources(this.chbUseSSL, StringTable.UseSslCheckBoxName());
            this.chbUseSSL.Name = StringTable.UseSslCheckBoxName();
            this.chbUseSSL.UseVisualStyleBackColor = true;
            // 
            // chbUsePassive
            // 
            resources.ApplyResources(this.chbUsePassive, StringTable.UsePassiveCheckBoxName());
            this.chbUsePassive.Name = StringTable.UsePassiveCheckBoxName();
            this.chbUsePassive.UseVisualStyleBackColor = true;
            // 
            // chbKeepAlive
            // 
            resources.ApplyResources(this.chbKeepAlive, StringTable.KeepAliveCheckBoxName());
            this.chbKeepAlive.Name = StringTable.KeepAliveCheckBoxName();
            this.chbKeepAlive.UseVisualStyleBackColor = true;
            // 
            // chbAnonymous
            // 
            resources.ApplyResources(this.chbAnonymous, StringTable.AnonymousCheckBoxName());
            this.chbAnonymous.Name = StringTable.AnonymousCheckBoxName();
            this.chbAnonymous.UseVisualStyleBackColor = true;
            this.chbAnonymous.CheckedChanged += new System.EventHandler(this.chbAnonymous_CheckedChanged);
            // 
            // FtpEditForm
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbAnonymous);
            this.Controls.Add(this.chbKeepAlive);
            this.Controls.Add(this.chbUsePassive);
            this.Controls.Add(this.chbUseSSL);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = StringTable.FtpEditFormName();
            this.Controls.SetChildIndex(this.buttonsPanelRight, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblUserName, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.lblPassword, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.lblHost, 0);
            this.Controls.SetChildIndex(this.txtServer, 0);
            this.Controls.SetChildIndex(this.chbUseSSL, 0);
            this.Controls.SetChildIndex(this.chbUsePassive, 0);
            this.Controls.SetChildIndex(this.chbKeepAlive, 0);
            this.Controls.SetChildIndex(this.chbAnonymous, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
