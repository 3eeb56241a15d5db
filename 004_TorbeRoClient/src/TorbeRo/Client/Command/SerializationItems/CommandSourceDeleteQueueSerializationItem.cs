using System;

namespace TorbeRo.Client.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandSourceDeleteQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
