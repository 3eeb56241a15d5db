/*
 * Runs one folder synchronization from the piped Folder to Destination and blocks the cmdlet until
 * it finishes. ProcessRecord builds SyncSettings from the switches, GetHeaders and GetFilter, and
 * wraps them in a CopyArgument. StartOperation then adopts that argument's queue, subscribes to
 * its events and hands the argument to CommandManager with the destination's command factory. The
 * queue event handlers only record state: the wait flag, the analysis/copy mode, the current path
 * and a lock-guarded error list. A polling loop reads that state every 100 ms to write progress
 * records and to turn collected errors into warnings.
 */
using System;
using System.Management.Automation;
using System.Threading;
using System.Collections.Generic;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.Compare;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Properties;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
    [Cmdlet(VerbsCommon.Copy, "CloudSyncFolders")]
    public class CopyCloudSyncFolders : BaseCmdlet
    {
        #region variables

        /// <summary>
        /// Starts true so that early progress records show the analysis message rather than copy
        /// counts before any item has finished.
        /// </summary>
        private bool syncInProgress = true;
        /// <summary>
        /// The polling loop in StartOperation spins while this is true; the completed, cancelling
        /// and progress handlers clear it.
        /// </summary>
        private bool waitForComplete = true;
        /// <summary>
        /// This empty queue is replaced by the argument's queue in StartOperation; until then the
        /// count properties read from it.
        /// </summary>
        private CommandQueue queue = new CommandQueue();
        /// <summary>
        /// Lock object for m_exceptions, which the status handler fills and ThrowErrors drains.
        /// </summary>
        private readonly object syncObject = new object();
        private readonly List<Exception> m_exceptions = new List<Exception>();
        /// <summary>
        /// Path of the last finished item that is not the sync command itself; it appears in the
        /// copy progress message.
        /// </summary>
        protected string CurrentObject;
        /// <summary>
        /// Backing field for Destination; ProcessRecord and GetHeaders read it directly.
        /// </summary>
        private CloudFolder destination;

        #endregion

        #region cmdlet overrides

        protected override void ProcessRecord()
        {
            // Content comparison is refused outside Pro mode before any settings are built, so
            // nothing is queued.
            if (!Recognizer.Pro)
            {
                if (CompareByContent.ToBool())
                {
                    throw new Exception(Resources.strUseMD5OnlyInPro);
                }
            }

            // Direction is Bidirectional only when that switch is set, otherwise LeftToRight, and
            // MissingOnly drives QuickSync. GetHeaders may return null, and GetFilter throws when
            // both file lists are given, which aborts before anything runs.
            var settings = new SyncSettings
                               {
                                   Direction = Bidirectional.ToBool() ? CompareDirection.Bidirectional : CompareDirection.LeftToRight, 
                                   FolderLeft = Folder.Folder,
                                   FolderRight = destination.Folder,
                                   UseMD5 = CompareByContent.ToBool(),
                                   IncludeSubfolders = IncludeSubfolders.ToBool(),
                                   DeleteOnTarget = DeleteOnTarget.ToBool(),
                                   QuickSync = MissingOnly.ToBool(),
                                   Headers = GetHeaders(),
                                   Filter = GetFilter()
                               };

            var commandArg = new CopyArgument(CommandType.SyncFolders, null);
            commandArg.SetSource(Folder.Folder);
            commandArg.SetDestination(destination.Folder);
            commandArg.SetSyncSettings(settings);

            // Does not return until the queue completes, cancels or runs out of pending work.
            StartOperation(commandArg);            
        }

        /// <summary>
        /// The destination folder supplies the factory that StartOperation uses to run the sync
        /// command.
        /// </summary>
        protected override CommandFactory GetCommandFactory()
        {
            return Destination.GetCommandFactory();
        }

        #endregion

        #region parameters

        /// <summary>
        /// Gets or sets the Folder parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Folder", Mandatory = true, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public CloudFolder Folder
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Destination parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Destination", Mandatory = true)]
        public CloudFolder Destination
        {
            get
            {
                return destination;
            }

            set
            {
                destination = value;
            }
        }

        /// <summary>
        /// Gets or sets the Bidirectional parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Bidirectional")]
        public SwitchParameter Bidirectional
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the DeleteOnTarget parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "DeleteOnTarget")]
        public SwitchParameter DeleteOnTarget
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IncludeSubfolders parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "IncludeSubfolders")]
        public SwitchParameter IncludeSubfolders
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the CompareByContent parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "CompareByContent")]
        public SwitchParameter CompareByContent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the MissingOnly parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "MissingOnly")]
        public SwitchParameter MissingOnly
        {
            get;
            set;
        }

        #endregion

        #region helper parameter

        /// <summary>
        /// Gets or sets the StorageClass parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [ValidateSet( "rrs", "standard", "standard_ia")]
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "StorageClass", Mandatory = false)]
        public string StorageClass
        {
            get;
            set;
        }

        /// <summary>
        /// Gest or sets the UseServerSideEncryption parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "UseSSE", Mandatory = false)]
        [Alias("sse")]
        public SwitchParameter UseServerSideEncryption
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IncludeFiles parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "IncludeFiles", Mandatory = false)]
        public string IncludeFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ExcludeFiles parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "ExcludeFiles", Mandatory = false)]
        public string ExcludeFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ExcludeFolders parameter of the CopyCloudSyncFolders command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "ExcludeFolders", Mandatory = false)]
        public string ExcludeFolders
        {
            get;
            set;
        }
        #endregion

        #region private members

        /// <summary>
        /// Sums the success, warning/skipped, pending/failed and running counts, leaving cancelled
        /// items out. For example, 3 + 1 + 2 + 1 gives 7, which becomes the total in the copy
        /// progress message.
        /// </summary>
        protected int TotalObjects => queue.SuccessCount + queue.WarningOrSkippedCount + queue.PendingOrFailedCount + queue.RunningCount;

        protected int SuccessCount { get { return queue.SuccessCount;} }
        protected int WarningCount { get { return queue.WarningOrSkippedCount; } }
        protected int Progress { get { return queue.GetProgress(); } }

        /// <summary>
        /// The queue is swapped and the handlers are attached before RunCommand, so events raised
        /// by the running command reach this cmdlet.
        /// </summary>
        protected void StartOperation(CopyArgument arg)
        {
            queue = arg.Queue;
            waitForComplete = true;

            queue.ProgressChanged += queue_ProgressChanged;
            queue.StatusChanged += queue_StatusChanged;
            queue.QueueCompleted += queue_QueueCompleted;
            queue.Cancelling += queue_Cancelling;
            CommandManager.Instance.RunCommand(GetCommandFactory(), arg, true);

            // Progress and warnings are written only from this loop, on the thread running
            // ProcessRecord, and never from inside the event handlers.
            while (waitForComplete)
            {
                WriteProgress();
                ThrowErrors();
                Thread.Sleep(100);
            }

            // A last drain catches errors recorded between the final poll and completion.
            ThrowErrors();
        }

        /// <summary>
        /// Cancelling ends the wait just as completion does; errors already collected are still
        /// written by the final drain.
        /// </summary>
        private void queue_Cancelling(object sender, EventArgs e)
        {
            waitForComplete = false;
        }

        private void queue_QueueCompleted(object sender, EventArgs e)
        {
            waitForComplete = false;
        }

        /// <summary>
        /// Only items that reach Fail, Warning or Success count, and their LastError is recorded
        /// when it is not null. A finished SyncFolders item keeps the progress in analysis mode.
        /// Any other item switches it to copy mode and records that item's path.
        /// </summary>
        private void queue_StatusChanged(object sender, QueueItemStatusChangedEventArgs e)
        {
            if (e != null && e.GetQueueItem() != null && e.GetQueueItem().Command != null && e.GetQueueItem().Status.In(CommandQueue.QueueItemStatus.Fail, CommandQueue.QueueItemStatus.Warning, CommandQueue.QueueItemStatus.Success))
            {
                AddError(e.GetQueueItem().Command.LastError);

                if (e.GetQueueItem().Command.CommandType == CommandType.SyncFolders) // sync folders do reporting
                {
                    syncInProgress = true;
                    return;
                }

                syncInProgress = false;
                if (e.GetQueueItem().Command.GetCopyInfo() != null)
                {
                    CurrentObject = e.GetQueueItem().Command.GetCopyInfo().GetPath();
                }
            }
        }

        private void queue_ProgressChanged(object sender, QueueProgressChangedEventArgs e)
        {
            // Ends the wait when nothing is pending or failed but some items were cancelled or
            // skipped. For example, 0 pending and 2 cancelled stops the loop even without
            // QueueCompleted.
            if (queue.PendingOrFailedCount == 0 && queue.CancelledOrSkippedCount != 0) // nothing left to sync
            {
                waitForComplete = false;
            }
        }

        /// <summary>
        /// A null error is ignored, so items that finished without an error add nothing.
        /// </summary>
        private void AddError(Exception exc)
        {
            if (exc == null)
            {
                return;
            }

            lock (syncObject)
            {
                m_exceptions.Add(exc);
            }
        }

        /// <summary>
        /// Reports each collected error as a warning instead of throwing. The unlocked count check
        /// is only a quick exit, and removal happens under the lock. Walking backwards keeps
        /// RemoveAt from shifting unvisited entries, so the warnings come out newest first.
        /// </summary>
        private void ThrowErrors()
        {
            if (m_exceptions.Count == 0)
            {
                return;
            }

            lock (syncObject)
            {
                for (int i = m_exceptions.Count - 1; i >= 0; i--)
                {
                    WriteWarning(m_exceptions[i].Message);
                    m_exceptions.RemoveAt(i);
                }
            }
        }

        protected void WriteProgress()
        {
            // The activity text is the analysis message while syncInProgress is set; otherwise it
            // is the copy message with the success count, the total and the current path. The
            // status line shows the queue's progress percentage.
            var progress = new ProgressRecord(0, syncInProgress ? Resources.strAnalyseSyncFolders : string.Format(Resources.OperationCopyInProgress, SuccessCount, TotalObjects, CurrentObject), string.Format(Resources.percentDone, Progress));
            WriteProgress(progress);
        }

        /// <summary>
        /// Returns null when neither storage class nor encryption is requested. The storage class
        /// string is converted and added as the storage-class header. The AES256 encryption header
        /// is added only when the destination uses S3Settings; otherwise a warning is written. So
        /// with only -sse on a non-S3 destination, an empty header set is returned.
        /// </summary>
        protected HttpHeaders GetHeaders()
        {
            if (StorageClass == null && !UseServerSideEncryption)
            {
                return null;
            }

            var headers = new HttpHeaders();

            if (StorageClass != null)
            {
                var sc = CopyCloudItem.StringToStorageClass(StorageClass);

                var name = HttpRequestHeaders.AmazonStorageClass;
                headers.Add(name, new HttpFileHeader(name, sc.ToString()));
            }

            if (UseServerSideEncryption)
            {
                if (destination.Folder.GetSettings() is S3Settings)
                {
                    headers[HttpRequestHeaders.AmazonEncryption] = new HttpFileHeader(HttpRequestHeaders.AmazonEncryption, HttpRequestHeaders.AmazonEncryptionAes256);
                }
                else
                {
                    WriteWarning("Destination cloud storage doesn't support Server Side Encryption");
                }
            }
            return headers;
        }

        /// <summary>
        /// The include and exclude file lists cannot both be given. Each list is split on ';' with
        /// empty entries dropped, so "*.jpg;;*.png" yields two filters. Folder exclusions combine
        /// with either list, and with no options an empty filter is returned.
        /// </summary>
        protected SyncFilter GetFilter()
        {
            var filter = new SyncFilter();

            if (!String.IsNullOrEmpty(IncludeFiles) && !String.IsNullOrEmpty(ExcludeFiles))
            {
                throw new Exception(Resources.strOnlyOneFilter);
            }

            if (!String.IsNullOrEmpty(IncludeFiles))
            {
                filter.FilterType = FilterTypes.IncludeItems;
                filter.Filters.AddRange(IncludeFiles.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }

            if (!String.IsNullOrEmpty(ExcludeFiles))
            {
                filter.FilterType = FilterTypes.ExcludeItems;
                filter.Filters.AddRange(ExcludeFiles.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }

            if (!String.IsNullOrEmpty(ExcludeFolders))
            {
                filter.ExcludeFolderList.AddRange(ExcludeFolders.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }

            return filter;
        }
        #endregion
    }
}
