using System;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public abstract class BaseCloudCommand : ICommand2
    {
        protected BaseCloudCommand()
        {
        }

        protected BaseCloudCommand(CommandType commandType, StorageItem arg, CommandEventArgs args)
        {
            CommandType = commandType;
            Arg = arg;
            Args = args;
        }

        public virtual CommandType CommandType { get; private set; }

        public StorageItem Arg { get; private set; }

        public CommandEventArgs Args { get; private set; }

        public virtual Exception LastError { get; set; }

        public string CommandKey { get; set; }

        public IdleRunnableState IdlyRunnable { get; protected set; }

        public bool Skipped { get; protected set; }

        public StorageItem Source
        {
            get { return Arg; }
            protected set { Arg = value; }
        }

        public StorageFolder Destination { get; protected set; }

        public object Argument
        {
            get { return Args == null ? null : Args.Parameters; }
        }

        public HttpHeaders Headers { get; set; }

        public HttpHeaders ReadCommandHeaders
        {
            get { return Headers; }
        }

        public CommandQueue Strategy { get; set; }

        public virtual long Size
        {
            get { return Arg is StorageFile ? ((StorageFile)Arg).GetSize() : -1; }
        }

        public virtual long CommandBytes
        {
            get { return 0; }
        }

        public virtual bool SupportInProgress
        {
            get { return false; }
        }

        public virtual bool IsFile
        {
            get { return Arg is StorageFile; }
        }

        public virtual int ParametersCount
        {
            get { return 0; }
        }

        public event EventHandler<QueueProgressChangedEventArgs> Progress;

        public virtual CopyInfo GetCopyInfo()
        {
            return Destination == null ? null : new CopyInfo(Arg, Destination);
        }

        public ICommand2 Decorate()
        {
            return this;
        }

        public void Run()
        {
            Execute(Strategy);
        }

        public virtual void SetHeaders(object parameters)
        {
            Headers = parameters as HttpHeaders;
        }

        public virtual string SourceToString()
        {
            return Arg == null ? string.Empty : Arg.GetFullPath();
        }

        public virtual string DestinationToString()
        {
            return Destination == null ? string.Empty : Destination.GetFullPath();
        }

        public virtual string ObjectToString()
        {
            return Arg == null ? string.Empty : Arg.GetName();
        }

        protected void OnProgress(QueueProgressChangedEventArgs e)
        {
            if (Progress != null)
            {
                Progress(this, e);
            }
        }

        protected virtual void RunInternal()
        {
        }

        protected internal virtual void Execute(CommandQueue queue)
        {
            RunInternal();
            if (LastError != null)
            {
                throw LastError;
            }
        }

        public virtual void Release()
        {
        }
    }
}
