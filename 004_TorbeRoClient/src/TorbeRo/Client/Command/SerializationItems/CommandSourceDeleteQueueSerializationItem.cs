using System;
using System.Collections.Generic;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command.SerializationItems
{
    [Serializable]
    public class CommandSourceDeleteQueueSerializationItem : QueueSerializationItemBase
    {
        public string Account { get; set; }

        public string Path { get; set; }

        public bool IsFolder { get; set; }

        public bool OnlyIfEmpty { get; set; }

        public override object ToQueueSerializable(AccountList accounts, CancelToken cancelToken)
        {
            Cloud cloud = accounts.Find(Account);
            StorageItem item = IsFolder ? (StorageItem)cloud.GetFolder(Path, true) : cloud.GetFile(Path);
            return new DeleteCommand(item, OnlyIfEmpty, new CommandEventArgs(new List<StorageItem> { item }, CommandType.Delete));
        }
    }
}
