/*
 * Properties dialog for a streaming distribution, split into general, logging and private content
 * tabs. Each tab hosts an options control that receives the distribution through SetDistribution
 * and reports back through IItemEvents. ApplyChanges visits the tabs in order and lets pages that
 * cannot navigate apply themselves. It folds the rest into a single CommandOptions and, once the
 * user confirms, queues one create or update command with the command executor. As IContentHost,
 * the form also fetches a distribution handle on demand for the id stored by SetTitle, caches it,
 * and notifies subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Options;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Cloudfront distribution properties form
    /// </summary>
    public class StreamingDistributionProperties : BaseProperties, IContentHost, IItemEvents
    {
        /// <summary>
        /// Assigned only by SetDistribution. ApplyChanges and GetContent read its key, so
        /// SetDistribution has to be called first.
        /// </summary>
        private BucketInfo streamingDistribution;
        /// <summary>
        /// Cached handle. It stays null until GetContent has an id and the client returns a handle.
        /// </summary>
        private CustomOriginInfo iDistributionHandle;
        private string iDistributionId;
        private EventHandler<DistributionEventArgs> iHandleChanged;
        /// <summary>
        /// Passed into the command options as the secret web parameter.
        /// </summary>
        private string path;

        private System.ComponentModel.IContainer components;
        private StreamingDistributionOptions streamingDistributionOptions;
        private TabPage tpPrivateContent;
        private StreamingPrivateContentOptions streamingPrivateContentOptions;
        private TabPage tpLogging;
        private StreamingLoggingOptions streamingLoggingOptions;

        /// <inheritdoc />
        public override void SetDistribution(FolderItem distribution)
        {
            // The cast throws InvalidCastException for any FolderItem that is not a BucketInfo.
            streamingDistribution = (BucketInfo)distribution;
            streamingDistributionOptions.SetTarget(streamingDistribution);
            streamingPrivateContentOptions.SetProvider((FolderItem)streamingDistribution);
            streamingLoggingOptions.SetProvider((FolderItem)streamingDistribution);
        }

        public StreamingDistributionProperties()
        {
            InitializeComponent();
            InitializeOptions();
        }

        private void InitializeOptions()
        {
            foreach (TabPage tabPage in tabControl.TabPages) {
                // The form registers itself as handler for each page whose first control is an
                // IItemView, and that is how OnItemChecked and OnItemRemoved get called.
                if( tabPage.Controls.Count >0 && tabPage.Controls[0] is IItemView ) {
                    ((IItemView)tabPage.Controls[0]).SetHandler( this );
                }
            }
        }

        /// <summary>
        /// Apply changes to object.
        /// </summary>
        protected override bool ApplyChanges()
        {
            var result = true;
            Cursor = Cursors.WaitCursor;

            try {
                var updateRequired = false;
                var isCreated = false;
                var isEnabled = false;
                var options = new CommandOptions();
                ((CommandOptionsBase)options).SetDistributionKey( streamingDistribution.GetKey() );
                options.SetDistributionSecretWebParameter( this.GetPath() );

                foreach( TabPage tabPage in tabControl.TabPages ) {
                    if( tabPage.Controls.Count > 0 && tabPage.Controls[0] is IWizardPage ) {
                        var content = (IWizardPage)tabPage.Controls[0];
                        BackgroundWorker bw;
                        // A page's loader that is still busy is cancelled before the page's values
                        // are read.
                        if (dicWorkers.TryGetValue(content, out bw))
                            if (bw.IsBusy) bw.CancelAsync();

                        // Untouched pages contribute nothing, and updateRequired stays false
                        // unless at least one page has changed.
                        if (!content.IsChanged)
                            continue;

                        updateRequired = true;
                        string error;
                        // The first validation error stops the whole apply. This return skips
                        // PerformApply, while the finally block still resets the cursor.
                        if (!content.TryGetError(out error)) {
                            MessageBox.Show( this, error, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                            return false;
                        }

                        // Pages that cannot navigate save themselves. If one fails, its tab is
                        // brought to the front and later pages are not processed.
                        if (!content.CanNavigate()) {
                            result &= content.Apply();
                            if (!result) {
                                tabControl.SelectedTab = tabPage;
                                return false;
                            }
                            continue;
                        }

                        if (content == streamingDistributionOptions) {
                            // isCreated takes the page's IsDisableRequested value. When it is
                            // true, the create command is chosen below regardless of any other
                            // change.
                            isCreated = ((DistributionOptions)streamingDistributionOptions).IsDisableRequested();
                            isEnabled = streamingDistributionOptions.IsEnabled();
                            options.SetDistribution(streamingDistributionOptions.GetModel());
                            options.SetDistributionConfig( streamingDistributionOptions.GetDistributionConfig() );
                            options.SetStreamingDistribution( streamingDistributionOptions.GetStreamingDistribution() );
                            options.SetStreamingDistConfig( streamingDistributionOptions.GetStreamingDistConfig() );
                            continue;
                        }

                        if (content == streamingLoggingOptions) {
                            // The general tab is visited before this one, so this fallback
                            // supplies a distribution only when the general page was unchanged or
                            // applied itself.
                            if (options.GetDistribution() == null) {
                                options.SetDistribution(((CloudFrontLoggingOptions)streamingLoggingOptions).GetDistribution());
                            }

                            // Logging values are copied only while the logging page is enabled.
                            // When it is disabled they stay unset, even though the page counts as
                            // changed.
                            if (streamingLoggingOptions.IsEnabled()) {
                                options.SetLogging(streamingLoggingOptions.GetLogging());
                                options.SetLoggingConfig(streamingLoggingOptions.GetLoggingConfiguration());
                            }

                            continue;
                        }

                        if (content == streamingPrivateContentOptions) {
                            // In the same way, signers and key pair ids are copied only when
                            // private content is enabled.
                            if (((PrivateContentOptions)streamingPrivateContentOptions).IsPrivateContentEnabled()) {
                                options.SetActiveTrustedSigners(streamingPrivateContentOptions.GetActiveTrustedSigners());
                                options.SetKeyPairIds(streamingPrivateContentOptions.GetKeyPairIds());
                                options.SetTrustedSigners(streamingPrivateContentOptions.GetTrustedSigners());
                            }
                            continue;
                        }
                    }
                }


                //set previous values if section wasn't edited
                if (options.GetDistribution() != null && options.GetDistribution().GetConfig() != null) {
                    // Only sections the user left unedited are refilled from the existing
                    // configuration, so that the update carries their current values. This needs a
                    // distribution model with a config; without one, unchanged sections stay
                    // empty.
                    if (!streamingLoggingOptions.IsChanged) {
                        options.SetLogging(options.GetDistribution().GetConfig().GetLoggingConfig().GetLogging());
                        options.SetLoggingConfig(options.GetDistribution().GetConfig().GetLoggingConfig().GetLoggingConfig());
                    }

                    if (!streamingPrivateContentOptions.IsChanged) {
                        options.SetActiveTrustedSigners( options.GetDistribution().GetConfig().GetActiveTrustedSigners() );
                        options.SetKeyPairIds( options.GetDistribution().GetConfig().GetKeyPairIds() );
                        options.SetTrustedSigners( options.GetDistribution().GetConfig().GetTrustedSigners() );
                    }
                }

                CommandRequest command = null;
                var list = new List<CloudItem>();
                options.SetSecretWebParameter(this.GetPath());
                if (isCreated) {
                    // The create command gets new base options that hold only the key and the
                    // distribution id, so the collected settings are not sent with it.
                    command = new CommandRequest(list, CommandType.CreateStreamingDistribution, streamingDistribution, null, new CommandOptionsBase(streamingDistribution.GetKey(), options.GetDistribution().GetId()));
                }
                else if (updateRequired || isEnabled) {
                    // Without a distribution model the plain update command is used, and with one
                    // the extended variant. isEnabled forces an update even when no page reports a
                    // change.
                    command = new CommandRequest(list, (options.GetDistribution() == null) ? CommandType.SetStreamingDistributionProperties : CommandType.SetStreamingDistributionPropertiesExtended, streamingDistribution, null, options);
                }
                else {
                    // When nothing changed and nothing is to be created, no command is built and
                    // the apply still counts as successful.
                    result = true;
                }

                if (command != null) {
                    var message = DisplayTextFormatter.GetConfirmationText(command);
                    var dr = MessageBox.Show(this, message, OptionsFactory.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes) {
                        // The item list is empty here, so the factory receives null for its item
                        // argument.
                        CommandExecutor.Instance.AddActivity(OptionsFactory.Factory.GetCommandFactory(command.GetSource(), command.GetItems() != null && command.GetItems().Count > 0 ? command.GetItems()[0] : null, command.GetDestination()), command);
                    }

                    // Declining the confirmation makes the apply report failure, but PerformApply
                    // below still runs.
                    result &= (dr == DialogResult.Yes);

                }
            }
            finally {
                Cursor = Cursors.Default;
            }
            base.PerformApply();
            return result;
        }

        /// <inheritdoc />
        public override void SelectTabForSection(PropertyContext tabName)
        {
            // DNS_RECORDS shares the logging tab and MONITORING opens private content. Any other
            // value leaves the current tab selected.
            switch( tabName ) {
                case PropertyContext.DEFAULT:
                case PropertyContext.GENERAL:
                    tabControl.SelectTab(tabGeneral);
                    break;
                case PropertyContext.LOGGING:
                case PropertyContext.DNS_RECORDS:
                    tabControl.SelectTab(tpLogging);
                    break;
                case PropertyContext.MONITORING:
                    tabControl.SelectTab( tpPrivateContent );
                    break;
            }
        }

        /// <inheritdoc />
        public void OnItemChecked(object selectOptions, bool restrictAccess) {
            // Only a check on the general page toggles the other two pages, and both are set to
            // the same state.
            if (selectOptions == streamingDistributionOptions) {
                streamingPrivateContentOptions.SetEnabled(restrictAccess);
                streamingLoggingOptions.SetEnabled(restrictAccess);
            }
        }

        /// <inheritdoc />
        public void OnItemRemoved(object sender) {
            // Removals on the logging or private content pages are forwarded to the general page.
            // Other senders are ignored.
            if( sender == streamingPrivateContentOptions || sender == streamingLoggingOptions )
            streamingDistributionOptions.SetValue(sender);
        }

        /// <inheritdoc />
        protected override void OnReset()
        {
        }

        /// <inheritdoc />
        public CustomOriginInfo GetContent() {
            // With no id, nothing is fetched. A fetch happens only while no handle is cached, so a
            // null handle from the client means the next call tries again and raises the event
            // again.
            if (iDistributionHandle == null && !string.IsNullOrEmpty(GetTitle())) {
                var controller = CloudFrontClientFactory.GetInstance(streamingDistribution.GetKey());
                iDistributionHandle = controller.GetHandle(GetTitle());
                OnHandleChanged();
            }
            return iDistributionHandle;
        }

        /// <inheritdoc />
        public string GetTitle()
        {
            return iDistributionId;
        }

        /// <inheritdoc />
        public void SetTitle(string value)
        {
            iDistributionId = value;
        }

        /// <inheritdoc />
        public void AddContentChangedHandler(EventHandler<DistributionEventArgs> handler)
        {
            iHandleChanged += handler;
        }

        /// <inheritdoc />
        public void RemoveContentChangedHandler(EventHandler<DistributionEventArgs> handler)
        {
            iHandleChanged -= handler;
        }

        private void OnHandleChanged() {
            // The null test covers the case where no handler is subscribed.
            if( iHandleChanged != null ) {
                iHandleChanged(this, new DistributionEventArgs(iDistributionHandle));
            }
        }

        /// <inheritdoc />
        public string GetPath()
        {
            return path;
        }

        /// <inheritdoc />
        public void SetPath(string value)
        {
            path = value;
        }

        /// <summary>
        /// Release all resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each options page starts with SetChanged(false) and SetInitialized(false), so
        /// ApplyChanges skips it until the user edits it. The child-index calls put the tabs in the
        /// order general, logging, private content, which is the order ApplyChanges visits them in.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StreamingDistributionProperties));
            streamingDistributionOptions = new StreamingDistributionOptions();
            tpPrivateContent = new TabPage();
            streamingPrivateContentOptions = new StreamingPrivateContentOptions();
            tpLogging = new TabPage();
            streamingLoggingOptions = new StreamingLoggingOptions();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            tpPrivateContent.SuspendLayout();
            tpLogging.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tpLogging);
            tabControl.Controls.Add(tpPrivateContent);
            resources.ApplyResources(tabControl, StringTable.NK());
            tabControl.Controls.SetChildIndex(tpPrivateContent, 0);
            tabControl.Controls.SetChildIndex(tpLogging, 0);
            tabControl.Controls.SetChildIndex(tabGeneral, 0);
            // 
            // tabGeneral
            // 
            tabGeneral.Controls.Add(streamingDistributionOptions);
            resources.ApplyResources(tabGeneral, StringTable.Ud());
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, StringTable.MY());
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(bottomLine, "bottomLine");
            // 
            // streamingDistributionOptions
            // 
            resources.ApplyResources(streamingDistributionOptions, StringTable.Up());
            streamingDistributionOptions.SetChanged(false);
            ((BaseOptions)streamingDistributionOptions).SetInitialized(false);
            streamingDistributionOptions.Name = StringTable.Up();
            // 
            // tpPrivateContent
            // 
            tpPrivateContent.Controls.Add(streamingPrivateContentOptions);
            resources.ApplyResources(tpPrivateContent, StringTable.Uf());
            tpPrivateContent.Name = StringTable.Uf();
            tpPrivateContent.UseVisualStyleBackColor = true;
            // 
            // streamingPrivateContentOptions
            // 
            resources.ApplyResources(streamingPrivateContentOptions, StringTable.UQ());
            streamingPrivateContentOptions.SetChanged(false);
            ((BaseOptions)streamingPrivateContentOptions).SetInitialized(false);
            streamingPrivateContentOptions.Name = StringTable.UQ();
            // 
            // tpLogging
            // 
            tpLogging.Controls.Add(streamingLoggingOptions);
            resources.ApplyResources(tpLogging, StringTable.Uq());
            tpLogging.Name = StringTable.Uq();
            tpLogging.UseVisualStyleBackColor = true;
            // 
            // streamingLoggingOptions
            // 
            resources.ApplyResources(streamingLoggingOptions, StringTable.UR());
            streamingLoggingOptions.SetChanged(false);
            ((BaseOptions)streamingLoggingOptions).SetInitialized(false);
            streamingLoggingOptions.Name = StringTable.UR();
            // 
            // StreamingDistributionProperties
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringTable.Ur();
            tabControl.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            tpPrivateContent.ResumeLayout(false);
            tpLogging.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
