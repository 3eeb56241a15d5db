using System;
using TorbeRo.Client.Command;

namespace TorbeRo.GoogleClient.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandGoogleCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
