using System;
using TorbeRo.Client.Command;

namespace TorbeRo.AzureClient.AzureFiles.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandAzureFSCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
