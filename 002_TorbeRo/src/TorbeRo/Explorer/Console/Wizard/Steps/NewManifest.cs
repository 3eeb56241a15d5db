/*
 * A wizard step for setting up a manifest job: the user picks an S3 account, loads a manifest from
 * a local file or from an existing import job, and the step fills its bucket, manifest, log target
 * and prefix fields from it. Both load paths end in LoadManifest, which clears the fields, lets
 * Settings parse the lines and then refills the fields through RestoreSelection. The two bucket
 * selectors report back through their path-loaded callbacks, OnFileSelected and
 * OnTargetPathChanged, which reset the cursor and browse button and raise the step's events.
 * IsValid is pushed to the wizard through OnIsValidChanged, and ApplyToSettings copies the final
 * values into Settings, which must be assigned beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.ImportExport;
using TorbeRo.S3Client.Exceptions;
using TorbeRo.Shared.Dialogs;
using Localization;

namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    public partial class NewManifest : WizardStep
    {
        #region Constructor

        /// <summary>
        /// Set from the constructor argument, then replaced by the chosen account's GetSettings()
        /// whenever OnAccountChanged accepts an account.
        /// </summary>
        protected CredentialsProvider ManifestContext;
        /// <summary>
        /// Account used only by LoadManifestFromS3 to query the status of mImportJobId.
        /// </summary>
        protected CloudFrontClient SourceAccount;

        /// <summary>
        /// True from the start of a manifest load until OnFileSelected runs; OnFileSelected raises
        /// FileSelected and re-enables the browse button only while this is true.
        /// </summary>
        public bool IsLoading;
        public string LastDirectory;

        /// <summary>
        /// When non-empty, OnLoad fetches the manifest from this job instead of waiting for the
        /// user to browse for a file.
        /// </summary>
        private string mImportJobId;
        /// <summary>
        /// Stays false until an account passes the import/export check in OnAccountChanged, which
        /// keeps IsValid false. An ImportExportException leaves the previous value unchanged.
        /// </summary>
        private bool isPrefsValidated;

        /// <summary>
        /// Replaced, not appended to, by each LoadManifest call. It is an empty list after a failed
        /// S3 load.
        /// </summary>
        public List<string> ManifestLines = new List<string>();

        public NewManifest()
        {
            InitializeComponent();

            // Accounts are listed only at run time; in the designer the combo box stays empty.
            if (!DisplayTextFormatter.IsDesignTime())
            {
                AccountList l = new AccountList();
                foreach (CloudAccount o in OptionsFactory.Factory.Instances)
                {
                    if (o.GetSettings().CloudType == CloudType.S3)
                    {
                        l.Add(o);
                    }
                }

                // Sorted by display string, ordinal and case-insensitive, so "alpha" comes before
                // "Beta".
                l.Sort((f, g) => string
                    .Compare(f.ToString(), g.ToString(), StringComparison.OrdinalIgnoreCase));
                AccountSelector.LoadAccounts(l);
            }
        }

        /// <summary>
        /// The path-loaded handlers are wired only here, so a step built with the parameterless
        /// constructor never raises FileSelected or PathSelected from selector loads.
        /// </summary>
        public NewManifest(bool hideManifestControls, string jobId, CredentialsProvider helper, CloudFrontClient s3Account)
            : this()
        {
            this.mImportJobId = jobId;
            this.ManifestContext = helper;
            this.SourceAccount = s3Account;
            
            this.ManifestFileBox.Visible = !hideManifestControls;
            this.BrowseLabel.Visible = !hideManifestControls;
            this.BrowseButton.Visible = !hideManifestControls;

            TargetPathSelector.AddPathLoaded(new EventHandler(this.OnTargetPathChanged));
            BucketPathSelector.AddPathLoaded(new EventHandler(OnFileSelected));
        }

        #endregion

        #region Events

        /// <summary>
        /// Each event keeps an explicit backing delegate so the load methods can test it for null
        /// and invoke it directly.
        /// </summary>
        public event EventHandler PathSelected
        {
            add { mPathSelected += value; }
            remove { mPathSelected -= value; }
        }

        private EventHandler mPathSelected;

        public event EventHandler ManifestLoading
        {
            add { mManifestLoading += value; }
            remove { mManifestLoading -= value; }
        }

        private EventHandler mManifestLoading;

        public event EventHandler FileSelected
        {
            add { mFileSelected += value; }
            remove { mFileSelected -= value; }
        }

        private EventHandler mFileSelected;

        public event EventHandler LoadCompleted
        {
            add { mLoadCompleted += value; }
            remove { mLoadCompleted -= value; }
        }

        private EventHandler mLoadCompleted;

        /// <summary>
        /// Lets derived steps raise PathSelected with this step as sender; OnTargetPathChanged
        /// instead passes on the selector's own sender.
        /// </summary>
        protected void RaisePathSelected()
        {
            if (mPathSelected != null)
            {
                mPathSelected(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Properties

        private BucketLocation mLocation;

        /// <summary>
        /// Declared with new, so it hides Control.Location only when accessed through this type;
        /// through a Control reference the screen position is still returned.
        /// </summary>
        public new BucketLocation Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        public string PathText
        {
            get { return PathTextBox.Text; }
            set { PathTextBox.Text = value; }
        }

        public CloudAccount SelectedAccount
        {
            get { return AccountSelector.SelectedAccount; }
            set { AccountSelector.SelectedAccount = value; }
        }

        public string BucketPath
        {
            get { return BucketPathSelector.BucketPathString; }
            set { BucketPathSelector.BucketPathString = value; }
        }

        public string TargetPath
        {
            get { return TargetPathSelector.BucketPathString; }
            set { TargetPathSelector.BucketPathString = value; }
        }

        private AdvancedOptions2 mSettings;

        public AdvancedOptions2 Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        #endregion

        #region WizardStep Members

        /// <summary>
        /// The log target and prefix are not checked. A bucket path of "  " fails the Trim test,
        /// and an account that failed the import/export check keeps the step invalid even when both
        /// fields are filled.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return
                    BucketPathSelector.BucketPathString != null && isPrefsValidated &&
                    !string.IsNullOrEmpty(BucketPathSelector.BucketPathString.Trim()) &&
                    !string.IsNullOrEmpty(PathTextBox.Text.Trim());
            }
        }

        #endregion
        
        /// <summary>
        /// Needs Settings and a selected account whose settings are AWSSettings, otherwise the cast
        /// or dereference throws. The log destination is TargetPath only while the custom path box
        /// is checked and is an empty string otherwise.
        /// </summary>
        public virtual void ApplyToSettings()
        {
            Settings.SourceBucket = BucketPath;
            Settings.S3Bucket = ((AWSSettings)AccountSelector.SelectedAccount.GetSettings()).AWSKey;

            Settings.Manifest = this.PathTextBox.Text;
            Settings.SeparateLogDestination = true;
            Settings.RetPrefix = PasswordBox.Text.Trim();

            if (UseCustomPathCheckBox.Checked)
            {
                Settings.LogDestination = TargetPath;
            }
            else
            {
                Settings.LogDestination = string.Empty;
            }
        }

        /// <summary>
        /// Only accounts that are CloudFrontClient are handled. The selectors are configured even
        /// when the check fails or throws an ImportExportException, so the user can still browse
        /// buckets.
        /// </summary>
        protected virtual void OnAccountChanged(object sender, EventArgs e)
        {
            CloudFrontClient account = AccountSelector.SelectedAccount as CloudFrontClient;

            if (account != null)
            {
                try
                {
                    if (!IsImportExportEnabled())
                    {
                        isPrefsValidated = false;
                        ErrorNotSignedUpForImportExport.Show(this);
                    }
                    else
                    {
                        isPrefsValidated = true;
                    }
                }
                catch (ImportExportException ex)
                {
                    ErrorForm.ShowError(this, ex.Message, ex);
                }

                BucketPathSelector.SetOptions(account);
                TargetPathSelector.SetOptions(account);
                TargetPathSelector.SetDefaultBucket();
                ManifestContext = account.GetSettings();

                OnIsValidChanged(sender, e);
            }
        }

        /// <summary>
        /// ToList forces the job listing to be enumerated, so the request is really made. Only
        /// SubscriptionRequiredException is turned into false; other exceptions reach the caller.
        /// </summary>
        private bool IsImportExportEnabled()
        {
            var client = new ImportExportClient((CloudFrontClient)AccountSelector.SelectedAccount);

            try
            {
                client.GetJobIds(null).ToList();

                return true;
            }
            catch (SubscriptionRequiredException e)
            {
                ErrorLogger.Error(
                    Resources.LogErrorSubscriptionImportExport,
                    e);

                return false;
            }
        }

        /// <summary>
        /// Resolves the bucket's location through a BucketNode for the current path; the cast
        /// assumes the selected account is a CloudFrontClient.
        /// </summary>
        void OnSelectedBucketChanged(object sender, EventArgs e)
        {
            if (SelectedAccount != null && SelectedAccount.GetSettings() != null)
            {
                BucketNode browser = new BucketNode((CloudFrontClient)SelectedAccount, BucketPath);
                Location = ((BucketLocationResult)browser.Node).BucketLocation;
            }

            OnIsValidChanged(sender, e);
        }

        /// <summary>
        /// Does nothing until the step is attached to a wizard.
        /// </summary>
        void OnIsValidChanged(object sender, EventArgs e)
        {
            if (mWizard == null)
            {
                return;
            }

            mWizard.SetIsComplete(IsValid);
            UpdateIsValid();
        }

        void SelectManifestButton_click(object sender, EventArgs e)
        {
            // FilterIndex is 1-based, so 2 preselects the second entry of strManifestFileFilter.
            var getFileDialog = new OpenFileDialog
            {
                InitialDirectory = !String.IsNullOrEmpty(LastDirectory)
                    ? LastDirectory
                    : Environment.GetFolderPath(Environment.SpecialFolder.Personal),

                Filter = Resources.strManifestFileFilter,
                FilterIndex = 2,
                RestoreDirectory = true,
            };

            if (getFileDialog.ShowDialog(mWizard) == DialogResult.OK)
            {
                LoadManifestFile(getFileDialog.FileName);
            }
        }

        /// <summary>
        /// Called when BucketPathSelector finishes loading a path. It overwrites that path with
        /// Settings.GetLogFolder() and uses mWizard without a null check, so the step must already
        /// be attached.
        /// </summary>
        protected virtual void OnFileSelected(object sender, EventArgs e)
        {
            BucketPathSelector.SetBusy(false);
            BucketPathSelector.BucketPathString = Settings.GetLogFolder();

            mWizard.Cursor = Cursors.Default;

            if (this.IsLoading)
            {
                this.IsLoading = false;
                BrowseButton.Enabled = true;
                if (mFileSelected != null)
                {
                    mFileSelected(sender, e);
                }
            }
        }

        /// <summary>
        /// A missing file returns without any message, while an existing empty file shows a
        /// warning. FileShare.ReadWrite lets the file be read while another process holds it open
        /// for writing.
        /// </summary>
        protected void LoadManifestFile(string file)
        {
            if (!File.Exists(file))
            {
                return;
            }

            this.IsLoading = true;
            BrowseButton.Enabled = false;
            ManifestFileBox.Text = file;

            List<string> lines = new List<string>();

            using (StreamReader sr = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    lines.Add(line);
                }
            }

            // A zero-byte file gives no lines, so this branch undoes the loading state set above
            // and skips parsing.
            if (lines.Count == 0)
            {
                MessageBox.Show(Resources.strCannotOpenFile, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.IsLoading = false;
                BrowseButton.Enabled = true;
                return;
            }

            LoadManifest(lines);
        }

        /// <summary>
        /// Splitting on '\n' keeps any '\r' at the ends of lines, and a trailing newline adds a
        /// final empty entry: "a\nb\n" gives ["a", "b", ""].
        /// </summary>
        private void LoadManifestFromS3()
        {
            List<string> lines = new List<string>();

            mWizard.Cursor = Cursors.WaitCursor;

            try
            {
                this.IsLoading = true;
                
                var result = new ImportExportClient(this.SourceAccount).GetStatus(mImportJobId, null);
                lines.AddRange(result.CurrentManifest.Split('\n'));
            }
            catch (Exception ex)
            {
                ErrorLogger.Error(Resources.strErrorLoadingS3Manifest, ex);
                ErrorForm.ShowError(this, Resources.strErrorIsOccurred, ex);
            }
            finally
            {
                mWizard.Cursor = Cursors.Default;
            }

            // Runs even after a failure, with an empty list, so the fields are still cleared.
            LoadManifest(lines);
        }

        private void OnSelectedLogPathBucketPathChanged(object sender, EventArgs e)
        {
            UpdateIsValid();
        }

        /// <summary>
        /// The fields are cleared before the wizard check, so they are reset even when the step is
        /// not attached. ManifestLoading is raised before parsing and LoadCompleted after it, in
        /// both outcomes.
        /// </summary>
        private void LoadManifest(List<string> manifest)
        {
            this.ManifestLines = manifest;
            
            ClearSelection();

            if (mWizard == null)
            {
                return;
            }

            mWizard.Cursor = Cursors.WaitCursor;
            
            if (this.mManifestLoading != null)
            {
                this.mManifestLoading(this, new EventArgs());
            }

            // On success the wait cursor stays on; OnFileSelected or OnTargetPathChanged turns it
            // off once a selector finishes loading.
            if (Settings.InitSettingsFromManifest(manifest))
            {
                RestoreSelection();
            }
            else
            {
                mWizard.Cursor = Cursors.Default;
                BrowseButton.Enabled = true;
            }

            UpdateIsValid();

            if (this.mLoadCompleted != null)
            {
                this.mLoadCompleted(this, EventArgs.Empty);
            }
        }

        protected virtual void ClearSelection()
        {
            this.AccountSelector.SelectedAccount = null;

            this.BucketPathSelector.SetOptions(null);

            this.PathTextBox.Text = string.Empty;

            this.TargetPathSelector.SetOptions(null);
        }

        /// <summary>
        /// An account matches when it is S3 and its AWSKey equals Settings.GetProviderID();
        /// settings that are not AWSSettings compare as an empty string. The loop does not stop at
        /// the first match, so the last matching account wins.
        /// </summary>
        protected virtual void RestoreSelection()
        {
            bool foundProvider = false;
            foreach (CloudAccount o in OptionsFactory.Factory.Instances)
            {
                if (o.GetSettings().CloudType == CloudType.S3 && ((o.GetSettings() as AWSSettings)?.AWSKey ?? string.Empty).Equals(Settings.GetProviderID()))
                {
                    AccountSelector.SelectedAccount = o;

                    this.BucketPathSelector.SetOptions(o);
                    this.TargetPathSelector.SetOptions(o);

                    this.BucketPathSelector.SetDefaultBucket();
                    this.TargetPathSelector.SetDefaultBucket();

                    // Set after SetDefaultBucket so the manifest's log bucket replaces the default
                    // bucket.
                    this.TargetPathSelector.BucketPathString = Settings.GetLogBucket();
                    foundProvider = true;
                }
            }

            // With no matching account no selector load follows, so the cursor is reset here.
            if (!foundProvider)
            {
                mWizard.Cursor = Cursors.Default;
            }

            // The manifest text and the prefix are restored whether or not an account was found.
            this.PathTextBox.Text = Settings.GetOldManifest();
            this.PasswordBox.Text = Settings.GetRetPrefix();
        }

        /// <summary>
        /// Called when TargetPathSelector finishes loading. Any error log folder other than the
        /// value of StringTable.GetString548() counts as custom: it fills the selector and checks
        /// the box, and that in turn enables the selector.
        /// </summary>
        protected virtual void OnTargetPathChanged(object sender, EventArgs e)
        {
            this.TargetPathSelector.SetBusy(false);

            if (Settings.GetErrLogFolder() != StringTable.GetString548())
            {
                this.TargetPathSelector.BucketPathString = Settings.GetErrLogFolder();
                UseCustomPathCheckBox.Checked = true;
            }
            else
            {
                UseCustomPathCheckBox.Checked = false;
            }

            mWizard.Cursor = Cursors.Default;
            this.BrowseButton.Enabled = true;

            if (mPathSelected != null)
            {
                mPathSelected(sender, e);
            }
        }

        protected void OnLoad(object sender, EventArgs e)
        {
            if (DisplayTextFormatter.IsDesignTime())
            {return;}
            

            // A manifest is fetched automatically only when the step was built with a job id.
            if (!string.IsNullOrEmpty(mImportJobId))
            {
                LoadManifestFromS3();
            }
        }

        private void UseCustomPathCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The target selector is editable only while the box is checked, matching
            // ApplyToSettings, which ignores TargetPath when it is unchecked.
            TargetPathSelector.Enabled = UseCustomPathCheckBox.Checked;
        }

        private void PasswordBox_TextChanged(object sender, EventArgs e)
        {
            UpdateIsValid();
        }

        private void ShowPasswordCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box shows the prefix in plain text; unchecking masks it again.
            PasswordBox.UseSystemPasswordChar = !ShowPasswordCheckBox.Checked;
        }
    }
}
