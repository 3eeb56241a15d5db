using System;
using TorbeRo.Client.Command;

namespace TorbeRo.S3Client.AmazonCloudDrive.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandAmazonCloudDriveCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
