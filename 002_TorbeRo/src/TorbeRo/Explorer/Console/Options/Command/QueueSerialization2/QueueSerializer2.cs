/*
 * Persists the command manager's queues to an XML file and restores them. GetQueueSerializer
 * snapshots each queue's serializable commands into items, and Save writes the result. Load reads
 * it back, and SetQueueSerializer turns the items into commands and adds them to a manager, queue
 * by queue in their saved order. The XmlInclude list names the concrete item types the
 * XmlSerializer may meet under the base item type; an item of an unlisted type cannot be written
 * or read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TorbeRo.AzureClient.AzureFiles.Command.SerializationItems;
using TorbeRo.AzureClient.Command.SerializationItems;
using TorbeRo.AzureClient.OneDrive.Command.SerializationItems;
using TorbeRo.Client.Backblaze.Command.SerializationItems;
using TorbeRo.Client.Command;
using TorbeRo.Client.Command.SerializationItems;
using TorbeRo.Client.FTPEldos.Command.SerializationItems;
using TorbeRo.Client.SFTPClient.Command.SerializationItems;
using TorbeRo.GoogleClient.Command.SerializationItems;
using TorbeRo.GoogleClient.GDocs.Command.SerializationItems;
using TorbeRo.S3Client.AmazonCloudDrive.Command.SerializationItems;
using TorbeRo.S3Client.Glacier.Command;
using TorbeRo.S3Client.Glacier.Command.SerializationItems;

namespace TorbeRo.Explorer.Console.Options.Command.QueueSerialization2
{
    [XmlType("QueueSerializer2")]
    [XmlInclude(typeof(CommandGlacierGetInventoryQueueSerializationItem))]
    [XmlInclude(typeof(CommandGlacierCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandSourceDeleteQueueSerializationItem))]
    [XmlInclude(typeof(CommandCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandSFTPCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandFTPEldosCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandAzureFSCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandOneDriveCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandOneDriveGetSizeQueueSerializationItem))]
    [XmlInclude(typeof(CommandAzureCopyQueueSerializationItem))]
    [XmlInclude(typeof(GlacierArchiveSaveObject))]
    [XmlInclude(typeof(CommandAmazonCloudDriveCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandB2CopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandGDocsCopyQueueSerializationItem))]
    [XmlInclude(typeof(CommandGoogleCopyQueueSerializationItem))]
    public class QueueSerializer2
    {
        public QueueSerializer2()
        {
            Queues = new List<Queue>();
        }

        [XmlArray("Queues")]
        [XmlArrayItem("Queue", typeof(Queue))]
        public List<Queue> Queues { get; set; }

        /// <summary>
        /// Creates the target directory if needed and overwrites any existing file. Errors are
        /// logged and swallowed, so the caller is not told when saving fails.
        /// </summary>
        internal static void Save(QueueSerializer2 target, string fileName)
        {
            try
            {
                var di = new DirectoryInfo(Path.GetDirectoryName(fileName));
                if (!di.Exists)
                {
                    di.Create();
                }

                var serializer = new XmlSerializer(typeof(QueueSerializer2));
                using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    serializer.Serialize(stream, target);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Error("Failed to save queue", ex);
            }
        }

        /// <summary>
        /// Deserializes the saved queues.
        /// </summary>
        /// <param name="fileName">From where load</param>
        /// <returns>Queue serializer, or null</returns>
        public static QueueSerializer2 Load(string fileName)
        {
            try
            {
                FileInfo fi = new FileInfo(fileName);
                if (fi.Exists)
                {
                    // Returns null both when the file does not exist and when reading or
                    // deserializing fails, so callers must treat null as meaning there are no
                    // saved queues.
                    using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var serializer = new XmlSerializer(typeof(QueueSerializer2));
                        return (QueueSerializer2)serializer.Deserialize(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Error("Failed to load queue", ex);
            }
            return null;
        }

        public static QueueSerializer2 GetQueueSerializer(CommandManager manager)
        {
            var target = new QueueSerializer2();
            foreach (var item in manager.GetQueues())
            {
                // Every manager queue gets a Queue entry even if none of its commands qualifies,
                // so the saved queue count matches the manager's.
                var serializerQueue = new Queue();
                target.Queues.Add(serializerQueue);

                // Iterates over a ToArray copy of the items. Only SerializableCommand instances
                // that contain no block command are saved; all others are skipped without a log
                // entry.
                foreach (var queueCommand in item.GetItems().ToArray())
                {
                    var command = queueCommand.Command as SerializableCommand;
                    if (command != null && !command.ContainsBlockCommand())
                    {
                        var serItem = command.CreateSerializationItem(OptionsFactory.Factory.Instances);
                        // A command that produces no item is logged and skipped. A command whose
                        // item fails to initialise is logged with its key, and the exception is
                        // rethrown, aborting the whole snapshot.
                        if (serItem == null)
                        {
                            ErrorLogger.Warn("Serialization item for command {0} was not generated", command);
                            continue;
                        }
                        try
                        {
                            command.InitSerializationItem(serItem);
                            serializerQueue.QueueItems.Add(serItem);
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.Error("QUEUE SERIALIZER 2 ERROR: {0}", queueCommand.Command.CommandKey);
                            ErrorLogger.Error("QUEUE SERIALIZER 2 EXCPT: {0}", ex.Source);
                            throw;
                        }
                    }
                }
            }
            return target;
        }

        public static void SetQueueSerializer(CommandManager manager, QueueSerializer2 serializer, CancelToken cancelable)
        {
            if (serializer != null)
            {
                foreach (Queue queue in serializer.Queues)
                {
                    List<BaseCloudCommand> list = new List<BaseCloudCommand>();
                    foreach (var serializerQueueItem in queue.QueueItems)
                    {
                        // Cancellation is checked before each item and ends this queue's loop. The
                        // check below then discards the partly built list and stops before later
                        // queues; queues added earlier stay in the manager.
                        if (cancelable != null && cancelable.IsCanceled())
                        {
                            break;
                        }

                        // Items that restore to null are dropped. A result that is not a
                        // BaseCloudCommand makes the cast throw InvalidCastException.
                        var command = (BaseCloudCommand)serializerQueueItem.ToQueueSerializable(OptionsFactory.Factory.Instances, cancelable);
                        if (command != null)
                        {
                            list.Add(command);
                        }
                    }

                    if (cancelable != null && cancelable.IsCanceled())
                    {
                        break;
                    }

                    // Empty lists are not added, so a queue whose items all failed to restore
                    // disappears.
                    if (list.Count > 0)
                    {
                        manager.AddCommand(list, 0, list.Count, true);
                    }
                }
            }
        }
    }
}
