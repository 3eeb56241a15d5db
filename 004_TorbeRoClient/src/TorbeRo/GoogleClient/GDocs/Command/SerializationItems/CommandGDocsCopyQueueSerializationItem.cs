using System;
using TorbeRo.Client.Command;

namespace TorbeRo.GoogleClient.GDocs.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandGDocsCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
