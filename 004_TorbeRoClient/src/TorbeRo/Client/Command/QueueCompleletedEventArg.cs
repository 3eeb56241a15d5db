using System;

namespace TorbeRo.Client.Command
{
    public class QueueCompleletedEventArg : EventArgs
    {
    }
}
