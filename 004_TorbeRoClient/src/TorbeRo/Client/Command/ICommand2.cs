using System;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public interface ICommand2
    {
        CommandType CommandType { get; }

        StorageItem Source { get; }

        StorageFolder Destination { get; }

        object Argument { get; }

        HttpHeaders Headers { get; set; }

        HttpHeaders ReadCommandHeaders { get; }

        long Size { get; }

        long CommandBytes { get; }

        bool SupportInProgress { get; }

        Exception LastError { get; }

        string CommandKey { get; set; }

        IdleRunnableState IdlyRunnable { get; }

        event EventHandler<QueueProgressChangedEventArgs> Progress;

        ICommand2 Decorate();

        void Run();

        void SetHeaders(object parameters);
    }
}
