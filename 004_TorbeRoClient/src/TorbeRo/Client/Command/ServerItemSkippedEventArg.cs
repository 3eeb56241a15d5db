using System;

namespace TorbeRo.Client.Command
{
    public class ServerItemSkippedEventArg : EventArgs
    {
    }
}
