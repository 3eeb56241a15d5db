/*
 * Runs a multi-step wizard that creates a distribution or edits an existing one, with the delivery
 * mode deciding which of two configuration paths the steps follow. The constructors build every
 * step in Initialize and wire their events. In edit mode the existing settings are loaded through
 * the select step or directly by id. Each step-entered handler copies shared state (folder,
 * bucket, origins table, loaded configs) into its step just before it shows, and ApplyDeliveryMode
 * switches steps on and off. The summary step's Next gathers all steps into either a
 * CommandOptions bundle or a DistributionConfig2 and hands it to CommandExecutor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Wizard.Distribution;
using Properties = TorbeRo.Explorer.Console.Properties;

public partial class DistributionWizard : WizardLauncher
{
    /// <summary>
    /// Root folder whose GetSettings supplies credentials for every client and command. When it is
    /// null, Initialize uses the account-picking welcome step, and that step's Next fills this
    /// field from the chosen account.
    /// </summary>
    private BucketInfo folder;
    /// <summary>
    /// Passed to the origin, logging and private content steps. It is replaced by the origin step's
    /// selected bucket each time that step's Next passes validation.
    /// </summary>
    private BucketNode bucket;
    private bool isEditMode = false;
    /// <summary>
    /// Set by LoadDistribution. In edit mode the cache behavior, logging and summary code read from
    /// it.
    /// </summary>
    private DistributionInfo existingDistribution;
    /// <summary>
    /// Set by LoadOrigin. In edit mode the logging, private content and summary code read from it
    /// when `other` is true.
    /// </summary>
    private CustomDistribution cfDistribution;
    /// <summary>
    /// True when the edited item was loaded through LoadOrigin rather than LoadDistribution.
    /// loggingStep_Entered uses it to pick which loaded config supplies the logging settings.
    /// </summary>
    private bool other;
    private SelectDistribution selectStep;
    private DeliveryMethod deliveryType;
    private OriginStep originStep;
    private OriginAdvanced originAdvancedStep;
    private DefaultCacheBehaviorStep defaultCacheBehaviorStep;
    private CacheBehaviorStep cacheBehaviorStep;
    private Logging loggingStep;
    private PrivateContent privateContentStep;
    private AdvancedOptions advancedOptionsStep;
    private TorbeRo.Wizard.Summary summaryStep;

    public DistributionWizard(BucketInfo folder, BucketNode bucket)
        : this(folder, bucket, false)
    {
    }

    /// <summary>
    /// When exactly one distribution exists, Initialize does not add the select step. Its Next
    /// handler is therefore called here directly to load that single item, and the advanced origin
    /// step is then given the root folder as if it had been entered.
    /// </summary>
    public DistributionWizard(BucketInfo folder, BucketNode bucket, bool isEditMode)
    {
        this.folder = folder;
        this.bucket = bucket;
        this.isEditMode = isEditMode;

        Initialize();

        if (this.isEditMode && bucket != null)
        {
            if (selectStep.DistributionsCount == 1)
            {
                selectStep_ButtonNextClick(new CancelEventArgs());
                originAdvancedStep_Entered(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Runs the edit constructor, then loads the given id directly. `cf` chooses LoadOrigin with
    /// Descending mode, or LoadDistribution with Ascending mode.
    /// </summary>
    public DistributionWizard(BucketInfo folder, BucketNode bucket, bool isEditMode, string id, bool cf)
        : this(folder, bucket, isEditMode)
    {
        originAdvancedStep_Entered(this, EventArgs.Empty);
        other = cf;
        if (!other)
        {
            deliveryType.SelectedDelivery = ListViewMode.Ascending;
            LoadDistribution(id);
        }
        else
        {
            deliveryType.SelectedDelivery = ListViewMode.Descending;
            LoadOrigin(id);
        }
    }

    /// <summary>
    /// An empty string returns true, so emptiness must be handled by the caller. Example: "a.b"
    /// passes every check; "-ab" fails the first-character test, "ab" fails the length test of 3 to
    /// 255, "a b" fails the character test, and "é.com" fails the Latin-letter test.
    /// </summary>
    private static bool IsValidDomain(string domain)
    {
        if (domain.Length > 0)
        {
            if (!char.IsLetter(domain[0]) && !char.IsDigit(domain[0]))
            {
                return false;
            }
            if (domain.Length < 3 || domain.Length > 255)
            {
                return false;
            }
            if (!HasValidCharacters(domain))
            {
                return false;
            }
            if (!HasLatinLettersOnly(domain))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Allows only letters, digits and the punctuation marks '.', '_' and '-'. Any other
    /// punctuation returns false at once. Non-punctuation symbols such as '+' or a space are
    /// neither letter nor digit, so the second test rejects them.
    /// </summary>
    private static bool HasValidCharacters(IEnumerable<char> characters)
    {
        foreach (char c in characters)
        {
            if (char.IsPunctuation(c))
            {
                if (c == '.' || c == '_' || c == '-')
                {
                    continue;
                }
                return false;
            }
            if (!char.IsLetter(c) && !char.IsDigit(c))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Rejects only letters outside a–z and A–Z. Digits and punctuation pass here and are judged by
    /// HasValidCharacters.
    /// </summary>
    private static bool HasLatinLettersOnly(string text)
    {
        foreach (char c in text)
        {
            if (char.IsLetter(c) && (c < 'a' || c > 'z') && (c < 'A' || c > 'Z'))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The order of AddStep calls sets the page order. Welcome and delivery type are added only
    /// when creating; the select step only when editing with more than one distribution. The
    /// advanced origin and both cache behavior steps start inactive until ApplyDeliveryMode turns
    /// them on.
    /// </summary>
    private void Initialize()
    {
        GetForm().Text = isEditMode ? Localization.StringTable.GetString405() : Properties.Resources.strDistributionWizardText;

        if (folder == null)
        {
            welcomeStep = new WelcomeWithAccount();
            welcomeStep.ButtonNextClick += new ClosingHandler(welcomeStep_ButtonNextClick);
        }
        else
        {
            welcomeStep = new TorbeRo.Wizard.WelcomeStep();
        }
        welcomeStep.Title = isEditMode ? Properties.Resources.strEditDistributionWizardTitle : Properties.Resources.strDistributionWizardTitle;
        welcomeStep.Description = isEditMode ? Properties.Resources.strEditDistributionWizardDescription : Properties.Resources.strDistributionWizardDescription;

        // In edit mode the welcome step is built and titled but never added, so the wizard opens
        // on a later step.
        if (!this.isEditMode)
        {
            GetForm().GetWizard().AddStep(welcomeStep);
        }

        if (this.isEditMode)
        {
            selectStep = new SelectDistribution(bucket);
            if (selectStep.DistributionsCount > 1)
            {
                selectStep.ButtonNextClick += new ClosingHandler(selectStep_ButtonNextClick);
                GetForm().GetWizard().AddStep(selectStep);
            }
        }

        // Always created, even in edit mode when it is not shown, because later handlers read
        // SelectedDelivery to choose paths.
        deliveryType = new DeliveryMethod();
        deliveryType.Changed += new EventHandler(deliveryType_Changed);
        deliveryType.ButtonNextClick += new ClosingHandler(deliveryType_ButtonNextClick);
        if (!this.isEditMode)
        {
            GetForm().GetWizard().AddStep(deliveryType);
        }

        originStep = new OriginStep();
        originStep.StepEntered += new EventHandler(originStep_Entered);
        originStep.ButtonNextClick += new ClosingHandler(originStep_ButtonNextClick);
        GetForm().GetWizard().AddStep(originStep);

        originAdvancedStep = new OriginAdvanced();
        originAdvancedStep.IsActive = false;
        originAdvancedStep.StepEntered += new EventHandler(originAdvancedStep_Entered);
        GetForm().GetWizard().AddStep(originAdvancedStep);

        defaultCacheBehaviorStep = new DefaultCacheBehaviorStep();
        defaultCacheBehaviorStep.IsActive = false;
        defaultCacheBehaviorStep.StepEntered += new EventHandler(defaultCacheBehaviorStep_Entered);
        GetForm().GetWizard().AddStep(defaultCacheBehaviorStep);

        cacheBehaviorStep = new CacheBehaviorStep();
        cacheBehaviorStep.IsActive = false;
        cacheBehaviorStep.StepEntered += new EventHandler(cacheBehaviorStep_Entered);
        GetForm().GetWizard().AddStep(cacheBehaviorStep);

        loggingStep = new Logging();
        loggingStep.StepEntered += new EventHandler(loggingStep_Entered);
        GetForm().GetWizard().AddStep(loggingStep);

        privateContentStep = new PrivateContent();
        privateContentStep.StepEntered += new EventHandler(privateContentStep_Entered);
        GetForm().GetWizard().AddStep(privateContentStep);

        advancedOptionsStep = new AdvancedOptions();
        advancedOptionsStep.StepEntered += new EventHandler(advancedOptionsStep_Entered);
        GetForm().GetWizard().AddStep(advancedOptionsStep);

        summaryStep = new TorbeRo.Wizard.Summary();
        summaryStep.FinishButtonText = isEditMode ? Properties.Resources.strEditDistributionWizardFinishNext : Properties.Resources.strDistributionWizardFinishNext;
        summaryStep.Description = Properties.Resources.strDistributionWizardReview;
        summaryStep.StepEntered += new EventHandler(summaryStep_Entered);
        summaryStep.ButtonNextClick += new ClosingHandler(summaryStep_ButtonNextClick);
        GetForm().GetWizard().AddStep(summaryStep);
    }

    /// <summary>
    /// Ascending mode uses the advanced origin and cache behavior steps and hides the simple origin
    /// and private content steps. Every other mode uses the simple origin step. Random also
    /// switches private content off and clears its flag, while the remaining modes show the private
    /// content step.
    /// </summary>
    private void ApplyDeliveryMode(ListViewMode mode)
    {
        if (mode == ListViewMode.Ascending)
        {
            originAdvancedStep.IsActive = true;
            originStep.IsActive = false;
            defaultCacheBehaviorStep.IsActive = true;
            cacheBehaviorStep.IsActive = true;
            privateContentStep.IsActive = false;
            return;
        }

        originAdvancedStep.IsActive = false;
        originStep.IsActive = true;
        defaultCacheBehaviorStep.IsActive = false;
        cacheBehaviorStep.IsActive = false;
        if (mode == ListViewMode.Random)
        {
            privateContentStep.IsActive = false;
            privateContentStep.PrivateContentEnabled = false;
            return;
        }
        privateContentStep.IsActive = true;
    }

    /// <summary>
    /// The cast to WelcomeWithAccount holds because this handler is attached only when folder was
    /// null and that step type was created.
    /// </summary>
    private void welcomeStep_ButtonNextClick(CancelEventArgs e)
    {
        folder = (BucketInfo)((CloudAccount)((WelcomeWithAccount)welcomeStep).Account).GetRoot();
    }

    /// <summary>
    /// Requires folder to be set, since its settings build the client. Fills the advanced origin
    /// and advanced options steps from the fetched config. When the config has no aliases, the
    /// step's existing CNAMEs are left unchanged.
    /// </summary>
    public void LoadDistribution(string id)
    {
        DistributionClient client = CloudFrontClientFactory.GetClient(folder.GetSettings());
        existingDistribution = client.GetDistribution(id);

        originAdvancedStep.Origins = ((DistributionConfig2)((DistributionInfo)existingDistribution).GetConfig()).Origins;
        if (((DistributionInfo)existingDistribution).GetConfig().Aliases != null)
        {
            originAdvancedStep.Cnames = ((DistributionInfo)existingDistribution).GetConfig().Aliases.Items.ToArray();
        }

        advancedOptionsStep.DefaultRoot = ((DistributionConfig2)((DistributionInfo)existingDistribution).GetConfig()).DefaultRootObject;
        advancedOptionsStep.Enable = ((DistributionInfo)existingDistribution).GetConfig().Enabled;
        advancedOptionsStep.Comment = ((DistributionInfo)existingDistribution).GetConfig().Comment;
    }

    /// <summary>
    /// The origin step is marked custom exactly when CustomOrigin is non-null. Ports and protocol
    /// policy are copied only in that case; otherwise the S3 origin's domain name is used.
    /// </summary>
    public void LoadOrigin(string id)
    {
        DistributionClient client = CloudFrontClientFactory.GetClient(folder.GetSettings());
        cfDistribution = client.GetStreamingDistribution(id);

        originStep.CustomOrigin = cfDistribution.GetConfig().CustomOrigin != null;
        if (cfDistribution.GetConfig().CustomOrigin == null)
        {
            originStep.OriginName = cfDistribution.GetConfig().S3Origin.DomainName;
        }
        else
        {
            originStep.OriginName = cfDistribution.GetConfig().CustomOrigin.DomainName;
            originStep.CustomHttpPort = cfDistribution.GetConfig().CustomOrigin.HttpPort;
            originStep.CustomHttpsPort = cfDistribution.GetConfig().CustomOrigin.HttpsPort;
            originStep.OriginProtocolPolicy = cfDistribution.GetConfig().CustomOrigin.ProtocolPolicy;
        }

        originStep.Cnames = cfDistribution.GetConfig().Cnames.ToArray();
        advancedOptionsStep.Enable = cfDistribution.GetConfig().Enabled;
        advancedOptionsStep.Comment = cfDistribution.GetConfig().Comment;
    }

    /// <summary>
    /// The runtime type of the selected item picks the path. A Distribution2 goes through the full
    /// config path in Ascending mode; anything else is treated as a CustomDistribution and loaded
    /// in Descending mode.
    /// </summary>
    private void selectStep_ButtonNextClick(CancelEventArgs e)
    {
        if (selectStep.SelectedDistribution is Distribution2)
        {
            other = false;
            deliveryType.SelectedDelivery = ListViewMode.Ascending;
            Distribution2 distribution = selectStep.SelectedDistribution as Distribution2;
            LoadDistribution(distribution.Id);
            return;
        }

        other = true;
        deliveryType.SelectedDelivery = ListViewMode.Descending;
        CustomDistribution customDistribution = selectStep.SelectedDistribution as CustomDistribution;
        LoadOrigin(((CustomOriginInfo)customDistribution).Id);
    }

    private void deliveryType_Changed(object sender, EventArgs e)
    {
        ApplyDeliveryMode(deliveryType.SelectedDelivery);
    }

    /// <summary>
    /// Hands the chosen mode to the origin step when the user leaves the delivery step.
    /// </summary>
    private void deliveryType_ButtonNextClick(CancelEventArgs e)
    {
        originStep.DeliveryMethod = deliveryType.SelectedDelivery;
    }

    private void originStep_Entered(object sender, EventArgs e)
    {
        originStep.Init(folder, bucket);
    }

    /// <summary>
    /// Setting e.Cancel keeps the wizard on this step after a warning. An empty DNS or port field
    /// is accepted. HTTP allows 80 or 1024–65535, and HTTPS allows 443 or 1024–65535. Example:
    /// "8080" passes, "443" as the HTTP port fails, and "abc" makes int.Parse throw, which the
    /// catch turns into a rejection.
    /// </summary>
    private void originStep_ButtonNextClick(CancelEventArgs e)
    {
        if (!string.IsNullOrEmpty(originStep.DNS) && !IsValidDomain(originStep.DNS))
        {
            MessageBox.Show(GetForm(), Properties.Resources.strOriginDNSWarning, GetForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
            return;
        }

        if (!string.IsNullOrEmpty(originStep.HttpPortText))
        {
            bool isInvalidHttpPort = false;
            try
            {
                int port = int.Parse(originStep.HttpPortText);
                if (port != 80 && (port < 1024 || port > 65535))
                {
                    isInvalidHttpPort = true;
                }
            }
            catch
            {
                isInvalidHttpPort = true;
            }
            if (isInvalidHttpPort)
            {
                MessageBox.Show(GetForm(), Properties.Resources.strOriginHttpWarning, GetForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
        }

        if (!string.IsNullOrEmpty(originStep.HttpsPortText))
        {
            bool isInvalidHttpsPort = false;
            try
            {
                int port = int.Parse(originStep.HttpsPortText);
                if (port != 443 && (port < 1024 || port > 65535))
                {
                    isInvalidHttpsPort = true;
                }
            }
            catch
            {
                isInvalidHttpsPort = true;
            }
            if (isInvalidHttpsPort)
            {
                MessageBox.Show(GetForm(), Properties.Resources.strOriginHttpsWarning, GetForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
        }
        // Reads Cnames.Length, so the origin step must return a non-null array here.
        advancedOptionsStep.UseCnames = originStep.Cnames.Length != 0;

        // The `as` cast yields null when the selection is not a BucketNode, and that null replaces
        // the current bucket.
        bucket = originStep.SelectedBucket as BucketNode;
    }

    private void originAdvancedStep_Entered(object sender, EventArgs e)
    {
        originAdvancedStep.RootFolder = folder;
    }

    /// <summary>
    /// The origins table comes from the advanced origin step, so behaviors can point only at
    /// origins defined there. In edit mode the stored default behavior is reloaded each time the
    /// step is entered.
    /// </summary>
    void defaultCacheBehaviorStep_Entered(object sender, EventArgs e)
    {
        defaultCacheBehaviorStep.RootFolder = folder;
        defaultCacheBehaviorStep.OriginsTable = originAdvancedStep.OriginsTable;

        if (isEditMode && existingDistribution != null)
        {
            defaultCacheBehaviorStep.DefaultCacheBehavior = ((DistributionConfig2)((DistributionInfo)existingDistribution).GetConfig()).DefaultCacheBehavior;
        }
    }

    /// <summary>
    /// Follows the same pattern as the default behavior step, but for the list of extra cache
    /// behaviors.
    /// </summary>
    void cacheBehaviorStep_Entered(object sender, EventArgs e)
    {
        cacheBehaviorStep.RootFolder = folder;
        cacheBehaviorStep.OriginsTable = originAdvancedStep.OriginsTable;

        if (isEditMode && existingDistribution != null)
        {
            cacheBehaviorStep.CacheBehaviors = ((DistributionConfig2)((DistributionInfo)existingDistribution).GetConfig()).CacheBehaviors;
        }
    }

    /// <summary>
    /// In edit mode the loaded logging settings come from cfDistribution when `other` is set, and
    /// otherwise from existingDistribution, matching whichever Load method filled them.
    /// </summary>
    void loggingStep_Entered(object sender, EventArgs e)
    {
        loggingStep.Load((FolderItem)folder, bucket);

        if (isEditMode)
        {
            if (other)
            {
                loggingStep.SetLoggingConfig(cfDistribution.GetConfig().Logging);
            }
            else
            {
                loggingStep.SetLoggingSettings(((DistributionInfo)existingDistribution).GetConfig().Logging);
            }
        }
    }

    /// <summary>
    /// Edit-mode values are applied only when cfDistribution was loaded. The private content flag
    /// is on exactly when the stored origin access identity is non-empty.
    /// </summary>
    void privateContentStep_Entered(object sender, EventArgs e)
    {
        privateContentStep.LoadPrivateContent((FolderItem)folder, bucket);
        privateContentStep.SetHasOriginId(originStep.CustomOrigin);

        if (isEditMode && cfDistribution != null)
        {
            privateContentStep.PrivateContentEnabled = !string.IsNullOrEmpty(cfDistribution.GetConfig().OriginAccessIdentity);
            privateContentStep.SetOriginId(cfDistribution.GetConfig().OriginAccessIdentity);
            privateContentStep.SetSigners(cfDistribution.GetConfig().TrustedSigners);
            privateContentStep.SetSelfSigner(cfDistribution.GetConfig().SelfSigner);
        }
    }

    /// <summary>
    /// Passes the current mode so the options step can adapt to it.
    /// </summary>
    void advancedOptionsStep_Entered(object sender, EventArgs e)
    {
        advancedOptionsStep.DeliveryMethod = deliveryType.SelectedDelivery;
    }

    /// <summary>
    /// Any mode other than Ascending builds a CommandOptions bag from the simple origin, logging,
    /// private content and advanced option steps. Ascending builds or edits a DistributionConfig2
    /// from the advanced steps.
    /// </summary>
    void summaryStep_ButtonNextClick(CancelEventArgs e)
    {
        if (deliveryType.SelectedDelivery != ListViewMode.Ascending)
        {
            List<CloudItem> list = new List<CloudItem>();
            // The selected bucket is sent as an origin item only when creating with a non-custom
            // origin; otherwise the list stays empty.
            if (!originStep.CustomOrigin && !isEditMode)
            {
                list.Add((CloudItem)originStep.SelectedBucket);
            }

            CommandOptions options = new CommandOptions();
            options.Credentials = folder.GetSettings();
            if (isEditMode)
            {
                // The cast assumes a CustomDistribution was loaded through LoadOrigin.
                options.Distribution = (CustomOriginInfo)cfDistribution;
            }

            options.Origin = originStep.OriginName;
            options.Cnames = originStep.Cnames;
            options.CustomOrigin = originStep.CustomOrigin;
            options.Comment = advancedOptionsStep.Comment;
            options.Enabled = advancedOptionsStep.Enable;
            options.HttpPort = originStep.CustomHttpPort;
            options.HttpsPort = originStep.CustomHttpsPort;
            options.ProtocolPolicy = originStep.OriginProtocolPolicy;

            // HTTPS-only, default root object and minimum TTL are passed only in None mode.
            if (deliveryType.SelectedDelivery == ListViewMode.None)
            {
                options.OnlyHttps = advancedOptionsStep.OnlyHttpsRequests;
                options.DefaultRoot = advancedOptionsStep.DefaultRoot;
                options.MinTtl = advancedOptionsStep.MinTTL;
            }

            options.LogBucket = loggingStep.GetLogBucket();
            options.LogPrefix = loggingStep.GetLogPrefix();
            options.OriginAccessIdentity = privateContentStep.GetOriginId();
            options.TrustedSigners = privateContentStep.GetSigners();
            options.SelfSigner = privateContentStep.IsSelfSigner();

            // Descending maps to the Cloudfront command types; None and Random map to the
            // Distribution command types, each split into update or create by isEditMode.
            CommandType type;
            if (deliveryType.SelectedDelivery == ListViewMode.Descending)
            {
                type = isEditMode ? CommandType.UpdateCloudfront : CommandType.CreateCloudfront;
            }
            else
            {
                type = isEditMode ? CommandType.UpdateDistribution : CommandType.CreateDistribution;
            }
            CommandRequest cmd = new CommandRequest(list, type, (FolderItem)folder, null, options);

            // The factory receives the first origin item, or null when the list is empty, together
            // with the root folder.
            CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(cmd.Type, (cmd.Origins != null) && (cmd.Origins.Count > 0) ? cmd.Origins[0] : null, (CloudItem)cmd.OriginFolder), cmd, true);
            return;
        }

        // In edit mode the existing config object is changed in place rather than copied.
        DistributionConfig2 config = isEditMode ? (DistributionConfig2)((DistributionInfo)existingDistribution).GetConfig() : new DistributionConfig2();
        // When CNAMEs are given they replace the alias list. When none are given but aliases
        // already exist, the list is emptied rather than set to null.
        if (originAdvancedStep.Cnames != null && originAdvancedStep.Cnames.Length != 0)
        {
            config.Aliases = new CnameList();
            config.Aliases.Items = new List<string>();
            config.Aliases.Items.AddRange(originAdvancedStep.Cnames);
        }
        else if (config.Aliases != null)
        {
            config.Aliases.Items = new List<string>();
        }
        config.Origins = originAdvancedStep.Origins;
        CacheBehaviorCollection behaviors = cacheBehaviorStep.CacheBehaviors;
        // Cache behaviors are overwritten only when at least one is present, so an empty list
        // leaves an edited config's behaviors as they were.
        if (behaviors != null && behaviors.Items.Count > 0)
        {
            config.CacheBehaviors = behaviors;
        }
        config.DefaultCacheBehavior = defaultCacheBehaviorStep.DefaultCacheBehavior;
        // Logging is rebuilt only when a log bucket is chosen; otherwise any existing logging
        // config stays unchanged.
        if (loggingStep.GetLogBucket() != null)
        {
            config.Logging = new LoggingConfig2();
            config.Logging.Enabled = loggingStep.IsLoggingEnabled();
            config.Logging.Prefix = loggingStep.GetLogPrefix();
            config.Logging.Bucket = loggingStep.GetLogBucket();
        }
        config.DefaultRootObject = advancedOptionsStep.DefaultRoot;
        config.Comment = advancedOptionsStep.Comment;
        config.Enabled = advancedOptionsStep.Enable;

        // Editing passes the existing distribution alongside the changed config.
        DistributionCommand command = isEditMode ? new DistributionCommand(folder.GetSettings(), config, (DistributionInfo)existingDistribution) : new DistributionCommand(folder.GetSettings(), config);
        CommandType commandType;
        if (deliveryType.SelectedDelivery == ListViewMode.Descending)
        {
            commandType = isEditMode ? CommandType.UpdateCloudfront : CommandType.CreateCloudfront;
        }
        else
        {
            commandType = isEditMode ? CommandType.UpdateDistribution : CommandType.CreateCloudFrontDistribution;
        }
        CommandRequest command2 = new CommandRequest(new List<CloudItem>(), commandType, (FolderItem)folder, null, command);
        CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(command2.Type, (command2.Origins != null) && (command2.Origins.Count > 0) ? command2.Origins[0] : null, (CloudItem)command2.OriginFolder), command2, true);
    }

    /// <summary>
    /// Supplies the wizard's banner picture.
    /// </summary>
    protected override System.Drawing.Image GetBannerImage()
    {
        return Properties.Resources.cloudfront;
    }
}
