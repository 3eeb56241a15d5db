/*
 * Builds a dialog for adding or editing an Azure storage account and converts between its controls
 * and either an AzureSettings or an AzureFileSettings object, chosen by GetCloudType. SetSettings
 * binds the account-type list first, then loads the given settings or resets the controls for a
 * new account. GetSettings reads the controls back with trimmed text. The text-change and
 * combo-box handlers all lead to OnInputTextChanged, which decides whether OK and the nickname are
 * enabled. The _temporaryServicePoint field keeps the endpoint typed for Azure Stack, so switching
 * to another account type and back restores it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class AzureEditForm : BaseEditForm
    {
        const string strDevelopmentStorageName = "Development Storage";
        const string strDevelopmentStorageAccount = "devstoreaccount1";
        const string strDevelopmentStorageKey = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

        /// <summary>
        /// Holds the endpoint entered for the Azure Stack type. It is updated only while Azure
        /// Stack is selected, so filling the endpoint box with another type's service point does
        /// not overwrite it.
        /// </summary>
        string _temporaryServicePoint;

        #region Form Designer

        System.ComponentModel.IContainer components;
        Label lblNickname;
        TextBox txtNickname;
        TextBox txtAccount;
        Label lblAccount;
        TextBox txtKey;
        Label lblKey;
        CheckBox cbUseSsl;
        Label lblAccountType;
        protected ComboBox AccountTypeComboBox;
        TableLayoutPanel controlsLayout;
        Label lblServicePoint;
        TextBox txtEndpoint;
        #endregion

        #region constructors

        public AzureEditForm()
        {
            // The controls must exist before SetupUi sets the header, title and button state, so
            // InitializeComponent runs first.
            InitializeComponent();
            SetupUi();
        }
        #endregion

        #region setting new settings
        void SetupUi()
        {
            SetupHeader();
            SetItems(Resources.azure_32);
            Text = Resources.strAddNewAzureAccount;
            SetDescription(Resources.strAddNewAzureAccountDescription);

            // Sets the first OK and nickname state; no account type is bound yet at this point.
            OnInputTextChanged();
        }

        /// <summary>
        /// Builds a new settings object on each call and casts the selected combo item, so a type
        /// must be selected. The file-storage settings carry no service point. The other type takes
        /// ServicePoint from _temporaryServicePoint, not from the endpoint text box.
        /// </summary>
        public override ISettings GetSettings()
        {
            if (GetCloudType() == Base.CloudType.AzureFileStorage)
            {
                AzureFileSettings settings = new AzureFileSettings
                {
                    Name = txtNickname.Text.Trim(),

                    Account = txtAccount.Text.Trim(),
                    SharedKey = txtKey.Text.Trim(),
                    UseSSL = cbUseSsl.Checked,
                    AccountType = ((AccountItem)AccountTypeComboBox.SelectedItem).Value
                };

                return settings;
            }

            AzureSettings azureSettings = new AzureSettings
            {
                Name = txtNickname.Text.Trim(),

                Account = txtAccount.Text.Trim(),
                SharedKey = txtKey.Text.Trim(),
                UseSSL = cbUseSsl.Checked,
                AccountType = ((AccountItem)AccountTypeComboBox.SelectedItem).Value,
                ServicePoint = _temporaryServicePoint
            };

            return azureSettings;

        }

        /// <summary>
        /// A null argument means a new account. Any other value means edit mode, and it must match
        /// the settings class for the current cloud type because it is cast directly.
        /// </summary>
        public override void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
            // The list must be rebuilt before anything is selected, because the Find calls below
            // search its DataSource; binding also resets the selection to the first entry.
            SetAccountTypes();
            if (settings != null)
            {
                if (GetCloudType() == Base.CloudType.AzureFileStorage)
                {
                    var azureFileSettings = (AzureFileSettings)settings;

                    txtNickname.Text = azureFileSettings.Name;

                    txtAccount.Text = azureFileSettings.Account;
                    txtKey.Text = azureFileSettings.SharedKey;
                    cbUseSsl.Checked = azureFileSettings.UseSSL;

                    // Find returns null when no list entry has the stored account type.
                    AccountTypeComboBox.SelectedItem = ((List<AccountItem>)AccountTypeComboBox.DataSource).Find(i => i.Value == azureFileSettings.AccountType);

                    Text = Resources.strEditAzureFileAccount;
                    SetDescription(Resources.strEditAzureFileAccountDescription);
                }
                else
                {
                    var azureSettings = (AzureSettings)settings;

                    txtNickname.Text = azureSettings.Name;

                    txtAccount.Text = azureSettings.Account;
                    txtKey.Text = azureSettings.SharedKey;
                    cbUseSsl.Checked = azureSettings.UseSSL;

                    // Changing the selection runs the index-changed handler, which fills the
                    // endpoint box before the stored service point is assigned below.
                    AccountTypeComboBox.SelectedItem = ((List<AccountItem>)AccountTypeComboBox.DataSource).Find(i => i.Value == azureSettings.AccountType);

                     // The chained assignment stores the service point in _temporaryServicePoint
                     // first and then shows it in the endpoint box, whatever account type was
                     // loaded.
                     txtEndpoint.Text = _temporaryServicePoint = azureSettings.ServicePoint;

                    Text = Resources.strEditAzureAccount;
                    SetDescription(Resources.strEditAzureAccountDescription);
                }



                EnableButtons(true);
            }
            else
            {
                txtNickname.Text = string.Empty;
                txtAccount.Text = string.Empty;
                txtKey.Text = string.Empty;
                // A new account starts with SSL checked.
                cbUseSsl.Checked = true;

                ClearForm();
                EnableButtons(false);
            }
        }

        /// <summary>
        /// Only the title and description differ by cloud type here; SetSettings has already
        /// cleared the control values before this call.
        /// </summary>
        void ClearForm()
        {
            if (GetCloudType() == Base.CloudType.AzureFileStorage)
            {
                Text = Resources.strAddNewAzureFileAccount;
                SetDescription(Resources.strAddNewAzureFileAccountDescription);
            }
            else
            {
                Text = Resources.strAddNewAzureAccount;
                SetDescription(Resources.strAddNewAzureAccountDescription);
            }

        }

        /// <summary>
        /// Shared TextChanged handler for the nickname, account and key boxes.
        /// </summary>
        void nickName_TextChanged(object sender, EventArgs e)
        {
            OnInputTextChanged();
        }

        /// <summary>
        /// Example: with account and key filled and the Normal type, OK is enabled. With Azure
        /// Stack and an endpoint of only spaces, the trimmed length is 0 and OK stays disabled. The
        /// nickname is enabled only when it has text and OK is enabled.
        /// </summary>
        void OnInputTextChanged()
        {
            bool enableOK = !string.IsNullOrEmpty(txtKey.Text) && !string.IsNullOrEmpty(txtAccount.Text);

            // SelectedItem is null until SetAccountTypes has bound a list, as when SetupUi calls
            // this from the constructor.
            if (AccountTypeComboBox.SelectedItem != null && ((AccountItem)AccountTypeComboBox.SelectedItem).Value == AzureAccountType.AzureStack)
            {
                enableOK = enableOK && txtEndpoint.Text.Trim().Length > 0;
            }

            EnableOk(enableOK);

            EnableNickname(!string.IsNullOrEmpty(txtNickname.Text) && enableOK);
        }

        void cmbAccountType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the development storage type has an effect here.
            OnSharedKeyChanged();
        }

        /// <summary>
        /// Fills in the local development storage account and key from StringTable only when the
        /// account box is blank, so a typed account is never replaced. The nickname is filled only
        /// if it is blank too.
        /// </summary>
        void OnSharedKeyChanged()
        {
            if (((AccountItem)AccountTypeComboBox.SelectedItem).Value == AzureAccountType.DevelopmentStorage && txtAccount.Text.Trim() == string.Empty)
            {
                txtAccount.Text = StringTable.DevelopmentStorageAccount();
                txtKey.Text = StringTable.DevelopmentStorageKey();
                if (txtNickname.Text.Trim() == string.Empty)
                {
                    txtNickname.Text = StringTable.DevelopmentStorageName();
                }
            }
        }

        /// <summary>
        /// File storage offers three types and every other cloud type offers six. Normal comes
        /// first in both lists, so SelectedIndex 0 picks it.
        /// </summary>
        void SetAccountTypes()
        {
            List<AccountItem> accounts = new List<AccountItem>();

            if (GetCloudType() == Base.CloudType.AzureFileStorage)
            {
                AccountItem account = new AccountItem { Name = Resources.AzureAccountTypeDefault, Value = AzureAccountType.Normal };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeAzureInChina, Value = AzureAccountType.AzureChina };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeGovernment, Value = AzureAccountType.Government };
                accounts.Add(account);
            }
            else
            {
                AccountItem account = new AccountItem { Name = Resources.AzureAccountTypeDefault, Value = AzureAccountType.Normal };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeAzureInGermany, Value = AzureAccountType.AzureGermany };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeAzureInChina, Value = AzureAccountType.AzureChina };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureStack, Value = AzureAccountType.AzureStack };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeGovernment, Value = AzureAccountType.Government };
                accounts.Add(account);

                account = new AccountItem { Name = Resources.AzureAccountTypeDevelopmentStorage, Value = AzureAccountType.DevelopmentStorage };
                accounts.Add(account);
            }



            AccountTypeComboBox.DataSource = accounts;
            AccountTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The endpoint box is editable only for Azure Stack, which restores the saved endpoint.
        /// Every other type shows AzureHelper's service point for that type.
        /// </summary>
        void cmbAccountType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AzureAccountType azureAccountType = ((AccountItem)AccountTypeComboBox.SelectedItem).Value;

            bool isAzureStack = azureAccountType == AzureAccountType.AzureStack;

            txtEndpoint.Enabled = isAzureStack;
            if (isAzureStack)
            {
                txtEndpoint.Text = _temporaryServicePoint;
            }
            else
            {
                txtEndpoint.Text = AzureHelper.GetServicePoint(azureAccountType);
            }

            // Switching to or from Azure Stack changes whether an endpoint is required, so the OK
            // state is checked again.
            OnInputTextChanged();
        }

        void endpoint_TextChanged(object sender, EventArgs e)
        {
            // Text set by code for other account types also arrives here, which is why only Azure
            // Stack saves it.
            if (((AccountItem)AccountTypeComboBox.SelectedItem).Value == AzureAccountType.AzureStack)
            {
                _temporaryServicePoint = txtEndpoint.Text.Trim();
            }

            OnInputTextChanged();
        }
        #endregion

        /// <summary>
        /// Frees the designer components only when disposing explicitly, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AzureEditForm));
            this.lblNickname = new System.Windows.Forms.Label();
            this.txtNickname = new System.Windows.Forms.TextBox();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.cbUseSsl = new System.Windows.Forms.CheckBox();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.AccountTypeComboBox = new System.Windows.Forms.ComboBox();
            this.controlsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblServicePoint = new System.Windows.Forms.Label();
            this.txtEndpoint = new System.Windows.Forms.TextBox();
            this.ButtonsPanel.SuspendLayout();
            this.controlsLayout.SuspendLayout();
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
            // lblNickname
            // 
            resources.ApplyResources(this.lblNickname, StringTable.GetString620());
            this.lblNickname.Name = StringTable.GetString620();
            // 
            // txtNickname
            // 
            resources.ApplyResources(this.txtNickname, StringTable.GetString490());
            this.txtNickname.Name = StringTable.GetString490();
            this.txtNickname.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // txtAccount
            // 
            resources.ApplyResources(this.txtAccount, StringTable.AccountTextBoxName());
            this.txtAccount.Name = StringTable.AccountTextBoxName();
            this.txtAccount.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, StringTable.AccountLabelName());
            this.lblAccount.Name = StringTable.AccountLabelName();
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, StringTable.KeyTextBoxName());
            this.txtKey.Name = StringTable.KeyTextBoxName();
            this.txtKey.TextChanged += new System.EventHandler(this.nickName_TextChanged);
            // 
            // lblKey
            // 
            resources.ApplyResources(this.lblKey, StringTable.KeyLabelName());
            this.lblKey.Name = StringTable.KeyLabelName();
            // 
            // cbUseSsl
            // 
            resources.ApplyResources(this.cbUseSsl, StringTable.UseSslCheckBoxName());
            this.cbUseSsl.Name = StringTable.UseSslCheckBoxName();
            this.cbUseSsl.UseVisualStyleBackColor = true;
            // 
            // lblAccountType
            // 
            resources.ApplyResources(this.lblAccountType, StringTable.GetString486());
            this.lblAccountType.Name = StringTable.GetString486();
            // 
            // AccountTypeComboBox
            // 
            resources.ApplyResources(this.AccountTypeComboBox, StringTable.AccountTypeComboBoxName());
            this.AccountTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountTypeComboBox.FormattingEnabled = true;
            this.AccountTypeComboBox.Name = StringTable.AccountTypeComboBoxName();
            this.AccountTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.cmbAccountType_SelectedIndexChanged);
            this.AccountTypeComboBox.SelectedValueChanged += new System.EventHandler(this.cmbAccountType_SelectedValueChanged);
            // 
            // controlsLayout
            // 
            resources.ApplyResources(this.controlsLayout, StringTable.GetString571());
            this.controlsLayout.Controls.Add(this.lblServicePoint, 0, 4);
            this.controlsLayout.Controls.Add(this.txtNickname, 1, 0);
            this.controlsLayout.Controls.Add(this.lblAccountType, 0, 3);
            this.controlsLayout.Controls.Add(this.lblAccount, 0, 1);
            this.controlsLayout.Controls.Add(this.txtAccount, 1, 1);
            this.controlsLayout.Controls.Add(this.lblKey, 0, 2);
            this.controlsLayout.Controls.Add(this.txtKey, 1, 2);
            this.controlsLayout.Controls.Add(this.AccountTypeComboBox, 1, 3);
            this.controlsLayout.Controls.Add(this.lblNickname, 0, 0);
            this.controlsLayout.Controls.Add(this.txtEndpoint, 1, 4);
            this.controlsLayout.Controls.Add(this.cbUseSsl, 0, 5);
            this.controlsLayout.Name = StringTable.GetString571();
            // 
            // lblServicePoint
            // 
            resources.ApplyResources(this.lblServicePoint, StringTable.ServicePointLabelName());
            this.lblServicePoint.Name = StringTable.ServicePointLabelName();
            // 
            // txtEndpoint
            // 
            resources.ApplyResources(this.txtEndpoint, StringTable.EndpointTextBoxName());
            this.txtEndpoint.Name = StringTable.EndpointTextBoxName();
            this.txtEndpoint.TextChanged += new System.EventHandler(this.endpoint_TextChanged);
            // 
            // AzureEditForm
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlsLayout);
            this.Name = StringTable.AzureEditFormName();
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.buttonsPanelRight, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.controlsLayout, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.controlsLayout.ResumeLayout(false);
            this.controlsLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Pairs a display name from resources with an account type value for the account-type combo
    /// box.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AccountItem
    {
        public string Name { get; set; }
        public AzureAccountType Value { get; set; }

        /// <summary>
        /// The combo box sets no DisplayMember, so it shows each item through ToString, which gives
        /// the resource name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
