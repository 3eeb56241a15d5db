using System;
using TorbeRo.Client.Command;

namespace TorbeRo.Client.Backblaze.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandB2CopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
