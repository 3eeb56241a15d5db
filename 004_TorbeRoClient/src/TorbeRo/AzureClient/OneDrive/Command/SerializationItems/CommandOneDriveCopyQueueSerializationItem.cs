using System;
using TorbeRo.Client.Command;

namespace TorbeRo.AzureClient.OneDrive.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandOneDriveCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
