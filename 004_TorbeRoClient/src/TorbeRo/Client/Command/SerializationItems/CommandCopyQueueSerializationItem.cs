using System;
using System.Collections.Generic;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command.SerializationItems
{
    [Serializable]
    public class CommandCopyQueueSerializationItem : QueueSerializationItemBase
    {
        public CommandType Type { get; set; }

        public string SourceAccount { get; set; }

        public string Source { get; set; }

        public bool IsFolder { get; set; }

        public string DestinationAccount { get; set; }

        public string Destination { get; set; }

        internal void Init(CommandType type, StorageItem source, StorageFolder destination)
        {
            Type = type;
            SourceAccount = source.GetSettings().Name;
            Source = source.GetFullPath();
            IsFolder = source is StorageFolder;
            DestinationAccount = destination.GetSettings().Name;
            Destination = destination.GetFullPath();
        }

        public override object ToQueueSerializable(AccountList accounts, CancelToken cancelToken)
        {
            Cloud cloud = accounts.Find(SourceAccount);
            StorageFolder destination = accounts.Find(DestinationAccount).GetFolder(Destination, true);
            StorageItem source = IsFolder ? (StorageItem)cloud.GetFolder(Source, true) : cloud.GetFile(Source);
            var args = new CommandEventArgs(new List<StorageItem> { source }, Type, null, destination, null);
            return IsFolder ? (BaseCloudCommand)new EnumerateCommand(Type, (StorageFolder)source, destination, args) : new CopyCommand(Type, (StorageFile)source, destination, args);
        }
    }
}
