/*
 * Holds the application settings document that is written to and read from one XML file through a
 * single shared XmlSerializer. Most option properties forward to static Instance values: saving
 * reads those singletons, and loading replaces them through SetInstance. SetConstraints narrows
 * what is written. Tabs are dropped, a false savePreferences makes every option getter return null
 * so the XML omits those elements, and a supplied settings collection replaces the full one;
 * ClearConstraints restores full output. Load patches the raw XML, deserializes it, runs a chain
 * of version-gated migrations and then calls OnLoaded on each setting. On failure it backs up the
 * file, shows an error and returns a default instance.
 */
namespace TorbeRo.Explorer.Console.Options
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using TorbeRo.Base;
    using TorbeRo.Base.Options;
    using TorbeRo.Client;
    using TorbeRo.Client.Options;
    using TorbeRo.Client.Security;
    using TorbeRo.Explorer.Console.Helpers;
    using TorbeRo.Explorer.Console.Properties;

    /// <summary>
    /// The Serializer type does the majority of the work for saving and loading applications settings.
    /// </summary>
    [Serializable]
    [XmlType("Serializer")]
    public class Serializer
    {
        /// <summary>
        /// Private backing field. XmlSerializer only handles public members, so the XML content
        /// comes from the SettingsCollection property.
        /// </summary>
        [NonSerialized]
        private SettingsCollection settingsCollection;

        /// <summary>
        /// Gets the client settings.
        /// </summary>
        public SettingsCollection SettingsCollection
        {
            get
            {
                // When constraints supply a collection, it replaces the full one for both reads
                // and serialization. A null constraint collection falls back to the full
                // collection, which is created on first access, so without constraints the getter
                // does not return null.
                if (this.constraintSettings == null)
                {
                    if (this.settingsCollection == null)
                    {
                        this.settingsCollection = new SettingsCollection();
                    }

                    return this.settingsCollection;
                }
                else
                {
                    // we need see only active settings
                    // deleted settings will be ignored during serialization
                    return this.constraintSettings;
                }
            }
        }

        [NonSerialized]
        private Proxer proxer;

        /// <summary>
        /// Gets the proxy settings.
        /// </summary>
        [XmlElement("Proxy")]
        public Proxer Proxer
        {
            get
            {
                // Returning null while preferences are excluded keeps the Proxy element out of the
                // written file. Otherwise a proxy object is created on first access.
                if (!m_savePreferences)
                {
                    return null;
                }

                if (this.proxer == null)
                {
                    this.proxer = new Proxer();
                }

                return this.proxer;
            }

            set { this.proxer = value; }
        }

        /// <summary>
        /// Gets the general options.
        /// </summary>
        [XmlElement("GeneralOptions")]
        public GeneralOptions GeneralOptions
        {
            get
            {
                // Singleton-backed pattern repeated by most option properties below: the getter
                // hands the current global Instance to the serializer, and the setter, called
                // during deserialization, replaces that global instance with the loaded one.
                // Loading a file therefore changes application-wide options and not just this
                // object.
                if (m_savePreferences)
                {
                    return GeneralOptions.Instance;
                }
                return null;
            }

            set
            {
                // Called with whatever XmlSerializer read for the GeneralOptions element during
                // Load.
                GeneralOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the copy move options.
        /// </summary>
        [XmlElement("CopyMoveOptions")]
        public CopyMoveOptions CopyMoveOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return CopyMoveOptions.Instance;
                }

                return null;
            }

            set
            {
                CopyMoveOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the S3 options.
        /// </summary>
        [XmlElement("S3Options")]
        public TorbeRo.S3Client.Options.S3Options S3Options
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.S3Client.Options.S3Options.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.S3Client.Options.S3Options.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the glacier options.
        /// </summary>
        [XmlElement("GlacierOptions")]
        public TorbeRo.S3Client.Options.GlacierOptions GlacierOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.S3Client.Options.GlacierOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.S3Client.Options.GlacierOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the B2 options.
        /// </summary>
        [XmlElement("B2Options")]
        public TorbeRo.Client.Backblaze.B2Options B2Options
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.Client.Backblaze.B2Options.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.Client.Backblaze.B2Options.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the AmazonCloudDrive options.
        /// </summary>
        [XmlElement("AmazonCloudDriveOptions")]
        public TorbeRo.S3Client.AmazonCloudDrive.AmazonCloudDriveOptions AmazonCloudDriveOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.S3Client.AmazonCloudDrive.AmazonCloudDriveOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.S3Client.AmazonCloudDrive.AmazonCloudDriveOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the Azure options.
        /// </summary>
        [XmlElement("AzureOptions")]
        public TorbeRo.AzureClient.Options.AzureOptions AzureOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.AzureClient.Options.AzureOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.AzureClient.Options.AzureOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the OneDrive options.
        /// </summary>
        [XmlElement("OneDriveOptions")]
        public TorbeRo.AzureClient.Options.OneDriveOptions OneDriveOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.AzureClient.Options.OneDriveOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.AzureClient.Options.OneDriveOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the GoogleDrive options.
        /// </summary>
        [XmlElement("GoogleDriveOptions")]
        public TorbeRo.GoogleClient.GDocs.Options.GoogleDriveOptions GoogleDriveOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.GoogleClient.GDocs.Options.GoogleDriveOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.GoogleClient.GDocs.Options.GoogleDriveOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the Google options.
        /// </summary>
        [XmlElement("GoogleOptions")]
        public TorbeRo.GoogleClient.Google.GoogleOptions GoogleOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.GoogleClient.Google.GoogleOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.GoogleClient.Google.GoogleOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the OpenStack options
        /// </summary>
        [XmlElement("OpenStackOptions")]
        public TorbeRo.OpenStackClient.Client.OpenStackOptions OpenStackOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return TorbeRo.OpenStackClient.Client.OpenStackOptions.Instance;
                }

                return null;
            }

            set
            {
                TorbeRo.OpenStackClient.Client.OpenStackOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the console options.
        /// </summary>
        [XmlElement("ConsoleOptions")]
        public ConsoleOptions ConsoleOptions
        {
            get
            {
                if (!m_savePreferences)
                {
                    return null;
                }

                if (this.consoleOptions == null)
                {
                    // Unlike the singleton-backed options, console options are kept in this
                    // instance and created lazily when first read with preferences included.
                    this.consoleOptions = new ConsoleOptions();
                }

                return this.consoleOptions;
            }
            set
            {
                this.consoleOptions = value;
            }
        }

        /// <summary>
        /// Archive options
        /// </summary>
        [XmlElement("ArchiveOptions")]
        public ArchiveOptions ArchiveOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return ArchiveOptions.Instance;
                }
                return null;
            }
            set
            {
                ArchiveOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Advanced options
        /// </summary>
        [XmlElement("AdvancedOptions")]
        public AdvancedOptions AdvancedOptions
        {
            get
            {
                if (m_savePreferences)
                {
                    return AdvancedOptions.Instance;
                }
                return null;
            }
            set
            {
                AdvancedOptions.SetInstance(value);
            }
        }

        /// <summary>
        /// Gets the logging options.
        /// </summary>
		[XmlElement("LoggingOptions")]
		public LoggingOptions LoggingOptions
        {
            get
            {
                if (!m_savePreferences)
                {
                    return null;
                }

                if (this.loggingOptions == null)
                {
                    // Kept per instance like console options, and created on first read when
                    // preferences are included.
                    this.loggingOptions = new LoggingOptions();
                }

                return this.loggingOptions;
            }

            set
            {
                this.loggingOptions = value;
            }
        }

        /// <summary>
        /// Gets the address book.
        /// </summary>
        public AddressBook AddressBook
        {
            get
            {
                if (!m_savePreferences)
                {
                    return null;
                }

                // When EnterpriseCloudCheck fails, every read returns a new empty AddressBook and
                // the stored one is neither returned nor written. The backing field is used only
                // when the check passes.
                if (!AddonCatalog.EnterpriseCloudCheck())
                {
                    return new AddressBook();
                }

                if (this.addressBook == null)
                {
                    this.addressBook = new AddressBook();
                }

                return this.addressBook;
            }
            set
            {
                this.addressBook = value;
            }
        }

        /// <summary>
        /// Gets the bucket settings.
        /// </summary>
        public BucketSettingsCollection BucketSettings
        {
            get
            {
                if (!m_savePreferences)
                {
                    return null;
                }

                if (this.bucketSettings == null)
                {
                    // Created lazily so that a read with preferences included never returns null.
                    this.bucketSettings = new BucketSettingsCollection();
                }

                return this.bucketSettings;
            }
            set
            {
                this.bucketSettings = value;
            }
        }

        /// <summary>
        /// Gets the tab items.
        /// </summary>
        [XmlElement("Tabs")]
        public TabItemCollection TabItems
        {
            get
            {
                // Tabs are excluded from any constrained save, whatever savePreferences is. Load
                // iterates this property directly, which relies on a freshly deserialized
                // Serializer not being in constraint mode.
                if (this.m_constraintMode)
                {
                    return null;
                }

                if (this.tabItems == null)
                {
                    this.tabItems = new TabItemCollection();
                }

                return this.tabItems;
            }
            set { this.tabItems = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this Serializer includes any preferences
        /// </summary>
        /// <value><c>true</c> if preferences is empty; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool PreferenceEmpty
        {
            get
            {
                // Mirrors the GeneralOptions getter, which returns null when preferences are
                // excluded by SetConstraints.
                return (this.GeneralOptions == null);
            }
        }

        [NonSerialized]
        private TabItemCollection tabItems;
        [NonSerialized]
        private LoggingOptions loggingOptions;
        [NonSerialized]
        private ConsoleOptions consoleOptions;
        [NonSerialized]
        private BucketSettingsCollection bucketSettings;
        [NonSerialized]
        private AddressBook addressBook;
        /// <summary>
        /// Set by SetConstraints and cleared by ClearConstraints; only TabItems reads it.
        /// </summary>
        private bool m_constraintMode;
        /// <summary>
        /// When non-null, SettingsCollection returns this collection in place of the full one.
        /// </summary>
        private SettingsCollection constraintSettings;

        /// <summary>
        /// Gets or sets the version of the application that stored this Settings.
        /// </summary>
        /// <value>The version.</value>
        public string Version { get; set; }

        /// <summary>
        /// Gets the temp directory.
        /// </summary>
        /// <value>The temp directory.</value>
        public string TempDirectory
        {
            // Reads the "temp" environment variable, which is null if it is not defined.
            get { return Environment.GetEnvironmentVariable("temp"); }
        }

        private static string s_fileName;
        private static List<Type> s_types;
        /// <summary>
        /// Created on first use from Types and then reused by every Load and Save.
        /// </summary>
        private static XmlSerializer s_serializer;

        /// <summary>
        /// Gets the xml serializer.
        /// </summary>
        /// <value>The xml serializer.</value>
        protected static XmlSerializer XmlSerializer
        {
            get
            {
                if (s_serializer == null)
                {
                    s_serializer = new XmlSerializer(typeof(Serializer), Types.ToArray());
                }

                return s_serializer;
            }
        }

        /// <summary>
        /// Gets the list of types that can be serialized by this instance
        /// </summary>
        /// <value>A list of types this Serializer supports.</value>
        public static List<Type> Types
        {
            get
            {
                // Extra known types passed to the XmlSerializer constructor so that it can read
                // and write elements whose runtime types are derived classes, such as the concrete
                // setting types supplied by SettingsCollection.Types. The list is built once.
                // Because the cached serializer is built from it on first use, adding to the list
                // after that has no effect on the serializer.
                if (s_types == null)
                {
                    s_types = new List<Type>();
                    s_types.AddRange(SettingsCollection.Types);
                    s_types.Add(typeof(StringCollection));
                    s_types.Add(typeof(Proxer));
                    s_types.Add(typeof(GeneralOptions));
                    s_types.Add(typeof(CopyMoveOptions));
                    s_types.Add(typeof(LoggingOptions));
                    s_types.Add(typeof(TabItem));
                    s_types.Add(typeof(BucketSettings));
                    s_types.Add(typeof(BucketSettingsCollection));
                    s_types.Add(typeof(TorbeRo.S3Client.Options.GlacierOptions));
                    s_types.Add(typeof(TorbeRo.Client.Backblaze.B2Options));
                    s_types.Add(typeof(TorbeRo.S3Client.Options.S3Options));
                    s_types.Add(typeof(TorbeRo.S3Client.AmazonCloudDrive.AmazonCloudDriveOptions));
                    s_types.Add(typeof(TorbeRo.AzureClient.Options.AzureOptions));
                    s_types.Add(typeof(TorbeRo.GoogleClient.GDocs.Options.GoogleDriveOptions));
                    s_types.AddRange(FakeCloudClientACL.SerializeTypes);
                }

                return s_types;
            }
        }

        /// <summary>
        /// Sets the constraints.
        /// </summary>
        /// <param name="savePreferences">if set to <c>true</c> [save preferences].</param>
        /// <param name="constraintSettings">The constraint settings.</param>
        public void SetConstraints(bool savePreferences, SettingsCollection constraintSettings)
        {
            // Constraint mode drops tabs. A false savePreferences also nulls every option
            // property, and constraintSettings, when not null, narrows the saved settings. The
            // constraints last until ClearConstraints is called.
            this.m_constraintMode = true;
            this.m_savePreferences = savePreferences;
            this.constraintSettings = constraintSettings;
        }


        /// <summary>
        /// Clears the constraints.
        /// </summary>
        public void ClearConstraints()
        {
            // Back to full output: all settings, tabs and preferences are included again.
            this.m_constraintMode = false;
            this.m_savePreferences = true;
            this.constraintSettings = null;
        }

        /// <summary>
        /// Turns on parallel transfers and chunks in the advanced options.
        /// </summary>
        /// <param name="advancedOptions">The options to change.</param>
        private static void SetDefaultsForPro(AdvancedOptions advancedOptions)
        {
            // Parallel upload, parallel download and chunks are forced on. ThreadCount is raised
            // to 5 only when it is exactly 1, so any other user-chosen count is kept.
            advancedOptions.UseParallelUpload = true;
            advancedOptions.UseParallelDownload = true;
            if (advancedOptions.ThreadCount == 1)
            {
                advancedOptions.ThreadCount = 5;
            }
            advancedOptions.UseChunks = true;
        }

        /// <summary>
        /// Loads the settings from file
        /// </summary>
        /// <param name="fileName">The file to load from.</param>
        public static Serializer Load(string fileName)
        {
            ErrorLogger.Debug(string.Format("Load application settings from {0}", fileName));
            try
            {
                // Paired with FileGuard.StepHelper in the finally block, which runs on every exit,
                // including the return from inside the using blocks.
                FileGuard.CheckAndStepForHelper(fileName, null);
                var fileInfo = new FileInfo(fileName);
                // A missing file skips straight to the finally block and the default Serializer at
                // the end, with no error dialog and no backup.
                if (fileInfo.Exists)
                {
                    using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (var settingsMemoryStream = new MemoryStream())
                        {
                            // Starts as the raw file and is switched to the patched in-memory copy
                            // only if every XML preprocessing step below succeeds.
                            Stream fsToRead = fs;
                            try
                            {
                                var doc = new XmlDocument();
                                doc.Load(fs);
                                XmlNode node = doc.SelectSingleNode("/Serializer/GeneralOptions/BucketLocation");
                                // A legacy BucketLocation value of "a" is replaced with the name
                                // of BucketLocation.EastUS before deserialization, so the stored
                                // text maps to that enum member.
                                if (node != null && node.InnerText == "a")
                                {
                                    node.InnerText = TorbeRo.Client.IO.BucketLocation.EastUS.ToString();
                                }

                                // Saved right after the patch so the memory copy contains it. The
                                // license steps below only read nodes, so saving first loses
                                // nothing.
                                doc.Save(settingsMemoryStream);

                                // Runs only when no separate license data file exists. License
                                // fields found under GeneralOptions are copied into LicenseData,
                                // which is then saved; an absent node leaves that field unchanged.
                                if (!LicenseData.Instance.IsLicenseDataFileExists)
                                {
                                    // Left here for backward compatibility. 
                                    ErrorLogger.Debug("Start copy license settings");
                                    node = doc.SelectSingleNode("Serializer/GeneralOptions/UserName");
                                    if (node != null)
                                    {
                                        LicenseData.Instance.UserName = node.InnerText;
                                    }

                                    node = doc.SelectSingleNode("Serializer/GeneralOptions/UserEmail");
                                    if (node != null)
                                    {
                                        LicenseData.Instance.UserEmail = node.InnerText;
                                    }

                                    node = doc.SelectSingleNode("Serializer/GeneralOptions/ActivateKey");
                                    if (node != null)
                                    {
                                        LicenseData.Instance.ActivateKey = node.InnerText;
                                    }

                                    node = doc.SelectSingleNode("Serializer/GeneralOptions/RegisterKey");
                                    if (node != null)
                                    {
                                        LicenseData.Instance.RegisterKey = node.InnerText;
                                    }

                                    LicenseData.Instance.Save();
                                }

                                // Rewound so that deserialization starts at the beginning of the
                                // patched copy.
                                settingsMemoryStream.Position = 0;
                                fsToRead = settingsMemoryStream;
                            }
                            catch
                            {
                                // If parsing or patching fails, the raw file is rewound and
                                // deserialized directly. A malformed file then throws from
                                // Deserialize and reaches the outer catch.
                                fs.Position = 0;
                            }

                            var serializer = (Serializer)XmlSerializer.Deserialize(fsToRead);
                            // Null or empty tab paths become empty strings, and other paths are
                            // normalized by FixNoBreadcumb.
                            foreach (var tabItem in serializer.TabItems)
                            {
                                if (!string.IsNullOrEmpty(tabItem.LeftPath))
                                {
                                    tabItem.LeftPath = FixNoBreadcumb(tabItem.LeftPath);
                                }
                                else
                                {
                                    tabItem.LeftPath = string.Empty;
                                }

                                if (!string.IsNullOrEmpty(tabItem.RightPath))
                                {
                                    tabItem.RightPath = FixNoBreadcumb(tabItem.RightPath);
                                }
                                else
                                {
                                    tabItem.RightPath = string.Empty;
                                }
                            }

                            // Each version-gated block is skipped when Version is empty. new
                            // Version throws on a malformed string, and the outer handler then
                            // treats the whole file as bad.
                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("3.3.1.99");
                                if (new Version(serializer.Version) <= from && AddonCatalog.EnterpriseCloudCheck())
                                {
                                    SetDefaultsForPro(serializer.AdvancedOptions);
                                }
                            }

                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("1.6.3.98");
                                if (new Version(serializer.Version) <= from && AddonCatalog.EnterpriseCloudCheck())
                                {
                                    SetDefaultsForPro(serializer.AdvancedOptions);
                                }
                            }

                            if (!string.IsNullOrEmpty(serializer.Version) && new Version(serializer.Version) < new Version(1, 3, 5, 0))
                            {
                                foreach (Settings current in serializer.SettingsCollection)
                                {
                                    if (current is RackSpaceSettings)
                                    {
                                        RackSpaceSettings rackspaceSettings = current as RackSpaceSettings;

                                        if (rackspaceSettings.AuthType != OpenStackSettings.AuthTypes.KeyStone)
                                        {
                                            if (rackspaceSettings.AuthEndpoint == "https://auth.api.rackspacecloud.com/v1.0"
                                                || rackspaceSettings.AuthEndpoint == "https://identity.api.rackspacecloud.com/v1.0"
                                            )
                                            {
                                                rackspaceSettings.AuthEndpoint = "https://identity.api.rackspacecloud.com/v2.0";
                                                rackspaceSettings.AuthType = OpenStackSettings.AuthTypes.KeyStone;
                                            }
                                            else if (
                                                 rackspaceSettings.AuthEndpoint == "https://lon.auth.api.rackspacecloud.com/v1.0"
                                                || rackspaceSettings.AuthEndpoint == "https://lon.identity.api.rackspacecloud.com/v1.0"
                                            )
                                            {
                                                rackspaceSettings.AuthEndpoint = "https://lon.identity.api.rackspacecloud.com/v2.0";
                                                rackspaceSettings.AuthType = OpenStackSettings.AuthTypes.KeyStone;
                                            }
                                        }
                                    }
                                    else if (current is HPCloudSettings)
                                    {
                                        HPCloudSettings hpCloudSettings = current as HPCloudSettings;

                                        if (hpCloudSettings.AuthType != OpenStackSettings.AuthTypes.KeyStone)
                                        {
                                            string endpoint = null;

                                            // The forms with and without a trailing slash map to
                                            // the same v2.0 endpoint. Any other endpoint leaves
                                            // endpoint null, and the setting is not touched.
                                            switch (hpCloudSettings.AuthEndpoint)
                                            {
                                                case "https://region-a.geo-1.identity.hpcloudsvc.com:35357/v1.0":
                                                case "https://region-a.geo-1.identity.hpcloudsvc.com:35357/v1.0/":
                                                    endpoint = "https://region-a.geo-1.identity.hpcloudsvc.com:35357/v2.0";
                                                    break;
                                                case "https://region-b.geo-1.identity.hpcloudsvc.com:35357/v1.0":
                                                case "https://region-b.geo-1.identity.hpcloudsvc.com:35357/v1.0/":
                                                    endpoint = "https://region-b.geo-1.identity.hpcloudsvc.com:35357/v2.0";
                                                    break;
                                            }

                                            if (endpoint != null)
                                            {
                                                // The old user name is split at the first colon
                                                // only: "t1:me:x" gives tenant "t1" and user "me:x".
                                                // If there is no colon, or either side is empty,
                                                // nothing is migrated, not even the endpoint.
                                                var tenatSplit = hpCloudSettings.UserName.Split(new[] { ':' }, 2);
                                                if (tenatSplit.Length == 2 && tenatSplit[0] != string.Empty && tenatSplit[1] != string.Empty)
                                                {
                                                    hpCloudSettings.TenantType = OpenStackSettings.TenantTypes.Id;
                                                    hpCloudSettings.Tenant = tenatSplit[0];
                                                    hpCloudSettings.UserName = tenatSplit[1];
                                                    hpCloudSettings.AuthEndpoint = endpoint;
                                                    hpCloudSettings.AuthType = OpenStackSettings.AuthTypes.KeyStone;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The SSE type is derived from the legacy UseServerSideEncryption flag
                            // only when it is None. At this point S3Options.Instance already holds
                            // the deserialized options, so any other stored type is kept.
                            if (TorbeRo.S3Client.Options.S3Options.Instance.SSEKeyType == S3Client.S3.ServerSideEncryption.None)
                            {
                                TorbeRo.S3Client.Options.S3Options.Instance.SSEKeyType = (serializer.AdvancedOptions.UseServerSideEncryption
                                    ? global::TorbeRo.S3Client.S3.ServerSideEncryption.MIVEVOPassphraseSSE
                                    : global::TorbeRo.S3Client.S3.ServerSideEncryption.None);
                            }

                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("5.0.3.66");

                                if (new Version(serializer.Version) <= from && AddonCatalog.EnterpriseCloudCheck())
                                {
                                    SetDefaultsForPro(serializer.AdvancedOptions);
                                }
                            }

                            // On every load, whatever the stored version, the decryption password
                            // is overwritten with the encryption password.
                            AdvancedOptions.Instance.DecryptionPassword = AdvancedOptions.Instance.EncryptionPassword;

                            // For files older than 3.0, a fixed Azure API version is written into
                            // the loaded Azure options.
                            if (!string.IsNullOrEmpty(serializer.Version) && new Version(serializer.Version) < new Version(3, 0))
                            {
                                serializer.AzureOptions.APIVersion = "2017-04-17";
                            }

                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("2.8.1.35");

                                if (new Version(serializer.Version) <= from && AddonCatalog.EnterpriseCloudCheck())
                                {
                                    // Besides the pro defaults, this gate also turns on parallel
                                    // upload in the Azure options.
                                    TorbeRo.AzureClient.Options.AzureOptions.Instance.UseParallelUpload = true;
                                    SetDefaultsForPro(serializer.AdvancedOptions);
                                }
                            }

                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("6.6.2.0");

                                if (new Version(serializer.Version) <= from)
                                {
                                    AdvancedOptions.Instance.AmazonRegionsURL = "https://regions.example/AmazonS3Regions.xml";
                                    AdvancedOptions.Instance.WasabiRegionsURL = "https://regions.example/WasabiRegions.xml";
                                    TorbeRo.AzureClient.Options.AzureOptions.Instance.APIVersion = "2021-12-02";
                                }
                            }

                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                var from = new Version("6.8");

                                if (new Version(serializer.Version) <= from)
                                {
                                    AdvancedOptions.Instance.AmazonEURegionsURL = "https://regions.example/AmazonEURegions.xml";
                                }
                            }

                            // In edition A, settings whose cloud type is not allowed are first
                            // collected and then removed in a second loop, not during the
                            // enumeration. Allowed Revera settings have their controllers replaced
                            // by a single controller built from the provider's default endpoint.
                            if (EditionFeatures.IsEditionA())
                            {
                                SettingsCollection exceptPersonalSettings = new SettingsCollection();
                                foreach (Settings current in serializer.SettingsCollection)
                                {
                                    if (EditionFeatures.GetAllowedTypes().Contains(current.CloudType))
                                    {
                                        if (current.CloudType == CloudType.Revera)
                                        {
                                            ((HGSTSettings)(ReveraSettings)current).Controllers = new[] { new TorbeRo.Client.Options.HGST.HGSTController(ProviderRegistry.GetProviders()[CloudType.Revera].GetDefaultEndpoint()) };
                                        }
                                    }
                                    else
                                    {
                                        exceptPersonalSettings.Add(current);

                                    }
                                }

                                foreach (var exceptSetting in exceptPersonalSettings)
                                {
                                    serializer.SettingsCollection.Remove(exceptSetting);
                                }
                            }

                            // A missing Version becomes Version(), which is 0.0, so OnLoaded sees
                            // the file as older than any stored version.
                            Version currentSerializerVersion;
                            if (!string.IsNullOrEmpty(serializer.Version))
                            {
                                currentSerializerVersion = new Version(serializer.Version);
                            }
                            else
                            {
                                currentSerializerVersion = new Version();
                            }

                            Version productVersion = OptionsFactory.GetProductVersion();
                            foreach (Settings setting in serializer.SettingsCollection)
                            {
                                // Each setting receives both the file's version and the running
                                // product version so it can apply its own migration.
                                setting.OnLoaded(currentSerializerVersion, productVersion);
                            }

                            return serializer;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogger.Error("Failed to read console settings", e);
                try
                {
                    // The backup name is the original file name plus a 14-digit local timestamp
                    // and ".bak". Moving the file away means the next Load finds no file and
                    // starts from defaults.
                    var fileBackupName = string.Format("{0}.{1:yyyyMMddHHmmss}.bak", fileName, DateTime.Now);
                    var oldFile = new FileInfo(fileName);
                    if (oldFile.Exists)
                    {
                        oldFile.MoveTo(fileBackupName);
                        ErrorLogger.Error("Bad settings file moved to {0}", fileBackupName);
                    }
                }
                catch (Exception ex)
                {
                    // A failed backup is only logged; the dialog below is still shown.
                    ErrorLogger.Error("Filed to create backup settings file", ex);
                }

                // Shown after every load failure; execution then continues past the finally block
                // to return a default Serializer.
                MessageBox.Show(null, Resources.strFailedToReadSettingsFile, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                FileGuard.StepHelper(fileName);
            }

            // Reached for a missing file or after a failure. A new instance has no constraints, so
            // its option getters return the current singletons.
            return new Serializer();

        }

        /// <summary>
        /// Only paths that start with '/' change: one trailing slash is removed, then all leading
        /// slashes. Examples: "/bucket/dir/" becomes "bucket/dir", "/" becomes "", and "a/" stays
        /// "a/".
        /// </summary>
        private static string FixNoBreadcumb(string path)
        {
            var result = path ?? "";

            if (result.StartsWith("/"))
            {
                if (result.EndsWith("/"))
                {
                    result = result.Substring(0, result.Length - 1);
                }

                result = result.TrimStart('/');
            }

            return result;
        }

        /// <summary>
        /// Writes settings to file
        /// </summary>
        /// <param name="target">The target class to send to file.</param>
        internal static void Save(Serializer target, String fileName)
        {
            ErrorLogger.Debug(string.Format(Resources.strLogSaveAppSettings, fileName));

            // Stamped before writing, so the next Load's version gates compare against this
            // product version.
            target.Version = OptionsFactory.GetProductVersion().ToString();

            try
            {
                FileGuard.CheckAndStepForHelper(fileName, null);
                // The target directory is created if it is missing, so a first save to a new
                // location works.
                var dirInfo = new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }

                // FileMode.Create truncates any existing file. Errors are only logged and not
                // rethrown, so callers get no failure signal.
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    XmlSerializer.Serialize(fs, target);
                }
            }
            catch (Exception e)
            {
                ErrorLogger.Error("Failed to save settings", e);
            }
            finally
            {
                FileGuard.StepHelper(fileName);
            }
        }

        /// <summary>
        /// Gets the master password the secrets are encrypted with.
        /// </summary>
        public string GetMasterPassword()
        {
            // Reads the static password on Settings, which is shared by every Serializer instance.
            return Settings.MasterPassword;
        }

        /// <summary>
        /// Sets the master password.
        /// </summary>
        /// <param name="masterPassword">The master password.</param>
        public void SetMasterPassword(string masterPassword)
        {
            // Skipped when preferences are excluded, because GeneralOptions is then null. A
            // non-empty password turns UseMasterPassword on and sets HashCode from a hash of a
            // fresh GUID string with the password. A null or empty password turns it off and
            // clears HashCode.
            if (this.GeneralOptions != null)
            {
                this.GeneralOptions.UseMasterPassword = !String.IsNullOrEmpty(masterPassword);
                this.GeneralOptions.HashCode = this.GeneralOptions.UseMasterPassword ? ConfigContentProcessor.Hash(Guid.NewGuid().ToString(), masterPassword) : null;
            }

            // Every setting's master-password state is cleared before the new static password is
            // set.
            foreach (var setting in this.SettingsCollection)
            {
                setting.ClearMasterPassword();
            }

            // Static, so the new password applies to all settings, not just those in this
            // instance.
            Settings.MasterPassword = masterPassword;
        }

        /// <summary>
        /// True by default, so a new or deserialized Serializer exposes every option. Only
        /// SetConstraints sets it to false.
        /// </summary>
        private bool m_savePreferences = true;
    } // end Serializer
}
