/*
 * Dialog that imports program settings, either from an exported settings file or from account
 * settings stored in the cloud backup. The constructor builds the controls, then Initialize
 * adjusts them per edition and import availability. RefreshControlsState and the radio and check
 * box handlers decide which options and the OK button are enabled. pnlLogin holds one of three
 * controls at a time: the default image and label, or a signed-in or signed-out panel, each panel
 * created on first use and reused. Clicking OK either fetches the selected cloud settings or
 * builds an ImportParameters from the chosen file and options; an error shows a message and keeps
 * the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Shared.Controls;
using TorbeRo.Base.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ImportSettings : Form
    {
        #region Fields

        /// <summary>
        /// Passed as ImportParameters.FromFree; set true when LicenseState.HasProEdition() returns
        /// true, otherwise false, and forced false for edition A or B.
        /// </summary>
        private bool isFreeVersion;
        /// <summary>
        /// Created on first ShowYouAreSignedIn call and reused, so its SignOutRequested handler is
        /// attached only once.
        /// </summary>
        private YouAreSignedIn youAreSignedInControl;
        /// <summary>
        /// Created on first ShowYouAreNotSignedIn call and reused, so its SignInRequested handler
        /// is attached only once.
        /// </summary>
        private YouAreNotSignedIn youAreNotSignedInControl;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hides Form.CancelButton with "new"; InitializeComponent therefore assigns
        /// base.CancelButton explicitly so Esc still triggers this button.
        /// </summary>
        protected new Button CancelButton;
        protected Button OkButton;
        protected Label TitleLabel;
        protected Label DividerLabel;
        private RadioButton radImportFromCloud;
        private RadioButton radImportFromFile;
        private TextBox txtFolder;
        private Button btnBrowseFolder;
        private Label lblFreeExportOptions;
        private CheckBox chkImportAccounts;
        private CheckBox chkImportUploadRules;
        private CheckBox chkImportFavorites;
        private ComboBox cmbMergeAccounts;
        private ComboBox cmbMergeFavorites;
        private ComboBox cmbMergeUploadRules;
        private Panel pnlLogin;
        private Controls.ImageAndLabel imageAndLabel;
        private RadioButton radOwnCloudBackupAccount;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblFileToImport;
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because Initialize reads and changes the controls it
        /// creates.
        /// </summary>
        public ImportSettings()
        {
            this.InitializeComponent();

            this.Initialize();
        }
        #endregion

        #region Methods private

        private void Initialize()
        {
            Icon = OptionsFactory.ProductIcon;

            // Without an importable version, the file source is forced and the cloud option cannot
            // be chosen.
            if (!OptionsFactory.Factory.VersionForImportIsAvailable)
            {
                this.radImportFromFile.Checked = true;
                this.radImportFromCloud.Enabled = false;
            }

            // Index 0 is read as "merge" by btnImport_Click, so each import defaults to merging.
            this.cmbMergeAccounts.SelectedIndex = 0;
            this.cmbMergeFavorites.SelectedIndex = 0;
            this.cmbMergeUploadRules.SelectedIndex = 0;

            if (LicenseState.HasProEdition())
            {
                // The radio text from resources holds a format placeholder that receives the
                // edition's product name.
                this.radImportFromCloud.Text = String.Format(this.radImportFromCloud.Text, NameResolver.ProductProName);
                isFreeVersion = true;
            }
            else
            {
                this.radImportFromCloud.Text = String.Format(this.radImportFromCloud.Text, NameResolver.ProductFreeName);
                // Upload rules are hidden here; btnImport_Click only imports options that are
                // visible, so they are then never imported even though checked by default.
                this.chkImportUploadRules.Visible = false;
                this.cmbMergeUploadRules.Visible = false;
                isFreeVersion = false;
            }

            // Runs after the edition branch and overrides it: both cloud radios are hidden and the
            // file source is forced.
            if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
            {
                isFreeVersion = false;
                radImportFromFile.Checked = true;
                this.radOwnCloudBackupAccount.Visible = false;
                this.radImportFromCloud.Visible = false;
            }

            this.RefreshControlsState();
        }

        private void RefreshControlsState()
        {
            // expr_0A is true when the cloud radio is checked or a path is typed. Example: file
            // source with an empty path gives false, disabling all three check boxes and OK; a
            // path of only spaces counts as non-empty.
            bool expr_0A = radImportFromCloud.Checked || !String.IsNullOrEmpty(txtFolder.Text);

            chkImportAccounts.Enabled = expr_0A;
            chkImportUploadRules.Enabled = expr_0A;
            chkImportFavorites.Enabled = expr_0A;
            OkButton.Enabled = expr_0A;
        }

        /// <summary>
        /// Passed to ImportParameters as the callback that asks for the master password; the
        /// message is shown in the prompt.
        /// </summary>
        private string MasterKeyHandler(string message)
        {
            AskMasterPassword frm = new AskMasterPassword();
            frm.MasterPassword = message;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                return frm.EnteredPassword;
            }

            // Cancelling the prompt throws with a resource message instead of returning a value.
            throw new Exception(Properties.Resources.strImportWasCanceledByUser);
        }

        /// <summary>
        /// Puts the default image and label back into pnlLogin in place of either sign-in panel.
        /// </summary>
        private Controls.ImageAndLabel ShowImport()
        {
            pnlLogin.Controls.Clear();
            pnlLogin.Controls.Add(this.imageAndLabel);

            return imageAndLabel;
        }

        private YouAreSignedIn ShowYouAreSignedIn()
        {
            if (youAreSignedInControl == null)
            {
                youAreSignedInControl = new YouAreSignedIn();
                youAreSignedInControl.Dock = DockStyle.Fill;
                youAreSignedInControl.SignOutRequested += YouAreSignedInControl_OpenAccountSettings;
            }

            pnlLogin.Controls.Clear();
            pnlLogin.Controls.Add(youAreSignedInControl);

            // The email is refreshed on every call, not only when the control is created.
            youAreSignedInControl.Email = GeneralOptions.Instance.CBLEMail;

            return youAreSignedInControl;
        }

        private YouAreNotSignedIn ShowYouAreNotSignedIn()
        {
            if (youAreNotSignedInControl == null)
            {
                youAreNotSignedInControl = new YouAreNotSignedIn();
                youAreNotSignedInControl.Dock = DockStyle.Fill;
                youAreNotSignedInControl.SignInRequested += YouAreNotSignedInControl_SignInClicked;
            }

            pnlLogin.Controls.Clear();
            pnlLogin.Controls.Add(youAreNotSignedInControl);

            return youAreNotSignedInControl;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {

            try
            {
                // The own cloud backup path returns at once, so DialogResult stays OK and the
                // dialog closes after the fetch.
                if (radOwnCloudBackupAccount.Checked)
                {
                    LoadSettingsFromCloud();
                    return;
                }
                Cursor = Cursors.WaitCursor;
                ImportParameters ip = new ImportParameters();
                ip.FromFree = this.isFreeVersion;
                // An option counts only when checked, visible and enabled, so hidden or disabled
                // check boxes keep their designer default of checked without effect.
                ip.ImportAccounts = this.chkImportAccounts.Checked && this.chkImportAccounts.Visible && this.chkImportAccounts.Enabled;
                ip.MergeAccounts = this.cmbMergeAccounts.SelectedIndex == 0;

                ip.ImportUploadRules = this.chkImportUploadRules.Checked && this.chkImportUploadRules.Visible && this.chkImportUploadRules.Enabled;
                ip.MergeUploadRules = this.cmbMergeUploadRules.SelectedIndex == 0;

                ip.ImportFavorites = this.chkImportFavorites.Checked && this.chkImportFavorites.Visible && this.chkImportFavorites.Enabled;
                ip.MergeFavorites = this.cmbMergeFavorites.SelectedIndex == 0;

                ip.MasterKeyHandler = this.MasterKeyHandler;

                // Loads the export from the path in txtFolder; a failure here or in ImportFrom
                // lands in the catch below.
                ExportHelper eh = ExportHelper.Load(txtFolder.Text);

                ip.Serializer = eh.Serializer;
                ip.SyncFolders = eh.SyncFolders;
                ip.UploadRules = eh.UploadRules;
                ip.Favorites = eh.Favorites;
                OptionsFactory.Factory.ImportFrom(ip);
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // OkButton has DialogResult OK, so resetting it to None keeps the form open after
                // the error.
                DialogResult = DialogResult.None;
            }
        }

        private void LoadSettingsFromCloud()
        {
            // The using block disposes the account picker once the selected settings have been
            // read.
            using (StoredAccountsForm taf = new StoredAccountsForm())
            {
                taf.SignOutRequested += TaskAccountForm_SignOutRequested;

                DialogResult dialogResult = taf.ShowDialog();

                List<TorbeRo.Client.Options.Settings> newAccounts = new List<Settings>();

                // Nothing is imported unless the picker returned OK with at least one selected
                // entry.
                if (dialogResult == DialogResult.OK && taf.SelectedSettings != null && taf.SelectedSettings.Count > 0)
                {
                    string password = GeneralOptions.Instance.GetMIVEVOSettingsEncryptionPassword();
                    // A null encryption password ends the import silently.
                    if (password == null) return;

                    Action getStuffCloudyAction = delegate()
                                                  {
                                                      foreach(TorbeRo.Base.WebService.StoredSettings ss in taf.SelectedSettings)
                                                      {
                                                          // Each stored entry is fetched by ID as encrypted
                                                          // XML and decrypted with the password and the
                                                          // executing assembly's version.
                                                          SerializedSettings s =  SerializedSettings.FromEncryptedXML(AccountService.GetDefault().GetStoredSettingsXml(ss.ID), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version, password);

                                                          newAccounts.Add(s.Settings);
                                                      }
                                                  };

                    if(!CancelableWaitForm.ProcessAction(this, getStuffCloudyAction)) return; // user has canceled the operation, we should not do anything;


                    // Accounts are added only after the whole batch has been fetched, so a
                    // cancelled fetch adds none of them.
                    foreach(Settings ss in newAccounts)
                    {
                        OptionsFactory.Factory.AddSettings(ss, false);
                    }

                }
            }
        }

        /// <summary>
        /// Clears the stored email and password before calling CheckAndSignIn.
        /// </summary>
        private void TaskAccountForm_SignOutRequested(object sender, EventArgs e)
        {
            GeneralOptions.Instance.CBLEMail =  null;
            GeneralOptions.Instance.MIVEVOPassword = null;

            AccountService.GetDefault().CheckAndSignIn();
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                LogFileSaveDialog sfd = new LogFileSaveDialog();
                sfd.SetFileName(txtFolder.Text);
                // The remembered import folder is used as start location only when no path has
                // been typed.
                if (String.IsNullOrWhiteSpace(txtFolder.Text))
                {
                    sfd.SetInitialDirectory(OptionsFactory.Factory.Serializer.GeneralOptions.DefaultPathForImport);

                }

                sfd.SetDefaultExt("." + OptionsExportHelper.Postfix);
                sfd.SetFilter(Properties.Resources.strConfigFilesFilter);
                if (sfd.ShowDialog(this) != DialogResult.OK)
                    return;

                FileInfo fi = new FileInfo(sfd.GetFileName());
                // Stores the chosen file's folder as the new default import folder and saves
                // settings at once.
                if (fi != null && fi.Directory != null)
                {
                    OptionsFactory.Factory.Serializer.GeneralOptions.DefaultPathForImport = fi.Directory.FullName;
                    OptionsFactory.Factory.SaveSettings(false);
                }

                txtFolder.Text = sfd.GetFileName();
            }
            catch (Exception ex)
            {
                // Errors while browsing are logged only; no message is shown.
                ErrorLogger.LogError(ex);
            }
        }

        #endregion

        #region Event handlers

        private void radImportFromFileSource_CheckedChanged(object sender, EventArgs e)
        {
            // Path box and browse button follow the file radio; RefreshControlsState then
            // recomputes the check boxes and OK.
            txtFolder.Enabled = btnBrowseFolder.Enabled = radImportFromFile.Checked;


            RefreshControlsState();
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsState();
        }

        /// <summary>
        /// Also wired to EnabledChanged, so the merge choice is enabled only while the option is
        /// both checked and enabled.
        /// </summary>
        private void chkImportAccounts_CheckedChanged(object sender, EventArgs e)
        {
            cmbMergeAccounts.Enabled = chkImportAccounts.Checked && chkImportAccounts.Enabled;
        }

        /// <summary>
        /// Wired to CheckStateChanged and EnabledChanged, so it follows both check state and
        /// enabled state.
        /// </summary>
        private void chkImportFavorites_CheckedChanged(object sender, EventArgs e)
        {
            cmbMergeFavorites.Enabled = chkImportFavorites.Checked && chkImportFavorites.Enabled;
        }

        /// <summary>
        /// Also wired to EnabledChanged, so the merge choice tracks both check state and enabled
        /// state.
        /// </summary>
        private void chkImportUploadRules_CheckedChanged(object sender, EventArgs e)
        {
            cmbMergeUploadRules.Enabled = chkImportUploadRules.Checked && chkImportUploadRules.Enabled;
        }

        /// <summary>
        /// Wired to the signed-in panel's SignOutRequested: clears the saved credentials, calls
        /// CheckAndSignIn, then shows the signed-out panel.
        /// </summary>
        private void YouAreSignedInControl_OpenAccountSettings(object sender, EventArgs e)
        {
            GeneralOptions.Instance.CBLEMail = null;
            GeneralOptions.Instance.MIVEVOPassword = null;

            AccountService.GetDefault().CheckAndSignIn();

            ShowYouAreNotSignedIn();
        }

        /// <summary>
        /// Sign-in runs inside a cancelable wait form; the signed-in panel is shown only if it was
        /// not cancelled.
        /// </summary>
        private void YouAreNotSignedInControl_SignInClicked(object sender, EventArgs e)
        {
            Action getStuffCloudyAction = () => AccountService.GetDefault().SignIn();

            if (!CancelableWaitForm.ProcessAction(this, getStuffCloudyAction)) return;

            this.ShowYouAreSignedIn();
        }

        #region Button_CheckedChanged

        /// <summary>
        /// For own cloud backup only accounts can be chosen, and OK is enabled whatever the path
        /// box holds. An empty saved email selects the signed-out panel. Unchecking restores the
        /// default image and label.
        /// </summary>
        private void radOwnCloudBackupAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (radOwnCloudBackupAccount.Checked)
            {
                chkImportAccounts.Enabled = true;
                chkImportFavorites.Enabled = false;
                chkImportUploadRules.Enabled = false;
                OkButton.Enabled = true;

                if (String.IsNullOrEmpty(GeneralOptions.Instance.CBLEMail))
                    ShowYouAreNotSignedIn();
                else
                    ShowYouAreSignedIn();
            }
            else
            {
                ShowImport();
            }
        }

        /// <summary>
        /// Enables every option and OK without consulting the path; unchecking changes nothing
        /// here, since the file radio's handler recomputes the state.
        /// </summary>
        private void radImportFromCouldAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (radImportFromCloud.Checked)
            {
                chkImportAccounts.Enabled = true;
                chkImportFavorites.Enabled = true;
                chkImportUploadRules.Enabled = true;
                OkButton.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Disposes the component container, if any, before the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls, sets the file radio and all three check boxes checked by default,
        /// wires each handler, places controls in the table layout, and sets OK and Cancel as
        /// accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSettings));
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.DividerLabel = new System.Windows.Forms.Label();
            this.radImportFromCloud = new System.Windows.Forms.RadioButton();
            this.radImportFromFile = new System.Windows.Forms.RadioButton();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblFreeExportOptions = new System.Windows.Forms.Label();
            this.chkImportAccounts = new System.Windows.Forms.CheckBox();
            this.chkImportUploadRules = new System.Windows.Forms.CheckBox();
            this.chkImportFavorites = new System.Windows.Forms.CheckBox();
            this.cmbMergeAccounts = new System.Windows.Forms.ComboBox();
            this.cmbMergeFavorites = new System.Windows.Forms.ComboBox();
            this.cmbMergeUploadRules = new System.Windows.Forms.ComboBox();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.radOwnCloudBackupAccount = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblFileToImport = new System.Windows.Forms.Label();
            this.imageAndLabel = new TorbeRo.Explorer.Console.Controls.ImageAndLabel();
            this.pnlLogin.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.CancelButton, "btnCancel");
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Name = "btnCancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            resources.ApplyResources(this.OkButton, "btnImport");
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Name = "btnImport";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblOr
            // 
            resources.ApplyResources(this.TitleLabel, "lblOr");
            this.TitleLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TitleLabel.Name = "lblOr";
            // 
            // lblProExportOptions
            // 
            resources.ApplyResources(this.DividerLabel, "lblProExportOptions");
            this.DividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DividerLabel.Name = "lblProExportOptions";
            // 
            // radImportFromCloud
            // 
            resources.ApplyResources(this.radImportFromCloud, "radImportFromCloud");
            this.tableLayoutPanel.SetColumnSpan(this.radImportFromCloud, 4);
            this.radImportFromCloud.Name = "radImportFromCloud";
            this.radImportFromCloud.UseVisualStyleBackColor = true;
            this.radImportFromCloud.CheckedChanged += new System.EventHandler(this.radImportFromCouldAccount_CheckedChanged);
            // 
            // radImportFromFile
            // 
            resources.ApplyResources(this.radImportFromFile, "radImportFromFile");
            this.radImportFromFile.Checked = true;
            this.radImportFromFile.Name = "radImportFromFile";
            this.radImportFromFile.TabStop = true;
            this.radImportFromFile.UseVisualStyleBackColor = true;
            this.radImportFromFile.CheckedChanged += new System.EventHandler(this.radImportFromFileSource_CheckedChanged);
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.tableLayoutPanel.SetColumnSpan(this.txtFolder, 2);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            // 
            // btnBrowseFolder
            // 
            resources.ApplyResources(this.btnBrowseFolder, "btnBrowseFolder");
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblFreeExportOptions
            // 
            resources.ApplyResources(this.lblFreeExportOptions, "lblFreeExportOptions");
            this.tableLayoutPanel.SetColumnSpan(this.lblFreeExportOptions, 4);
            this.lblFreeExportOptions.Name = "lblFreeExportOptions";
            // 
            // chkImportAccounts
            // 
            resources.ApplyResources(this.chkImportAccounts, "chkImportAccounts");
            this.chkImportAccounts.Checked = true;
            this.chkImportAccounts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportAccounts.Name = "chkImportAccounts";
            this.chkImportAccounts.UseVisualStyleBackColor = true;
            this.chkImportAccounts.CheckedChanged += new System.EventHandler(this.chkImportAccounts_CheckedChanged);
            this.chkImportAccounts.EnabledChanged += new System.EventHandler(this.chkImportAccounts_CheckedChanged);
            // 
            // chkImportUploadRules
            // 
            resources.ApplyResources(this.chkImportUploadRules, "chkImportUploadRules");
            this.chkImportUploadRules.Checked = true;
            this.chkImportUploadRules.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportUploadRules.Name = "chkImportUploadRules";
            this.chkImportUploadRules.UseVisualStyleBackColor = true;
            this.chkImportUploadRules.CheckedChanged += new System.EventHandler(this.chkImportUploadRules_CheckedChanged);
            this.chkImportUploadRules.EnabledChanged += new System.EventHandler(this.chkImportUploadRules_CheckedChanged);
            // 
            // chkImportFavorites
            // 
            resources.ApplyResources(this.chkImportFavorites, "chkImportFavorites");
            this.chkImportFavorites.Checked = true;
            this.chkImportFavorites.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportFavorites.Name = "chkImportFavorites";
            this.chkImportFavorites.UseVisualStyleBackColor = true;
            this.chkImportFavorites.CheckStateChanged += new System.EventHandler(this.chkImportFavorites_CheckedChanged);
            this.chkImportFavorites.EnabledChanged += new System.EventHandler(this.chkImportFavorites_CheckedChanged);
            // 
            // cmbMergeAccounts
            // 
            resources.ApplyResources(this.cmbMergeAccounts, "cmbMergeAccounts");
            this.cmbMergeAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeAccounts.FormattingEnabled = true;
            this.cmbMergeAccounts.Items.AddRange(new object[] {
            resources.GetString("cmbMergeAccounts.Items"),
            resources.GetString("cmbMergeAccounts.Items1")});
            this.cmbMergeAccounts.Name = "cmbMergeAccounts";
            // 
            // cmbMergeFavorites
            // 
            resources.ApplyResources(this.cmbMergeFavorites, "cmbMergeFavorites");
            this.cmbMergeFavorites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeFavorites.FormattingEnabled = true;
            this.cmbMergeFavorites.Items.AddRange(new object[] {
            resources.GetString("cmbMergeFavorites.Items"),
            resources.GetString("cmbMergeFavorites.Items1")});
            this.cmbMergeFavorites.Name = "cmbMergeFavorites";
            // 
            // cmbMergeUploadRules
            // 
            resources.ApplyResources(this.cmbMergeUploadRules, "cmbMergeUploadRules");
            this.cmbMergeUploadRules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeUploadRules.FormattingEnabled = true;
            this.cmbMergeUploadRules.Items.AddRange(new object[] {
            resources.GetString("cmbMergeUploadRules.Items"),
            resources.GetString("cmbMergeUploadRules.Items1")});
            this.cmbMergeUploadRules.Name = "cmbMergeUploadRules";
            // 
            // pnlLogin
            // 
            resources.ApplyResources(this.pnlLogin, "pnlLogin");
            this.pnlLogin.Controls.Add(this.imageAndLabel);
            this.pnlLogin.Name = "pnlLogin";
            // 
            // radOwnCloudBackupAccount
            // 
            resources.ApplyResources(this.radOwnCloudBackupAccount, "radOwnCloudBackupAccount");
            this.tableLayoutPanel.SetColumnSpan(this.radOwnCloudBackupAccount, 4);
            this.radOwnCloudBackupAccount.Name = "radOwnCloudBackupAccount";
            this.radOwnCloudBackupAccount.UseVisualStyleBackColor = true;
            this.radOwnCloudBackupAccount.CheckedChanged += new System.EventHandler(this.radOwnCloudBackupAccount_CheckedChanged);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.chkImportUploadRules, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.radOwnCloudBackupAccount, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lblFreeExportOptions, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cmbMergeUploadRules, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.chkImportFavorites, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.cmbMergeAccounts, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.radImportFromCloud, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.btnBrowseFolder, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.cmbMergeFavorites, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.txtFolder, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.chkImportAccounts, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.radImportFromFile, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.lblFileToImport, 0, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // lblFileToImport
            // 
            resources.ApplyResources(this.lblFileToImport, "lblFileToImport");
            this.lblFileToImport.Name = "lblFileToImport";
            // 
            // imageAndLabel
            // 
            this.imageAndLabel.Caption = "";
            resources.ApplyResources(this.imageAndLabel, "imageAndLabel");
            this.imageAndLabel.Icon = Properties.Resources.options;
            this.imageAndLabel.Name = "imageAndLabel";
            // 
            // ImportSettings
            // 
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.CancelButton;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.DividerLabel);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportSettings";
            this.ShowInTaskbar = false;
            this.pnlLogin.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
