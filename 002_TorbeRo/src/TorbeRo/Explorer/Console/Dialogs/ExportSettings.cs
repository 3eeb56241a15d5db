/*
 * A modal dialog that exports the selected account settings, either as a file or by uploading each
 * one through the account service. The radio buttons choose the mode; onRadioChecked then enables
 * or disables the option checkboxes and swaps the authentication panel's single child view. Every
 * control change ends in SetButtonsState, which enables Save from enoughAvailableSpace. On Save,
 * the upload branch encrypts and stores each selected setting. The file branch puts constraints on
 * the shared serializer and sync folders, writes the file through ExportHelper, then clears those
 * constraints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Base.WebService;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ExportSettings : Form
    {

        /// <summary>
        /// Created on first use and reused after that, so the event handler is attached only once.
        /// </summary>
        private YouAreSignedIn _youAreSignedIn;
        private YouAreNotSignedIn _youAreNotSignedIn;
        private System.ComponentModel.IContainer components;
        protected Button CloseButton;
        protected Button SaveButton;
        protected Label HeaderLabel;
        protected Label footerLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckAccountsControl checkAccountsControl;
        private CheckBox chbUploadRule;
        private CheckBox chbFavorites;
        private CheckBox chbSyncFolders;
        private Panel panelAuthentication;
        private ImageAndLabel lblUpload;
        private RadioButton radioFile;
        private RadioButton radioCloudBerryBox;

        /// <summary>
        /// Account upload needs at least one selected account. The file export needs an account or
        /// any checked option: with zero accounts and only chbSyncFolders checked, it returns true
        /// in file mode but false in upload mode.
        /// </summary>
        private bool enoughAvailableSpace
        {
            get
            {
                if (radioCloudBerryBox.Checked)
                {
                    return checkAccountsControl.SelectedSettings.Count > 0;
                }
                return (checkAccountsControl.SelectedSettings.Count > 0
                        || chbSyncFolders.Checked
                        || chbUploadRule.Checked
                        || chbFavorites.Checked);
            }
        }

        public ExportSettings()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            Icon = OptionsFactory.ProductIcon;
            // Lists only the account types that EditionFeatures allows.
            checkAccountsControl.SetElements(EditionFeatures.GetAllowedTypes().ToArray());
        }

        private void SetButtonsState()
        {
            SaveButton.Enabled = enoughAvailableSpace;
        }

        private ImageAndLabel ShowAsIs()
        {
            // Clearing first keeps exactly one view in the panel.
            panelAuthentication.Controls.Clear();
            panelAuthentication.Controls.Add(lblUpload);
            return lblUpload;
        }
        private YouAreSignedIn ShowSignedIn()
        {
            if (_youAreSignedIn == null)
            {
                _youAreSignedIn = new YouAreSignedIn();
                _youAreSignedIn.Dock = DockStyle.Fill;
                _youAreSignedIn.SignOutRequested += YouAreSignedIn_SignOut;
            }
            panelAuthentication.Controls.Clear();
            panelAuthentication.Controls.Add(_youAreSignedIn);
            // Set on every show, so the view shows the current stored e-mail.
            _youAreSignedIn.Email = GeneralOptions.Instance.CBLEMail;
            return _youAreSignedIn;
        }

        private void YouAreSignedIn_SignOut(object sender, EventArgs e)
        {
            // Clears the stored e-mail and password and the auth ticket, so the next upload
            // requires a new sign-in.
            GeneralOptions.Instance.CBLEMail = null;
            GeneralOptions.Instance.MIVEVOPassword = null;
            AccountService.Instance.ClearAuthTicket();
            ShowNotSignedIn();
        }


        private YouAreNotSignedIn ShowNotSignedIn()
        {
            if (_youAreNotSignedIn == null)
            {
                _youAreNotSignedIn = new YouAreNotSignedIn();
                _youAreNotSignedIn.Dock = DockStyle.Fill;
                _youAreNotSignedIn.SignInRequested += YouAreNotSignedIn_ClickOk;
            }
            panelAuthentication.Controls.Clear();
            panelAuthentication.Controls.Add(_youAreNotSignedIn);
            return _youAreNotSignedIn;
        }

        private void YouAreNotSignedIn_ClickOk(object sender, EventArgs e)
        {
            // Runs the login under a cancelable wait form. When it returns false, the
            // not-signed-in view stays.
            if (!CancelableWaitForm.ProcessAction(this, () => AccountService.Instance.Login()))
                return;
            ShowSignedIn();
        }


        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (radioCloudBerryBox.Checked)
            {
                // Each selected setting is serialized with the executing assembly's version,
                // encrypted, and stored under its name and cloud type.
                var list = checkAccountsControl.SelectedSettings;
                CancelableWaitForm.ProcessAction(this, () =>
                {
                    foreach (Settings settings in list)
                    {
                        var ss = new SerializedSettings(settings,System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                        string xmlBinarySettings = ss.ToEncryptedXML(GeneralOptions.Instance.GetMIVEVOSettingsEncryptionPassword());
                        AccountService.Instance.StoreSettingsInMivevo(settings.Name, StoredSettingsTypes.Client, settings.CloudType, xmlBinarySettings);
                    }
                });
            }
            else
            {
                // The default file name takes today's date as yyyy-MM-dd, and the dialog opens in
                // the last export folder.
                var fileDialog = new SaveFileDialog
                                {
                                    InitialDirectory =
                                        OptionsFactory.Factory.Serializer.GeneralOptions.DefaultPathForExport,
                                    FileName = string.Format(Properties.Resources.ExportSettingsDefaultFilename,
                                                             DateTime.Now.ToString("yyyy-MM-dd")),
                                    Filter = Properties.Resources.strConfigFilesFilter,
                                };
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        var fileInfo = new FileInfo(fileDialog.FileName);

                        // Saves the chosen folder as the new default before the export runs, so it
                        // persists even if the export then fails.
                        OptionsFactory.Factory.Serializer.GeneralOptions.DefaultPathForExport = fileInfo.Directory.FullName;
                        OptionsFactory.Factory.SaveSettings(false);

                        Serializer serializer = OptionsFactory.Factory.Serializer;
                        SyncFolders syncFolders = OptionsFactory.Factory.SyncFolders;
                        SettingsCollection settings = this.checkAccountsControl.SelectedSettings;

                        Options.UploadRules uploadRules = null;
                        Favorites favorites = null;

                        // An option counts only if it is checked and its checkbox is still placed
                        // in the form.
                        bool sourceRules = this.chbUploadRule.Checked && this.chbUploadRule.Parent != null;
                        bool sourceFav = this.chbFavorites.Checked && this.chbFavorites.Parent != null;

                        if (sourceRules || sourceFav)
                        {
                            if (sourceRules)
                            {
                                uploadRules = new Options.UploadRules();
                            }

                            if (sourceFav)
                            {
                                favorites = new Favorites();
                                // Favorites for the local computer come first, then those of each
                                // selected account.
                                favorites.FavoritesCollection.AddRange(OptionsFactory.Factory.Favorites.FavoritesCollection.GetFavoritesForAccount(Properties.Resources.strMyComputer));
                            }

                            foreach (Settings setting in settings)
                            {
                                if (sourceRules)
                                {
                                    uploadRules.Rules.AddRange(
                                        OptionsFactory.Factory.UploadRules.GetRules(setting));
                                }
                                if (sourceFav)
                                {
                                    favorites.FavoritesCollection.AddRange(OptionsFactory.Factory.Favorites.FavoritesCollection.GetFavoritesForAccount(setting.Name));
                                }
                            }
                        }

                        try
                        {
                            // The serializer and sync folders are shared factory objects. The
                            // finally block clears their constraints even when Save throws, so
                            // later saves see the full data.
                            serializer.SetConstraints(
                                this.chbSyncFolders.Checked,
                                settings);
                            syncFolders.SetConstraints(settings);

                            ExportHelper.Save(serializer, syncFolders, uploadRules, favorites, fileDialog.FileName);
                        }
                        finally
                        {
                            serializer.ClearConstraints();
                            syncFolders.ClearConstraints();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message,
                                        OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // SaveButton carries DialogResult.OK, so resetting it to None keeps the
                        // dialog open after an error or a cancelled file dialog.
                        DialogResult = DialogResult.None;

                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
                else
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        private void checkAccountsControl_Changed(object sender, EventArgs e)
        {
            SetButtonsState();
        }

        private void frmExportSettings_Load(object sender, EventArgs e)
        {
            // Hiding both radios leaves the designer default, file export, as the only mode.
            if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
            {
                radioCloudBerryBox.Visible = radioFile.Visible = false;
            }

            // radioFile is checked before its handler is attached, so this call syncs the initial
            // enabled state and panel.
            onRadioChecked(this, EventArgs.Empty);
            
        }

        private void onRadioChecked(object sender, EventArgs e)
        {
            bool cbxSelected = radioCloudBerryBox.Checked;
            // The upload path stores only account settings, so the three options are disabled
            // while it is selected.
            chbSyncFolders.Enabled = !cbxSelected;
            chbFavorites.Enabled = !cbxSelected;
            chbUploadRule.Enabled = !cbxSelected;
            if (cbxSelected)
            {
                // An empty stored e-mail counts as signed out.
                if (string.IsNullOrEmpty(GeneralOptions.Instance.CBLEMail))
                {
                    ShowNotSignedIn();
                }
                else
                {
                    ShowSignedIn();
                }
            }
            else
            {
                ShowAsIs();
            }
            SetButtonsState();
        }

        private void checkboxChecked(object sender, EventArgs e)
        {
            SetButtonsState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults: all three option checkboxes start checked and file export starts
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ExportSettings));
            this.CloseButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkAccountsControl = new CheckAccountsControl();
            this.chbSyncFolders = new System.Windows.Forms.CheckBox();
            this.chbFavorites = new System.Windows.Forms.CheckBox();
            this.chbUploadRule = new System.Windows.Forms.CheckBox();
            this.radioCloudBerryBox = new System.Windows.Forms.RadioButton();
            this.radioFile = new System.Windows.Forms.RadioButton();
            this.panelAuthentication = new System.Windows.Forms.Panel();
            this.lblUpload = new ImageAndLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "btnCancel");
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Name = "btnCancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "btnExport");
            this.SaveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SaveButton.Name = "btnExport";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // HeaderLabel
            // 
            resources.ApplyResources(this.HeaderLabel, "label1");
            this.HeaderLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HeaderLabel.Name = "label1";
            // 
            // footerLabel
            // 
            resources.ApplyResources(this.footerLabel, "selectAccountsToSync");
            this.footerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.footerLabel.Name = "selectAccountsToSync";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkAccountsControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chbSyncFolders, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chbFavorites, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chbUploadRule, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.radioCloudBerryBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioFile, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkAccountsControl
            // 
            resources.ApplyResources(this.checkAccountsControl, "checkAccountsControl");
            this.checkAccountsControl.Name = "checkAccountsControl";
            this.checkAccountsControl.Changed += new System.EventHandler(this.checkAccountsControl_Changed);
            // 
            // chbSyncFolders
            // 
            resources.ApplyResources(this.chbSyncFolders, "chbSyncFolders");
            this.chbSyncFolders.Checked = true;
            this.chbSyncFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSyncFolders.Name = "chbSyncFolders";
            this.chbSyncFolders.UseVisualStyleBackColor = true;
            this.chbSyncFolders.CheckedChanged += new System.EventHandler(this.checkboxChecked);
            // 
            // chbFavorites
            // 
            resources.ApplyResources(this.chbFavorites, "chbFavorites");
            this.chbFavorites.Checked = true;
            this.chbFavorites.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFavorites.Name = "chbFavorites";
            this.chbFavorites.UseVisualStyleBackColor = true;
            this.chbFavorites.CheckedChanged += new System.EventHandler(this.checkboxChecked);
            // 
            // chbUploadRule
            // 
            resources.ApplyResources(this.chbUploadRule, "chbUploadRule");
            this.chbUploadRule.Checked = true;
            this.chbUploadRule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbUploadRule.Name = "chbUploadRule";
            this.chbUploadRule.UseVisualStyleBackColor = true;
            this.chbUploadRule.CheckedChanged += new System.EventHandler(this.checkboxChecked);
            // 
            // radioCloudBerryBox
            // 
            resources.ApplyResources(this.radioCloudBerryBox, "radioCloudBerryBox");
            this.radioCloudBerryBox.Name = "radioCloudBerryBox";
            this.radioCloudBerryBox.UseVisualStyleBackColor = true;
            this.radioCloudBerryBox.Click += new EventHandler(this.onRadioChecked);
            // 
            // radioFile
            // 
            resources.ApplyResources(this.radioFile, "radioFile");
            this.radioFile.Checked = true;
            this.radioFile.Name = "radioFile";
            this.radioFile.TabStop = true;
            this.radioFile.UseVisualStyleBackColor = true;
            this.radioFile.CheckedChanged += new System.EventHandler(this.onRadioChecked); 
            // 
            // panelAuthentication
            // 
            resources.ApplyResources(this.panelAuthentication, "panelAuthentication");
            this.panelAuthentication.Controls.Add(this.lblUpload);
            this.panelAuthentication.Name = "panelAuthentication";
            // 
            // lblUpload
            // 
            this.lblUpload.Caption = Properties.Resources.ExportSettingsDescription;
            resources.ApplyResources(this.lblUpload, "lblUpload");
            this.lblUpload.Icon = Properties.Resources.options;
            this.lblUpload.Name = "lblUpload";
            // 
            // ExportSettings
            // 
            this.AcceptButton = this.SaveButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.Controls.Add(this.panelAuthentication);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSettings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmExportSettings_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelAuthentication.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
