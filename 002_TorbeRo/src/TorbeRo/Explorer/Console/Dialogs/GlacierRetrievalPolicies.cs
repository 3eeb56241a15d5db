/*
 * Lets the user view and edit Glacier data retrieval policies for each account and region. Setup
 * lists Glacier accounts, LoadBuckets lists the chosen account's regions, and picking a region
 * either reuses a cached GlacierSmartRestore editor or fetches the policy on a BackgroundWorker
 * and builds a new editor, caching it under a PolicyKey. The worker and progressCallback fields
 * are shared by these steps so that only the latest fetch is applied. On closing with OK, each
 * changed editor is turned back into a RestorePolicy and written on a background worker, and the
 * form closes only after that save succeeds.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using AccountEntry = TorbeRo.Client.IO.Glacier;


namespace TorbeRo.Explorer.Console.Dialogs
{
    public class GlacierRetrievalPolicies : TorbeRo.Shared.Dialogs.BaseDialog
    {
        #region private fields

        /// <summary>
        /// Cancel source of the fetch in progress, or null when none is running; a new region
        /// selection cancels the old one, and a completed fetch clears it.
        /// </summary>
        private CancelSource progressCallback;
        /// <summary>
        /// Most recently started worker; the fetch completion handler compares the sender against
        /// it, so results from a worker replaced by a later selection are dropped.
        /// </summary>
        private BackgroundWorker worker;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelRegions;
        private System.Windows.Forms.Label labelAccount;
        protected WheelSafeComboBox accountList;
        private System.Windows.Forms.ComboBox cbBuckets;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// False while Setup refills the account list, so the selection changes this causes do not
        /// reload regions part way through.
        /// </summary>
        bool eventsEnabled =true;
        /// <summary>
        /// One editor for each account and region that has been loaded. Returning to a region shows
        /// its earlier edits without fetching again, and the save reads this cache to find changed
        /// policies.
        /// </summary>
        Dictionary<PolicyKey, GlacierSmartRestore> _smartRestoreControls = new Dictionary<PolicyKey, GlacierSmartRestore>();

        #endregion

        public GlacierRetrievalPolicies()
        {
            InitializeComponent();
            
            // The image list is set before Setup runs, because Setup adds items with image indexes
            // taken from this same list.
            accountList.SetImageList(ProviderRegistry.GetSmallImageList());
            
            Setup();
        }

        void Setup()
        {
            eventsEnabled = false;

            try
            {
                accountList.Items.Clear();

                foreach (CloudAccount account in OptionsFactory.Factory.Instances)
                {
                    // Only accounts whose settings are GlacierSettings and whose CloudType is not
                    // EvaporateSource are listed.
                    Client.Options.GlacierSettings
                        glacierProvider = account.GetSettings() as
                            Client.Options.
                            GlacierSettings; // glacier provider

                    // IndexOfKey finds the image by the cloud type's name and returns -1 when the
                    // list has no such key.
                    if ((glacierProvider != null) && (account.GetSettings().CloudType != Base.CloudType.EvaporateSource))
                        accountList.AddItem(account,
                            ProviderRegistry.GetSmallImageList().Images.IndexOfKey(account.GetSettings().CloudType.ToString()));
                }

                // Selecting the first account here does not load regions, because events are off;
                // LoadBuckets is called once after the finally block instead.
                if (accountList.Items.Count > 0)
                    accountList.SelectedIndex = 0;
            }
            finally
            {
                eventsEnabled = true;
            }

            LoadBuckets();
        }

        void LoadBuckets()
        {
            // The as cast yields null when no account is selected, which leaves the region list
            // empty and disabled.
            var account = accountList.SelectedItem as AccountEntry;
            cbBuckets.Items.Clear();
            cbBuckets.Enabled = account != null;

            if (account != null)
            {
                foreach (BucketRegion region in account.GetLocations().Keys)
                    cbBuckets.Items.Add(new RegionItem(region, account));
            }

            // Selecting the first region raises cbBuckets_SelectedIndexChanged, which shows the
            // cached editor for that region or fetches its policy.
            if (cbBuckets.Items.Count > 0)
                cbBuckets.SelectedIndex = 0;
        }

        void accountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!eventsEnabled) return;

            LoadBuckets();
        }

        /// <summary>
        /// Maps a Glacier strategy to a stored rate limit: Free5XGBSampleFirst becomes Free,
        /// Paid500GBSampleFirst becomes Paid, and any other value becomes Max.
        /// </summary>
        static TorbeRo.S3Client.Options.GlacierRetrievalRateLimits ConvertStrategy(S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy strategy)
        {
            if (S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy.Free5XGBSampleFirst == strategy)
                return S3Client.Options.GlacierRetrievalRateLimits.Free;
            if (S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy.Paid500GBSampleFirst == strategy)
                return S3Client.Options.GlacierRetrievalRateLimits.Paid;
            return S3Client.Options.GlacierRetrievalRateLimits.Max;
        }

        /// <summary>
        /// Reverse of the overload above: Free becomes Free5XGBSampleFirst, Paid becomes
        /// Paid500GBSampleFirst, and anything else becomes MaxTorrent, so Max and MaxTorrent map
        /// onto each other both ways.
        /// </summary>
        static S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy ConvertStrategy(S3Client.Options.GlacierRetrievalRateLimits strategy)
        {
            if (S3Client.Options.GlacierRetrievalRateLimits.Free == strategy)
                return S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy.Free5XGBSampleFirst;
            if (S3Client.Options.GlacierRetrievalRateLimits.Paid == strategy)
                return S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy.Paid500GBSampleFirst;
            return S3Client.Glacier.Jobs.Retrieving.GlacierRetrievalStrategy.MaxTorrent;
        }

        BucketRegion GetCurrentAccountBucket()
        {
            // Requires a region to be selected; it is called from region selection and from fetch
            // completion.
            return ((RegionItem)cbBuckets.SelectedItem).Policy;
        }

        AccountEntry CurrentAccount()
        {
            return (AccountEntry)accountList.SelectedItem;
        }

        void cbBuckets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pairs the current account and region; PolicyKey overrides Equals and GetHashCode, so
            // an equal pair finds the same cached editor.
            var current = new PolicyKey(CurrentAccount(), GetCurrentAccountBucket());

            if (_smartRestoreControls.ContainsKey(current))
            {
                Control control = _smartRestoreControls[current];
                // Clearing worker means any fetch still running for another region is ignored when
                // it completes.
                worker = null;
                // The cached editor is appended, so when the panel then holds two controls, index
                // 0 is the editor shown before and is removed.
                panel.Controls.Add(control);
                control.Dock = DockStyle.Fill;
                if (panel.Controls.Count > 1)
                    panel.Controls.RemoveAt(0);
                EnableRetrievalControls(false);
            }
            else
            {
                EnableRetrievalControls(true);

                // A fetch still in progress for an earlier region is cancelled before the new one
                // starts.
                if (progressCallback != null)
                    ((ConnectionCanceller)progressCallback).Cancel();
                
                progressCallback = new CancelSource();

                var dp = new RestoreRequest(current, progressCallback);

                // ask for the settings
                worker = new BackgroundWorker();
                
                worker.DoWork += worker_DoWork;
                worker.RunWorkerCompleted += worker_RunWorkerCompleted;
                worker.RunWorkerAsync(dp);
            }
        }

        /// <summary>
        /// Runs off the UI thread and reads the retrieval policy for the key's region through the
        /// account's client; an exception thrown here reaches worker_RunWorkerCompleted as e.Error.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var dp = (RestoreRequest)e.Argument;
            e.Result = dp.Key.Account.GetClient().GetDataRetrievalPolicy(dp.Key.Region);
            
            if (dp.Callback != null)
                dp.Callback.IsCanceled();
        }
        
        void EnableRetrievalControls(bool disable)
        {
            panel.Enabled = !disable;
            progressBar.Visible = disable;
            btnOK.Enabled = !disable;
            return;
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Drops results from a worker that is no longer current, because a later region choice
            // has replaced or cleared the worker field.
            if (sender != worker)
                return;

            try
            {
                if (e.Error != null)
                {
                    // On error the message is shown and no editor is cached, so selecting that
                    // region again fetches it again; the finally block still re-enables the
                    // controls.
                    TorbeRo.Shared.Dialogs.ErrorForm.ShowError(this, e.Error.Message, e.Error);
                    return;
                }

                if ((progressCallback != null) && ((ConnectionCanceller)progressCallback).IsCanceled())
                    return;

                var smartRestoreControl = new GlacierSmartRestore();
                smartRestoreControl.Account = CurrentAccount();
                smartRestoreControl.Dock = DockStyle.Fill;

                // save control
                var current = new PolicyKey(CurrentAccount(), GetCurrentAccountBucket());
                _smartRestoreControls[current] = smartRestoreControl;

                panel.Controls.Add(smartRestoreControl);
                smartRestoreControl.Dock = DockStyle.Fill;

                if (panel.Controls.Count > 1)
                    panel.Controls.RemoveAt(0);

                // Only the first rule of the returned policy is shown in the editor.
                RestoreRule settings = ((RestorePolicy)e.Result).GetRules()[0];


                smartRestoreControl.SetStrategy(ConvertStrategy(settings.GetLimits()));
                // Converts bytes per hour to megabytes per hour: 104857600 / 1024 / 1024 = 100.0.
                smartRestoreControl.SetMegabytesPerHour(settings.GetBytesPerHour()/1024.0/1024.0);
                
                smartRestoreControl.Loaded = true;
            }
            finally
            {
                // Runs after success, error and cancellation alike, so a finished fetch always
                // clears progressCallback and re-enables the controls.
                progressCallback = null;
                EnableRetrievalControls(false);
            }
        }

        // disable all 
        void EnableAllControls(bool disable)
        {
            // Unlike EnableRetrievalControls, this also locks the account and region lists, so the
            // selection cannot change while a save runs.
            panel.Enabled = !disable;
            progressBar.Visible = disable;
            btnOK.Enabled = !disable;

            accountList.Enabled = !disable;
            cbBuckets.Enabled = !disable;
            return;
        }

        #region Save
        void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK skips the save and lets the form close at once.
            if (DialogResult != DialogResult.OK)
                return;

            EnableAllControls(true);

            var settings = new Dictionary<PolicyKey, RestorePolicy>();

            foreach (var item in _smartRestoreControls)
            {
                // Only editors whose Changed flag is set are saved; regions never opened have no
                // editor in the cache and are left as they are.
                if (!item.Value.Changed) continue;

                var limit = new RestoreRule();
                // Converts megabytes per hour back to whole bytes, rounding down: 1.5 * 1024 *
                // 1024 = 1572864.
                limit.SetBytesPerHour((long)Math.Floor(item.Value.GetMegabytesPerHour() * 1024.0 * 1024.0));
                limit.SetLimits(ConvertStrategy(item.Value.GetStrategy()));
                var setting = new RestorePolicy();
                setting.GetRules().Add(limit);
                settings.Add(item.Key, setting);
            }

            worker = new BackgroundWorker();

            worker.DoWork += worker_DoWorkSave;
            worker.RunWorkerCompleted += worker_RunWorkerCompletedSave;

            progressCallback = new CancelSource();

            var dp = new SaveRequest(settings, CurrentAccount(), progressCallback);

            worker.RunWorkerAsync(dp);

            // The close is held back until the background save finishes;
            // worker_RunWorkerCompletedSave then closes the form.
            e.Cancel = true;
        }

        void worker_DoWorkSave(object sender, DoWorkEventArgs e)
        {
            var dp = (SaveRequest)e.Argument;

            // Each policy is written through the client of its own key's account, so one save can
            // update several accounts.
            foreach (var setting in dp.Policies)
                setting.Key.Account.GetClient().SetDataRetrievalPolicy(setting.Key.Region, setting.Value);
        }

        void worker_RunWorkerCompletedSave(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                    TorbeRo.Shared.Dialogs.ErrorForm.ShowError(this, e.Error.Message, e.Error);
            }
            finally
            {
                // The controls are unlocked in every case, but the form closes only when the save
                // raised no error, so after a failure the user can try again or cancel.
                EnableAllControls(false);

                if (e.Error == null)
                    Close();
            }
        }
        #endregion

        #region Designer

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlacierRetrievalPolicies));
            this.labelRegions = new System.Windows.Forms.Label();
            this.labelAccount = new System.Windows.Forms.Label();
            this.accountList = new WheelSafeComboBox();
            this.cbBuckets = new System.Windows.Forms.ComboBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panel = new System.Windows.Forms.Panel();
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
            // labelRegions
            // 
            resources.ApplyResources(this.labelRegions, "labelRegions");
            this.labelRegions.Name = "labelRegions";
            // 
            // labelAccount
            // 
            resources.ApplyResources(this.labelAccount, Localization.StringTable.ra());
            this.labelAccount.Name = Localization.StringTable.ra();
            // 
            // accountList
            // 
            this.accountList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.accountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountList.FormattingEnabled = true;
            resources.ApplyResources(this.accountList, "siSelectAccount");
            this.accountList.Name = "siSelectAccount";
            this.accountList.SelectedIndexChanged += new System.EventHandler(this.accountList_SelectedIndexChanged);
            // 
            // cbBuckets
            // 
            this.cbBuckets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuckets.FormattingEnabled = true;
            resources.ApplyResources(this.cbBuckets, Localization.StringTable.rB());
            this.cbBuckets.Name = Localization.StringTable.rB();
            this.cbBuckets.SelectedIndexChanged += new System.EventHandler(this.cbBuckets_SelectedIndexChanged);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, Localization.StringTable.rb());
            this.progressBar.Name = Localization.StringTable.rb();
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, Localization.StringTable.CachedString130());
            this.panel.Name = Localization.StringTable.CachedString130();
            // 
            // GlacierRetrievalPolicies
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cbBuckets);
            this.Controls.Add(this.accountList);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.labelRegions);
            this.Name = Localization.StringTable.rC();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Controls.SetChildIndex(this.labelRegions, 0);
            this.Controls.SetChildIndex(this.labelAccount, 0);
            this.Controls.SetChildIndex(this.accountList, 0);
            this.Controls.SetChildIndex(this.cbBuckets, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Region of an account shown in the list
        /// </summary>
        private class RegionItem
        {
            public RegionItem(BucketRegion policy, AccountEntry account)
            {
                Policy = policy;
                Account = account;
            }

            public BucketRegion Policy { get; private set; }

            public AccountEntry Account { get; private set; }

            public override string ToString()
            {
                // The display text is looked up from the account's locations by region each time
                // it is needed.
                return Account.GetLocations()[Policy].GetName();
            }
        }

        /// <summary>
        /// contains account/region and progress
        /// </summary>
        private class RestoreRequest
        {
            public RestoreRequest(PolicyKey key, CancelToken callback)
            {
                Key = key;
                Callback = callback;
            }

            public PolicyKey Key { get; private set; }

            public CancelToken Callback { get; private set; }
        }

        /// <summary>
        /// Settings for account
        /// </summary>
        private class SaveRequest
        {
            public CancelToken Callback { get; private set; }

            public Dictionary<PolicyKey, RestorePolicy> Policies { get; private set; }

            public AccountEntry Account { get; private set; }

            public SaveRequest(Dictionary<PolicyKey, RestorePolicy> policies, AccountEntry account, CancelToken callback)
            {
                Policies = policies;
                Account = account;
                Callback = callback;
            }
        }

        /// <summary>
        /// Account and region
        /// </summary>
        private class PolicyKey
        {
            public PolicyKey(AccountEntry account, BucketRegion region)
            {
                Account = account;
                Region = region;
            }

            public AccountEntry Account
            {
                get;
                private set;
            }

            public BucketRegion Region
            {
                get;
                private set;
            }

            public static bool operator == (PolicyKey a, PolicyKey b)
            {
                // Two keys are equal when both their accounts and their regions compare equal with
                // ==; Equals relies on this operator for dictionary lookups.
                return (a.Account == b.Account) && (a.Region == b.Region);
            }

            public static bool operator !=(PolicyKey a, PolicyKey b)
            {
                return (a.Account != b.Account) || !(a.Region == b.Region);
            }

            public override bool Equals(object obj)
            {
                PolicyKey item = obj as PolicyKey;
                if (ReferenceEquals(item, null))
                    return false;
                return this == item;
            }

            public override int GetHashCode()
            {
                // Combines the account and region hashes with XOR, so the dictionary key depends
                // on both parts.
                return Account.GetHashCode() ^ Region.GetHashCode();
            }
        }
    }

}
