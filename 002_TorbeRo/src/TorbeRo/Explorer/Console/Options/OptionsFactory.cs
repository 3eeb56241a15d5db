using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using TorbeRo.Base;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Options.HGST;
using TorbeRo.Explorer.Console.Options.Command.QueueSerialization2;
using TorbeRo.Explorer.Product;

namespace TorbeRo.Explorer.Console.Options
{
    /// <summary>
    /// Process-wide settings hub. Each collection is read from its file under UserSettingsFolder on
    /// first access and cached, so edits to those files after the first read are not picked up.
    /// </summary>
    public class OptionsFactory
    {
        public delegate void SettindsChangedHandler(object sender, bool browse);

        public delegate string MasterKeyHandler(string hashCode);

        public event SettindsChangedHandler SettingsChanged;
        public event EventHandler RefreshObject;

        #region Properties

        public static OptionsFactory Factory
        {
            // Created on first access. The constructor is protected, so every caller shares this
            // one instance.
            get { return m_factory ?? (m_factory = new OptionsFactory()); }
        }

        public AccountList Instances
        {
            get
            {
                // The account list is built once and cached. It is rebuilt only after IsAllowS3
                // changes or ImportFrom clears m_instances. The local-file account always comes
                // first; when IsAllowS3 is false, it is the only entry.
                if (m_instances == null)
                {
                    m_instances = new AccountList();

                    m_instances.Add(
                        SettingsInstanceFactory.Create(PhysicalFileSettings.Default));

                    if (m_isAllowS3)
                    {
                        foreach (Settings settings in Serializer.SettingsCollection)
                        {
                            // S3 account types are kept only in the Amazon add-on build. GGS
                            // account types are always left out of this list.
                            if (!AddonCatalog.IsAmazon() && (settings.CloudType == CloudType.S3 || settings.CloudType == CloudType.S3CBLabS3))
                                continue;

                            if (settings.CloudType == CloudType.GGS || settings.CloudType == CloudType.GGSTordaFen)
                                continue;

                            Cloud account = SettingsInstanceFactory.Create(settings);
                            // Settings the instance factory cannot turn into an account are
                            // dropped from the list but stay in the serializer.
                            if (account != null)
                                m_instances.Add(account);
                        }
                    }
                }
                
                return m_instances;
            }
        }

        public Serializer Serializer
        {
            get
            {
                // The setter replaces the in-memory settings without writing them. Callers must
                // call SaveSettings to persist.
                if (m_serializer == null)
                    m_serializer = Serializer.Load(PathToConfig);

                return m_serializer;
            }
            set
            {
                m_serializer = value;
            }
        }

        public SyncFolders SyncFolders
        {
            get { return m_syncFolders ?? (m_syncFolders = SyncFolders.Load(PathToSyncConfig)); }
        }

        public UploadRules UploadRules
        {
            get { return m_uploadRules ?? (m_uploadRules = UploadRules.Load(PathToRulesConfig)); }
        }

        public Policies Policies
        {
            get
            {
                if (m_policies == null)
                    m_policies = Policies.Load(PathToPolicyConfig);

                return m_policies;
            }
        }

        public Templates Templates
        {
            get
            {
                if (m_templates == null)
                    m_templates = Templates.Load(PathToTemplatesConfig);

                return m_templates;
            }
        }

        public Favorites Favorites
        {
            get
            {
                if (m_favorites == null)
                    m_favorites = Favorites.Load(PathToFavoritesConfig);

                return m_favorites;
            }
        }

        public bool IsAllowS3
        {
            get { return m_isAllowS3; }
            set
            {
                // Returning early on an unchanged value avoids a needless rebuild and a spurious
                // SettingsChanged event.
                if (value == m_isAllowS3)
                    return;

                m_isAllowS3 = value;
                // Clearing the cache makes the next Instances read apply the new S3 filter.
                m_instances = null;

                OnSettingsChanged(false);
            }
        }

        public bool VersionForImportIsAvailable
        {
            get
            {
                // File existence is checked only once per process. A file that appears later is
                // not noticed.
                if (m_anotherVersionAvailable == null)
                {
                    var s3ExplorerSettings = new FileInfo(PathToConfigForImport);

                    m_anotherVersionAvailable = s3ExplorerSettings.Exists;
                }
                
                return m_anotherVersionAvailable.Value;
            }
        }

        private bool m_isAllowS3 = true;

        public static string CommonSettingsFolder
        {
            get
            {
                if (String.IsNullOrEmpty(m_commonSettingsFolder))
                {
                    // On first use, the shared folder under common application data is created if
                    // it is missing.
                    m_commonSettingsFolder = PathCombiner.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), TordaFenFolder);
                   if (!DirectoryHelper.Exists(m_commonSettingsFolder))
                        FolderSetup.CreateFolder(m_commonSettingsFolder, FolderAccessLevel.Shared);
                }
                return m_commonSettingsFolder;
            }
            
        }

        public static string TordaFenFolder
        {
            // ProductNameInternal forms part of this path. Changing the product name or publisher
            // moves every settings, queue and log file.
            get { return PathCombiner.Combine(Resources.ProductPublisherInternal, ProductNameInternal); }
        }

        public static string UserSettingsFolder
        {
            get
            {
                // The license choice is re-checked on every read. When it asks for the common
                // folder, the per-user cache is neither used nor filled.
                if (LicenseManager2<ProductLicense>.UseCommonFolder())
                    return CommonSettingsFolder;

                if (String.IsNullOrEmpty(m_userSettingsFolder))
                {
                    m_userSettingsFolder = PathCombiner.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), TordaFenFolder);
                    if (!DirectoryHelper.Exists(m_userSettingsFolder))
                        DirectoryHelper.Create(m_userSettingsFolder);
                }
                return m_userSettingsFolder;
            }
        }

        public static string LogDatabaseConnectionString
        {
            get { return Path.Combine(UserSettingsFolder, "logs.db"); }
        }

        protected static string PathToSyncConfig
        {
            get { return Path.Combine(UserSettingsFolder, "sync.list"); }
        }

        protected static string PathToRulesConfig
        {
            get { return Path.Combine(UserSettingsFolder, "rules.list"); }
        }

        protected static string PathToPolicyConfig
        {
            get { return Path.Combine(UserSettingsFolder, "policy.list"); }
        }

        protected static string PathToFavoritesConfig
        {
            get { return Path.Combine(UserSettingsFolder, "favorites.xml"); }
        }

        protected static string PathToTemplatesConfig
        {
            get { return Path.Combine(UserSettingsFolder, "templates.list"); }
        }


        public static string ConfigFileName
        {
            get { return "settings.list"; }
        }

        public static string LogFileName
        {
            get { return Resources.LogFileName; }
        }

        public static string DefaultPathToLogFile
        {
            get
            {
                // The path is built with Windows separators rather than Path.Combine.
                return UserSettingsFolder + "\\" + "Logs" + "\\" + LogFileName;
            }
        }

        public static string PathToConfig
        {
            get { return Path.Combine(UserSettingsFolder, ConfigFileName); }
        }

        public static string PathToConfigQueue
        {
            get { return Path.Combine(UserSettingsFolder, "queue.list"); }
        }

        public static string PathToConfigQueue2
        {
            get { return Path.Combine(UserSettingsFolder, "queue2.list"); }
        }

        public static String PathToSSLCerificateExceptions
        {
            get { return Path.Combine(UserSettingsFolder, "CertificateExceptions.list"); }
        }

        protected static string ProductNameForImport
        {
            get
            {
                // The import source is the settings folder of the older product that matches this
                // build. Each name below is the folder under local application data.
                if (!AddonCatalog.IsAmazon())
                    return "TordaFen S3 Explorer PRO";
                return "TordaFen Explorer for Amazon S3";
            }
        }

        public static string PathToConfigForImport
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                       ProductNameForImport + "\\" + "settings.list";
            }
        }

        public static string PathToSyncForImport
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                       ProductNameForImport + "\\" + "sync.list";
            }
        }
        
        public static string PathToUploadRulesForImport
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                       ProductNameForImport + "\\" + "rules.list";
            }
        }

        public static string PathToFavoritesForImport
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                       ProductNameForImport + "\\" + "favorites.xml";
            }
        }

        #endregion

        public static Version GetProductVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Maps a command type to its handler factory. Listing, reading and writing route by
        /// target. Per-object transfers route by source. Move routes by whichever side is not the
        /// default. Unlisted types get DefaultCommandFactory.
        /// </summary>
        public CommandFactory GetCommandFactory(CommandType type, StorageItem source, StorageItem target)
        {
            CommandFactory commandFactory;

            switch (type)
            {
                case CommandType.CreateFolder:
                case CommandType.CreateFile:
                case CommandType.DeleteFiles:
                case CommandType.DeleteFolder:
                case CommandType.RenameFolder:
                case CommandType.RenameFile:
                case CommandType.SetPublic:
                case CommandType.SetPublicRecursive:
                case CommandType.ChangeAttributes:
                case CommandType.ChangeAttributesRecursive:
                case CommandType.ChangeAttributesFiles:
                case CommandType.DriveMetaData:
                case CommandType.SetMetaData:
                case CommandType.SetMetaDataFiles:
                case CommandType.SetMetaDataRecursive:
                case CommandType.EditFile:
                case CommandType.SetStorageClassFiles:
                case CommandType.AddToFavorites:
                case CommandType.RestoreGlacierFolder:
                case CommandType.RestoreGlacierFile:
                case CommandType.RemoveBucket:
                case CommandType.DeleteVersions:
                    commandFactory = new NullCommandHandler();
                    break;
                case CommandType.DataUsageIterator:
                case CommandType.DataUsageTotals:
                    commandFactory = new ReadOnlyCommandHandler();
                    break;
                case CommandType.ListBuckets:
                case CommandType.ListBucketObjects:
                case CommandType.ReadFile:
                case CommandType.WriteFile:
                case CommandType.ListMultipartUploads:
                case CommandType.ListVersions:
                    commandFactory = GetCommandFactory(target);
                    break;
                case CommandType.DeleteMultipart:
                case CommandType.DeleteMultipartRecursive:
                case CommandType.ListMultipartParts:
                case CommandType.ListFolder:
                case CommandType.ListFile:
                case CommandType.DownloadFile:
                case CommandType.UploadFile:
                case CommandType.UploadMultipart:
                case CommandType.DownloadMultipart:
                case CommandType.DownloadRange:
                case CommandType.UploadRange:
                case CommandType.GetExternalLink:
                case CommandType.GlacierStatus:
                case CommandType.GlacierStatusRecursive:
                case CommandType.GlacierInventory:
                case CommandType.GetVersion:
                case CommandType.Thumbnail:
                    commandFactory = GetCommandFactory(source);
                    break;
                case CommandType.Quota:
                    // The cast picks the one-argument overload. A null item always yields
                    // NullCommandHandler.
                    commandFactory = GetCommandFactory((StorageItem) null);
                    break;
                case CommandType.Move:
                    commandFactory = GetCommandFactory(source, target);
                    break;
                case CommandType.SetPermissions:
                case CommandType.AmazonAddDescendantsPermissions:
                    commandFactory = new AWSCommandFactory();
                    break;
                case CommandType.CreateDistribution:
                case CommandType.UpdateDistribution:
                case CommandType.DisableDistribution:
                case CommandType.CreateCloudFrontDistribution:
                case CommandType.CreateCloudfront:
                case CommandType.UpdateCloudfront:
                case CommandType.DeleteDistribution:
                case CommandType.DeleteStreamingDistribution:
                case CommandType.CreateInvalidation:
                    commandFactory = new CloudFrontCommandFactory();
                    break;
                default:
                    commandFactory = new DefaultCommandFactory();
                    break;
            }
            return commandFactory;
        }

        /// <summary>
        /// The first match wins. SFTP, FTP and Glacier settings are checked against GetSettings;
        /// the rest are checked by endpoint type. Reordering these checks changes which handler an
        /// item gets.
        /// </summary>
        private static CommandFactory GetCommandFactory(StorageItem ioBase)
        {
            if (ioBase == null)
                return new NullCommandHandler();

            if (ioBase.GetSettings() is SFTPSettings)
                return new SftpCommandHandler();

            if (ioBase.GetSettings() is FtpSettings)
            {
                return FtpCommandFactoryHolder.GetInstance().GetCommandFactory((FtpSettings)ioBase.GetSettings());
            }
            
            if (ioBase is NullEndpoint)
                return new NullCommandHandler();

            if (ioBase.GetSettings() is GlacierSettings)
                return new GlacierCommandFactory();

            if (ioBase is LocalEndpoint)
                return new LocalEndpointCommandHandler();

            if (ioBase is ArchiveEndpoint)
                return new ZipCommandHandler();

            if (ioBase is ReadOnlyEndpoint)
                return new ReadOnlyCommandHandler();
            
            if (ioBase is UploadEndpoint)
                return new UploadCommandHandler();

            if (ioBase is DownloadEndpoint)
                return new DownloadCommandHandler();

            if (ioBase is SyncEndpoint)
                return new SyncCommandHandler();

            if (ioBase is ShareEndpoint)
                return new ShareCommandHandler();

            if (ioBase is RestoreEndpoint)
                return new RestoreCommandHandler();

            return new DefaultCommandFactory();
        }

        /// <summary>
        /// The first item decides unless it would fall back to the default factory; then the second
        /// item decides. For example, a local source with a cloud target gives
        /// LocalEndpointCommandHandler.
        /// </summary>
        private static CommandFactory GetCommandFactory(StorageItem ioBase1, StorageItem ioBase2)
        {
            var commandFactory = GetCommandFactory(ioBase1);
            if (commandFactory is DefaultCommandFactory)
                return GetCommandFactory(ioBase2);
            return commandFactory;
        }

        public void AddSettings(Settings newSettings, bool browse)
        {
            // The settings file is written before the account is created, so a failed Create still
            // leaves the settings saved.
            Serializer.SettingsCollection.Add(newSettings);
            Serializer.Save(Serializer, PathToConfig);
            Cloud account = SettingsInstanceFactory.Create(newSettings);
            // The account is appended only to a list that is already built. An unbuilt list reads
            // the new settings from the serializer when it is built.
            if (account != null && m_instances != null)
                m_instances.Add(account);

            OnSettingsChanged(browse);
        }

        public void AddSettings(Settings newSettings)
        {
            AddSettings(newSettings, false);
        }

        public void RemoveSettings(Settings targetSettings)
        {
            Serializer.SettingsCollection.Remove(targetSettings);
            Serializer.Save(Serializer, PathToConfig);

            Cloud instanceToRemove = null;

            // Reading Instances here builds the list if needed, so m_instances is non-null at the
            // Remove call below.
            foreach (Cloud instance in Instances)
            {
                if (instance.GetSettings() == targetSettings)
                {
                    instanceToRemove = instance;
                    break;    
                }
            }

            m_instances.Remove(instanceToRemove);

            OnSettingsChanged(false);
        }

        public void SaveSettings(bool generateSettingsChanged)
        {
            Serializer.Save(Serializer, PathToConfig);
            // Settings are written before they are applied, so the applied options match the saved
            // file.
            ApplyOptions();

            if(generateSettingsChanged)
                OnSettingsChanged(false);
        }

        public void SaveQueue()
        {
            // Both queue formats are written, each to its own file.
            var queueSerializer = QueueSerializer.GetQueueSerializer(CommandManager.Instance);
            QueueSerializer.Save(queueSerializer, PathToConfigQueue);

            var queueSerializer2 = QueueSerializer2.GetQueueSerializer(CommandManager.Instance);
            QueueSerializer2.Save(queueSerializer2, PathToConfigQueue2);
        }

        public void LoadQueue()
        {
            QueueSerializer.SetQueueSerializer(CommandManager.Instance, QueueSerializer.Load(PathToConfigQueue));

            // Each queue is restored from its own file.
            QueueSerializer2.SetQueueSerializer(CommandManager.Instance, QueueSerializer2.Load(PathToConfigQueue2), null);
        }

        public void RefreshQueueObject(object obj)
        {
            if (RefreshObject == null) 
                return;

            RefreshObject(obj, EventArgs.Empty);
        }

        public void SetDefaultLogPath()
        {
            OptionsFactory.Factory.Serializer.LoggingOptions.LogPath = DefaultPathToLogFile;
        }


        public void ApplyOptions()
        {
            // The config path comes from UserSettingsFolder, which may be the common folder when
            // the license asks for it.
            AppContext2.GetInstance().GetConfig().SetPathToConfig(UserSettingsFolder);

            Serializer.LoggingOptions.ApplyOptions();

            Serializer.Proxer.ApplyOptions();

            ConfigInitializer.Initialize(UserSettingsFolder);
        }

        /// <summary>
        /// Merges an imported settings set into the current one. Preferences are imported only when
        /// the source has any. Accounts, sync folders, upload rules and favorites are imported only
        /// when enabled. Everything is saved at the end, SettingsChanged is raised, and the account
        /// list is rebuilt.
        /// </summary>
        public void ImportFrom(ImportParameters importParameters)
        {
            string masterPasswordHash = null;
            
            if (!importParameters.Serializer.PreferenceEmpty)
            {
                ImportOptions(importParameters.Serializer.LoggingOptions, Serializer.LoggingOptions);
                ImportOptions(importParameters.Serializer.GeneralOptions, Serializer.GeneralOptions);
                ImportOptions(importParameters.Serializer.CopyMoveOptions, Serializer.CopyMoveOptions);
                ImportOptions(importParameters.Serializer.AdvancedOptions, Serializer.AdvancedOptions);

                // Free-edition imports always end with chunked transfers on, whatever the imported
                // value was.
                if (importParameters.FromFree) // force chunks for free imported data
                    Serializer.AdvancedOptions.UseChunks = true;

                // Proxy and address book are taken over as the imported objects, not copied field
                // by field.
                Serializer.Proxer = importParameters.Serializer.Proxer;
                Serializer.AddressBook = importParameters.Serializer.AddressBook;

                // The handler receives the imported hash code and returns the master password hash
                // to use. Without a handler, or with master password off, the hash stays null.
                if (importParameters.Serializer.GeneralOptions.UseMasterPassword &&
                    importParameters.MasterKeyHandler != null)
                    masterPasswordHash = importParameters.MasterKeyHandler(importParameters.Serializer.GeneralOptions.HashCode);
            }

            // The current master password is taken off while accounts are merged and put back once
            // they are in the collection. Any returned imported hash replaces the static
            // Settings.MasterPassword.
            string currentMasterPassword = Settings.MasterPassword;
            bool restoreMasterPassword = !String.IsNullOrEmpty(currentMasterPassword);
            if (restoreMasterPassword)
                Serializer.SetMasterPassword(null);
            if (!String.IsNullOrEmpty(masterPasswordHash))
            {
                Settings.MasterPassword = masterPasswordHash;
                importParameters.Serializer.SetMasterPassword(null);
            }          
            
            if (importParameters.ImportAccounts)
            {
                if (importParameters.MergeAccounts)
                {
                    foreach (Settings importedSetting in importParameters.Serializer.SettingsCollection)
                    {
                        bool toMerge = false;
                        foreach (Settings settings in Serializer.SettingsCollection)
                        {
                            // Compare detects an account that already exists. Duplicates are
                            // skipped and the existing entry is kept.
                            if (importedSetting.Compare(settings))
                            {
                                toMerge = true;
                                break;
                            }
                        }
                        // In merge mode, only account types allowed by this edition are added.
                        // Replace mode below adds every imported account without that check.
                        if (!toMerge && EditionFeatures.GetAllowedTypes().Contains(importedSetting.CloudType))
                        {
                            // In edition A, an imported Revera account gets its controllers
                            // replaced by a single controller on the provider's default endpoint.
                            if (EditionFeatures.IsEditionA() && importedSetting.CloudType == CloudType.Revera)
                                ((HGSTSettings) (ReveraSettings) importedSetting).Controllers =
                                    new[] {new HGSTController(ProviderRegistry.GetProviders()[CloudType.Revera].GetDefaultEndpoint())};

                            Serializer.SettingsCollection.Add(importedSetting);
                        }
                    }
                }
                else
                {
                    Serializer.SettingsCollection.Clear();

                    foreach (Settings importedSetting in importParameters.Serializer.SettingsCollection)
                    {
                        Serializer.SettingsCollection.Add(importedSetting);
                    }
                }

                if (importParameters.SyncFolders != null) 
                { 
                    // Sync folders are always appended, even in replace mode, and with no
                    // duplicate check.
                    SyncFolders.SettingsCollection.AddRange(importParameters.SyncFolders.SettingsCollection);
                    SyncFolders.Save();
                }             
            }

            if (restoreMasterPassword)
                Serializer.SetMasterPassword(currentMasterPassword);

            if (importParameters.ImportUploadRules && importParameters.UploadRules != null)
            {
                // Without merging, the current rules are discarded first. With merging, imported
                // rules are appended without a duplicate check.
                if (!importParameters.MergeUploadRules)
                    UploadRules.Rules.Clear();

                UploadRules.Rules.AddRange(importParameters.UploadRules.Rules);

                UploadRules.Save();
            }

            if (importParameters.ImportFavorites && importParameters.Favorites != null)
            {
                if (!importParameters.MergeFavorites)
                    Favorites.FavoritesCollection.Clear();

                Favorites.FavoritesCollection.AddRange(importParameters.Favorites.FavoritesCollection);

                Favorites.Save();
            }

            // Clearing the cache makes the next Instances read reflect the merged accounts.
            // SaveSettings(true) persists them, applies them and raises SettingsChanged.
            m_instances = null;
            this.SaveSettings(true);
        }

        private void OnSettingsChanged(bool browse)
        {
            if (SettingsChanged != null)
                SettingsChanged(this, browse);
        }

        /// <summary>
        /// Copies every public property of the target's type that can be both read and written from
        /// source to target. The source must expose the same properties. An ImportExclude attribute
        /// replaces that read/write check with its IsImportable result; if a property has several,
        /// the last one wins.
        /// </summary>
        private static void ImportOptions(object source, object target)
        {
            foreach (PropertyInfo propertyInfo in 
                target.GetType().GetProperties())
            {
                bool propertyIsWritable = propertyInfo.CanRead && propertyInfo.CanWrite;
                foreach (object attribute in propertyInfo.GetCustomAttributes(typeof(ImportExcludeAttribute), true))
                {
                    propertyIsWritable = ((ImportExcludeAttribute) attribute).IsImportable();
                }

                if (propertyIsWritable)
                {
                    propertyInfo.SetValue(target, propertyInfo.GetValue(source, null), null);
                }
            }
        }
        protected OptionsFactory() { }

        public static string SupportEmail
        {
            get
            {
                // A support email is returned only for builds with a custom code. Other builds
                // point to the contact page.
                if (!String.IsNullOrWhiteSpace(Resources.CustomCode))
                    return Resources.SupportEmail;
                return ContactUsWebSite;
            }
        }
        public static String ContactUsWebSite
        { get { return "https://help.vendor.example/contact-us"; } }
        public static string ProductNameInternal
        {
            get
            {
                // Builds without a custom code use the fixed name. It also names the settings
                // folder, so changing it moves user data.
                if (String.IsNullOrWhiteSpace(Resources.CustomCode))
                    return "TordaFen Explorer";
                return Resources.strProductNameInternal;
            }
        }

        public static string ProductName
        {
            get
            {
                var result = Resources.strProductName;

                // Editions A and B show the bare name. Other builds add the freeware suffix or "
                // PRO".
                if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
                    return result;

                if (LicenseManager2<ProductLicense>.IsFreeware())
                    result = String.Format(Console.Properties.Resources.strProductNameFreeware, result);
                else
                    result = String.Format("{0} PRO", result);

                return result;
            }
        }

        public static string ProductID
        {
            get { return Resources.ProductIDPro; }
        }

        public static string ProductAlias
        {
            get { return Resources.ProductAliasPro; }
        }

        public static Icon ProductIcon
        {
            get { return Resources.MainIcon; }
        }

        public static Bitmap DialogTopBanner
        {
            get { return Resources.DialogTopBanner; }
        }

        public static Bitmap SplashImage
        {
            get { return Resources.Splash; }
        }

        public static string BuyPage
        {
            get { return Resources.ProductPage; }
        }

        #region Fields

        private static OptionsFactory m_factory;
        
        private AccountList m_instances;

        private Serializer m_serializer;

        private SyncFolders m_syncFolders;

        private UploadRules m_uploadRules;

        private Policies m_policies;
        
        private Templates m_templates;

        private Favorites m_favorites;

        private bool? m_anotherVersionAvailable;

        private static string m_commonSettingsFolder;

        private static string m_userSettingsFolder;

        #endregion
    }
}
