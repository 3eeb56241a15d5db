using System;
using TorbeRo.Client.Command;

namespace TorbeRo.AzureClient.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandAzureCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
