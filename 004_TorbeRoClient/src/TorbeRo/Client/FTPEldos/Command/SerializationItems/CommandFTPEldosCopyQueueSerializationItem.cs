using System;
using TorbeRo.Client.Command;

namespace TorbeRo.Client.FTPEldos.Command.SerializationItems
{
    [Serializable]
    public abstract class CommandFTPEldosCopyQueueSerializationItem : QueueSerializationItemBase
    {
    }
}
