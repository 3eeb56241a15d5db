using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command
{
    [Serializable]
    public abstract class QueueSerializationItemBase
    {
        public abstract object ToQueueSerializable(AccountList accounts, CancelToken cancelToken);
    }
}
