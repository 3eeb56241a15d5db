using System;
using TorbeRo.Client.Command;

namespace TorbeRo.Client.SFTPClient.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandSFTPCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
