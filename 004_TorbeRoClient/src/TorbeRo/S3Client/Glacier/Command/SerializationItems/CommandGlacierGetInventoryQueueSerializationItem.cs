using System;
using TorbeRo.Client.Command;

namespace TorbeRo.S3Client.Glacier.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandGlacierGetInventoryQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
