/*
 * Implements PowerShell cmdlets that change client settings and proxy options, list and strip
 * entries in a cloud item's access list, create and delete buckets, and rename or move cloud
 * items. Most option parameters write straight into the shared Settings or GlacierOptions.Instance
 * objects from their setters, so values take effect while PowerShell binds parameters, before
 * ProcessRecord runs. The access-list cmdlets share the CloudACE wrapper: Get-CloudItemACL emits
 * one per entry, and those objects can be piped into Remove-CloudItemPermission's ByACE parameter
 * set. Rename builds a MoveRenameCommandParameters object and hands it to the inherited
 * StartOperation. Move reuses CopyCloudItem's flow and changes only its command type, progress
 * text and parameters.
 */
namespace TorbeRo.Explorer.PSSnapIn.Commands {
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using TorbeRo.Base.HttpUtil;
    using TorbeRo.Base.Options;
    using TorbeRo.Client.Command;
    using TorbeRo.Client.IO;
    using TorbeRo.Client.Security;
    using TorbeRo.Explorer.PSSnapIn.Commands.Base;
    using TorbeRo.Explorer.PSSnapIn.Object;
    using TorbeRo.Explorer.PSSnapIn.Object.ACL;
    using TorbeRo.Explorer.PSSnapIn.Object.Connection;
    using TorbeRo.Explorer.PSSnapIn.Properties;
    using TorbeRo.S3Client.Options;

    /// <summary>
    ///     SetCloudOption Class is here to set options for the clouds
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "CloudOption")]
    public class SetCloudOption : BaseCmdlet {
        #region Fields

        /// <summary>
        /// An empty value means no manual proxy was asked for; ProcessRecord configures a manual
        /// proxy only when this is non-empty and ProxyAuto is not set.
        /// </summary>
        private string proxyAddress = string.Empty;

        /// <summary>
        /// This port is paired with ProxyAddress when -ProxyPort is omitted; it is ignored when no
        /// address is given or when ProxyAuto is used.
        /// </summary>
        private int proxyPort = 80;

        #endregion

        #region Public Properties

        /// <summary>
        /// The getter reports the enum name currently held in Settings, so it reflects earlier runs
        /// in the same session, not only this call's argument.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "PathRequestStyle",
            Mandatory = false)]
        [ValidateSet("path", "vhost")]
        public string PathStyle {
            get {
                return Settings.PathRequestStyle.ToString();
            }

            set {
                // The comparison ignores case, so "PATH" selects path style; every other value,
                // which ValidateSet limits to "vhost", selects vhost.
                if (string.Compare(value, RequestStyle.path.ToString(), true) == 0) {
                    Settings.PathRequestStyle = RequestStyle.path;
                }
                else {
                    Settings.PathRequestStyle = RequestStyle.vhost;
                }
            }
        }

        /// <summary>
        /// ProxyAuto wins over ProxyAddress in ProcessRecord: with both given, only the automatic
        /// proxy flags are set and the address and port are left untouched.
        /// </summary>
        [Parameter(Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ProxyAuto")]
        public SwitchParameter ProxyAuto { get; set; }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ProxyAddress",
            Position = 1,
            Mandatory = false)]
        public string ProxyAddress {
            get {
                return this.proxyAddress;
            }

            set {
                this.proxyAddress = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ProxyPort",
            Position = 2,
            Mandatory = false)]
        public int ProxyPort {
            get {
                return this.proxyPort;
            }

            set {
                this.proxyPort = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ProxyUser",
            Position = 3,
            Mandatory = false)]
        public string ProxyUser { get; set; }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ProxyPassword",
            Position = 4,
            Mandatory = false)]
        public string ProxyPassword { get; set; }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "CheckFileConsistency",
            Mandatory = false)]
        public bool CheckFileConsistency {
            get {
                return true;
            }

            set {
            }
        }

        /// <summary>
        /// Like most options here, the value goes into Settings at binding time, and ProcessRecord
        /// does not save it through SaveOptions.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "UseSSL",
            Mandatory = false)]
        public bool UseSSL {
            get {
                return Settings.UseSSL;
            }

            set {
                Settings.UseSSL = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ThreadCount",
            Position = 5,
            Mandatory = false)]
        public int ThreadCount {
            get {
                return Settings.AdvancedOptions.ThreadCount;
            }

            set {
                Settings.AdvancedOptions.ThreadCount = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "RetryAttempts",
            Position = 6,
            Mandatory = false)]
        public int RetryAttempts {
            get {
                return Settings.GeneralOptions.RetryAttempts;
            }

            set {
                Settings.GeneralOptions.RetryAttempts = value;
            }
        }

        /// <summary>
        /// The setting is stored under TimeBetweenRetryAttempts; RetryAttempts above sets how many
        /// retries use this interval.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "RetryInterval",
            Position = 7,
            Mandatory = false)]
        public int RetryInterval {
            get {
                return Settings.GeneralOptions.TimeBetweenRetryAttempts;
            }

            set {
                Settings.GeneralOptions.TimeBetweenRetryAttempts = value;
            }
        }

        /// <summary>
        /// ValidateSet accepts the lowercase spellings, and the setter maps them onto the enum by
        /// case-insensitive name comparison.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "PermissionsInheritance",
            Mandatory = false)]
        [ValidateSet("donotinherit", "onlyforcloudfront", "inheritall")]
        public string PermissionsInheritance {
            get {
                return Settings.CopyMoveOptions.PermissionsInheritance.ToString();
            }

            set {
                // "donotinherit" and "inheritall" match their enum names once case is ignored;
                // "onlyforcloudfront" matches neither test and reaches the final else branch.
                if (string.Compare(value, TorbeRo.Base.Options.PermissionsInheritance.DoNotInherit.ToString(), true) == 0) {
                    Settings.CopyMoveOptions.PermissionsInheritance = TorbeRo.Base.Options.PermissionsInheritance.DoNotInherit;
                }
                else if (string.Compare(value, TorbeRo.Base.Options.PermissionsInheritance.InheritAll.ToString(), true) == 0) {
                    Settings.CopyMoveOptions.PermissionsInheritance = TorbeRo.Base.Options.PermissionsInheritance.InheritAll;
                }
                else {
                    Settings.CopyMoveOptions.PermissionsInheritance = TorbeRo.Base.Options.PermissionsInheritance.OnlyForCloudFront;
                }
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "KeepExistingHeaders",
            Mandatory = false)]
        public bool KeepExistingHeaders {
            get {
                return Settings.CopyMoveOptions.KeepExistingHeaders;
            }

            set {
                Settings.CopyMoveOptions.KeepExistingHeaders = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "DoNotChangePermissionsForExisting",
            Mandatory = false)]
        public bool DoNotChangePermissionsForExisting {
            get {
                return Settings.CopyMoveOptions.DoNotChangePermissionsForExisting;
            }

            set {
                Settings.CopyMoveOptions.DoNotChangePermissionsForExisting = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "KeepExistingPemissionsOnCloudCopy",
            Mandatory = false)]
        public bool KeepExistingPemissionsOnCloudCopy {
            get {
                return Settings.CopyMoveOptions.KeepExistingPemissionsOnCloudCopy;
            }

            set {
                Settings.CopyMoveOptions.KeepExistingPemissionsOnCloudCopy = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "UseChunks",
            Mandatory = false)]
        public bool UseChunks {
            get {
                return Settings.UseChunks;
            }

            // Both the top-level flag and the AdvancedOptions copy are written, so the two stay in
            // step; the getter reads only the top-level one.
            set {
                Settings.UseChunks = value;
                Settings.AdvancedOptions.UseChunks = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "UseCompression",
            Mandatory = false)]
        public bool UseCompression {
            get {
                return Settings.UseCompression;
            }

            // Same pattern as UseChunks: the two copies of the compression flag get the same
            // value, and the getter returns the top-level one.
            set {
                Settings.UseCompression = value;
                Settings.AdvancedOptions.UseCompression = value;
            }
        }

        /// <summary>
        /// The value is passed through unchanged, with no range check, unlike the Glacier chunk
        /// size below.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ChunkSizeKB",
            Mandatory = false)]
        public long ChunkSizeKB {
            get {
                return Settings.AdvancedOptions.ChunkSizeKB;
            }

            set {
                Settings.AdvancedOptions.ChunkSizeKB = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ChunkTransparency",
            Mandatory = false)]
        public bool ChunkTransparency {
            get {
                return Settings.AdvancedOptions.ChunkTransparency;
            }

            set {
                Settings.AdvancedOptions.ChunkTransparency = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "GlacierRetrievalRateLimitType",
            Mandatory = false)]
        [ValidateSet("No", "Specified")]
        public GlacierRetrievalRateLimits GlacierRetrievalRateLimitType {
            get {
                return default(GlacierRetrievalRateLimits);
            }

            set {
                GlacierOptions.Instance.RetrievalRateLimitType = value;
            }
        }

        /// <summary>
        /// The getter converts the stored byte count to megabytes by integer division, so 8388608
        /// bytes reads back as 8.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "GlacierChunkSizeMB",
            Mandatory = false)]
        public long GlacierChunkSizeMB {
            get {
                return GlacierOptions.Instance.ChunkSize / 1024 / 1024;
            }

            set {
                // Zero and negative sizes are rejected before the power-of-two check, because that
                // loop never runs for values below 2.
                if (value < 1) {
                    throw new ArgumentException(Resources.strIncorrectChunkSize);
                }

                // The loop halves the value and fails on any odd intermediate, so only powers of
                // two pass. 8 goes 8, 4, 2, all even, and is accepted. 12 goes 12, 6, 3 and throws
                // at 3. 1 skips the loop and is accepted.
                for (var val_ = value; val_ >= 2; val_ = val_ / 2) {
                    if (val_ % 2 != 0) {
                        throw new ArgumentException(Resources.strGlacierChunkSizeMustBe);
                    }
                }

                // The size is stored in bytes; the multiplication is done in long, so 8 becomes
                // 8388608.
                GlacierOptions.Instance.ChunkSize = value * 1024 * 1024;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "GlacierParallelUpload",
            Mandatory = false)]
        public bool GlacierParallelUpload {
            get {
                return GlacierOptions.Instance.UseParallelUpload;
            }

            set {
                GlacierOptions.Instance.UseParallelUpload = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "GlacierPeakRetrievalRateLimit",
            Mandatory = false)]
        public double GlacierPeakRetrievalRateLimit {
            get {
                return GlacierOptions.Instance.PeakRetrievalRateLimit;
            }

            set {
                GlacierOptions.Instance.PeakRetrievalRateLimit = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the proxy options are applied and saved here, because the other parameters already
        /// wrote Settings in their setters. When neither ProxyAuto nor ProxyAddress is given,
        /// nothing is saved.
        /// </summary>
        protected override void ProcessRecord() {
            if (this.ProxyAuto.ToBool()) {
                // Both UseProxy and UseIEProxy are set, and the manual address, port and
                // credentials already in Settings are left as they were.
                Settings.Proxy.UseProxy = true;
                Settings.Proxy.UseIEProxy = true;
                Settings.Proxy.SaveOptions();
            }
            else if (!string.IsNullOrEmpty(this.proxyAddress)) {
                Settings.Proxy.UseProxy = true;
                Settings.Proxy.ProxyAddress = this.proxyAddress;
                Settings.Proxy.ProxyPort = this.proxyPort;

                // Credentials are recorded only when a user name is given; the password is copied
                // as supplied, even if it is null. Omitting the user leaves any credentials stored
                // earlier in place.
                if (!string.IsNullOrEmpty(this.ProxyUser)) {
                    Settings.Proxy.UserName = this.ProxyUser;
                    Settings.Proxy.Password = this.ProxyPassword;
                    Settings.Proxy.UseCredentials = true;
                }

                // Saving happens only in the branches that changed proxy settings.
                Settings.Proxy.SaveOptions();
            }
        }

        #endregion
    }

    /// <summary>
    ///     RemoveCloudItemPermission class is here to remove cloud ACE
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "CloudItemPermission")]
    public class RemoveCloudItemPermission : BaseCmdlet {
        #region Fields

        /// <summary>
        /// These flags back the switch parameters. ProcessRecord clears a right on the entry only
        /// when its flag is true; rights whose switches are absent stay as they were.
        /// </summary>
        private bool removeUser;

        private bool write;

        private bool writeACP;

        private bool read;

        private bool readACP;

        private bool full;

        #endregion

        #region Public Properties

        /// <summary>
        /// Item and UserName make up one parameter set. In the other set the item comes from the
        /// piped CloudACE instead.
        /// </summary>
        [Parameter(ParameterSetName = "ByItemAndUserName",
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Item",
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public CloudItem Item { get; set; }

        [Parameter(ParameterSetName = "ByItemAndUserName", Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "UserName",
            Mandatory = true,
            ValueFromPipeline = false)]
        [ValidateNotNullOrEmpty]
        public string UserName { get; set; }

        /// <summary>
        /// This matches the objects that Get-CloudItemACL writes, so its output can be piped
        /// straight in.
        /// </summary>
        [Parameter(ParameterSetName = "ByACE", Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ACE",
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public CloudACE CloudACE { get; set; }

        /// <summary>
        /// RemoveUser belongs only to the by-name set: it drops the whole principal instead of
        /// clearing single rights.
        /// </summary>
        [Parameter(ParameterSetName = "ByItemAndUserName",
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "RemoveUser")]
        public SwitchParameter RemoveUser {
            get {
                return this.removeUser;
            }

            set {
                this.removeUser = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Write")]
        public SwitchParameter Write {
            get {
                return this.write;
            }

            set {
                this.write = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "WriteACP")]
        public SwitchParameter WriteACP {
            get {
                return this.writeACP;
            }

            set {
                this.writeACP = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Read")]
        public SwitchParameter Read {
            get {
                return this.read;
            }

            set {
                this.read = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "ReadACP")]
        public SwitchParameter ReadACP {
            get {
                return this.readACP;
            }

            set {
                this.readACP = value;
            }
        }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "FullControl")]
        public SwitchParameter FullControl {
            get {
                return this.full;
            }

            set {
                // Setting FullControl also writes the four single-right flags, so -FullControl
                // clears Read, ReadACP, Write and WriteACP as well as FullControl itself.
                this.full = value;
                this.read = value;
                this.readACP = value;
                this.write = value;
                this.writeACP = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method first finds the entry to change, from the named user or from the piped ACE,
        /// then clears the selected rights and saves the item's permissions.
        /// </summary>
        protected override void ProcessRecord() {
            CloudClientACE toRemove = null;

            switch (this.ParameterSetName) {
                case "ByItemAndUserName":
                    // The search stops at the first entry whose UserName matches exactly, with
                    // case taken into account: "alice" does not find an entry stored as "Alice".
                    foreach (var ace in this.Item.Item.GetPermissions()) {
                        if (string.Compare(ace.UserName, this.UserName, false) == 0) {
                            toRemove = ace;
                            break;
                        }
                    }

                    // A missing user produces a non-terminating ObjectNotFound error and returns
                    // before anything is saved, so the pipeline goes on with the next input.
                    if (toRemove == null) {
                        var message = string.Format(Resources.messageACENotExists, this.UserName);
                        this.WriteError(new ErrorRecord(new Exception(message), message, ErrorCategory.ObjectNotFound,
                            this.UserName));
                        return;
                    }

                    // With RemoveUser the principal is removed and saved at once; the single-right
                    // switches are not looked at and nothing is written to the pipeline.
                    if (this.removeUser) {
                        this.Item.Item.GetPermissions().RemovePrincipal(this.UserName);
                        this.Item.Item.GetPermissions().Save();
                        return;
                    }

                    break;

                case "ByACE":
                    // Item is replaced with the item the ACE belongs to, so the Save and output
                    // below work on that item.
                    toRemove = this.CloudACE.Ace;
                    this.Item = this.CloudACE.Item;
                    break;

                default:
                    break;
            }

            // Each selected right is set to false on the entry. If no switch is given, nothing
            // changes, but Save below still runs.
            if (this.full) {
                toRemove.FullControl = false;
            }

            if (this.read) {
                toRemove.Read = false;
            }

            if (this.readACP) {
                toRemove.ReadACP = false;
            }

            if (this.write) {
                toRemove.Write = false;
            }

            if (this.writeACP) {
                toRemove.WriteACP = false;
            }

            this.Item.Item.GetPermissions().Save();

            // In the ByACE set the piped wrapper, whose entry has just been changed, is written
            // back out. In the by-name set a new wrapper pairs the item with the changed entry.
            if (this.CloudACE != null) {
                this.WriteObject(this.CloudACE);
            }
            else {
                this.WriteObject(new CloudACE(this.Item, toRemove));
            }
        }

        #endregion
    }

    /// <summary>
    /// Writes one CloudACE per entry returned by GetPermissions. Each entry is paired with its item
    /// so it can later be saved through Remove-CloudItemPermission. An item with no entries writes
    /// nothing.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "CloudItemACL")]
    public class GetCloudItemAcl : BaseCmdlet {
        #region Public Properties

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Item",
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public CloudItem Item { get; set; }

        #endregion

        #region Methods

        protected override void ProcessRecord() {
            foreach (var ace in this.Item.Item.GetPermissions()) {
                this.WriteObject(new CloudACE(this.Item, ace));
            }
        }

        #endregion
    }

    /// <summary>
    /// Deletes a bucket after CanContinue approves. The bucket is found by name through a
    /// connection or given directly as a folder object. Force stores its value in the inherited
    /// forceinternal field.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "CloudBucket")]
    public class RemoveCloudBucket : BaseCmdlet {
        #region Public Properties

        [Parameter(ParameterSetName = "DeleteByConnectionAndName",
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Connection",
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public BaseCloudConnection Connection { get; set; }

        [Parameter(ParameterSetName = "DeleteByConnectionAndName", Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "BucketName",
            Mandatory = true)]
        public string Name { get; set; }

        [Parameter(ParameterSetName = "DeleteByBucketObject",
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Bucket",
            Position = 0,
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public CloudFolder Bucket { get; set; }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Force")]
        public SwitchParameter Force {
            get {
                return this.forceinternal;
            }

            set {
                this.forceinternal = value;
            }
        }

        #endregion

        #region Methods

        protected override void ProcessRecord() {
            // Nothing is deleted unless CanContinue returns true for the removal question.
            if (this.CanContinue(Resources.questionRemoveBucket)) {
                switch (this.ParameterSetName) {
                    case "DeleteByConnectionAndName":
                        // In the by-name set the bucket is looked up on the connection first, and
                        // its Folder is then deleted as in the object set.
                        var bucket = this.Connection.GetBucket(this.Name);
                        bucket.Folder.Delete();
                        break;
                    case "DeleteByBucketObject":
                        this.Bucket.Folder.Delete();
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }

    [Cmdlet(VerbsCommon.New, "CloudBucket")]
    public class NewCloudBucket : BaseCmdlet {
        #region Fields

        private string name;

        /// <summary>
        /// "US" is used when -Location is omitted; ValidateSet on Location limits other values to
        /// the listed region names.
        /// </summary>
        private string location = "US";

        #endregion

        #region Public Properties

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "Connection",
            Mandatory = true,
            ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public BaseCloudConnection Connection { get; set; }

        [Parameter(Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "FolderName",
            Mandatory = true)]
        public string Name {
            get {
                return this.name;
            }

            set {
                this.name = value;
            }
        }

        [Parameter(Position = 1,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "BucketLocation",
            Mandatory = false)]
        [ValidateSet("US", "EU",
            "us-east-1", "us-west-2", "us-west-1",
            "eu-west-1", "eu-central-1",
            "ap-northeast-1", "ap-southeast-2", "ap-northeast-2",
            "ap-southeast-1",
            "sa-east-1"
        )]

        public string Location {
            get {
                return this.location;
            }

            set {
                this.location = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A failure in CreateBucket becomes a non-terminating OperationStopped error targeted at
        /// the bucket name. Only the message text is kept, because a new Exception is built from
        /// ex.Message and the original exception is not attached.
        /// </summary>
        protected override void ProcessRecord() {
            try {
                this.WriteObject(this.Connection.CreateBucket(this.Name, this.Location));
            }
            catch (Exception ex) {
                this.WriteError(new ErrorRecord(new Exception(ex.Message), ex.Message, ErrorCategory.OperationStopped,
                    this.Name));
            }
        }

        #endregion
    }

    /// <summary>
    /// Renames one item in the current folder by running a Rename command through the AWS command
    /// factory.
    /// </summary>
    [Cmdlet(VerbsCommon.Rename, "CloudItem")]
    public class RenameCloudItem : BaseFolderOperationCmdlet {
        #region Public Properties

        /// <summary>
        /// Name is stored in the inherited Filter, so GetItems selects items in the current folder
        /// by this value.
        /// </summary>
        [Parameter(Position = 0,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "FileName",
            Mandatory = true)]
        public string Name {
            get {
                return this.Filter;
            }

            set {
                this.Filter = value;
            }
        }

        [Parameter(Position = 1,
            HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "NewName",
            Mandatory = true)]
        public string NewName { get; set; }

        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
            HelpMessageResourceId = "SourceSseCustomerKey",
            Mandatory = false)]
        [Alias("SrcSseKey")]
        public byte[] SourceSseCustomerKey { get; set; }

        #endregion

        #region Methods

        protected override void ProcessRecord() {
            var items = this.GetItems();
            // Exactly one match is needed: a name that matches nothing, or a filter that matches
            // two items, gives an ObjectNotFound error and no rename.
            if (items.Count != 1) {
                var message = string.Format(Resources.messageNotFound, this.Name);
                this.WriteError(new ErrorRecord(new Exception(message), message, ErrorCategory.ObjectNotFound, this.Name));
                return;
            }

            var tobeMoved = new List<StorageItem>();
            tobeMoved.Add(items[0]);

            // RenameArgs pairs the new name with the one selected item, while the list above
            // carries the same item as the command's input.
            var arg = new RenameArgs(this.NewName, items[0]);
            var argSse = new SseArgs();
            // The source and destination keys both come from SourceSseCustomerKey, so the renamed
            // object is written with the same customer key it is read with.
            argSse.SourceSseKey = SseValidationHelper.ValidateSseKeyParameter(this.SourceSseCustomerKey);
            argSse.DestinationSseKey = SseValidationHelper.ValidateSseKeyParameter(this.SourceSseCustomerKey);
            arg.SetSseParameters(argSse);

            var parameters = new MoveRenameCommandParameters(tobeMoved, CommandType.Rename, arg);

            // The current folder is both source and destination, so the item stays where it is and
            // only its name changes.
            parameters.AddDestinationItem(this.Folder.Folder);
            parameters.AddSourceFolder(this.Folder.Folder);
            // The copy sub-command gets the new name as its target.
            parameters.SetCopyCloudFileSubCommand(this.NewName);

            // The finished parameter object goes to the inherited operation runner, which uses the
            // factory and progress message below.
            this.StartOperation(parameters);
        }

        #endregion

        /// <summary>
        /// This override chooses the factory that builds the Rename command.
        /// </summary>
        protected override CommandFactory GetCommandFactory() {
            return AWSCommandFactory.GetInstance();
        }

        /// <summary>
        /// This override gives the progress text shown while the rename runs.
        /// </summary>
        protected override string GetProgressMessage() {
            return Resources.strRenameProgress;
        }
    }

    /// <summary>
    /// Moves items by reusing CopyCloudItem's flow. Only the progress text, the command type and
    /// the parameter object differ from a copy.
    /// </summary>
    [Cmdlet(VerbsCommon.Move, "CloudItem")]
    public class MoveCloudItem : CopyCloudItem {
        #region Protected Methods

        protected override string GetProgressMessage() {
            return Resources.OperationMoveInProgress;
        }

        protected override CommandType GetComandType() {
            return CommandType.Move;
        }

        /// <summary>
        /// The parameters are built like a copy's: headers from GetHeaders and settings from
        /// GetSpecificParameters are filled into a new CopyParameters. The Move command type
        /// returned above is what makes the operation a move.
        /// </summary>
        protected override object GetParameters() {
            var param = new CopyParameters();
            param.FillHeaders(this.GetHeaders());
            param.FillParameters(this.GetSpecificParameters());

            return param;
        }

        #endregion
    }
}
