using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class RenameCommand : BaseCloudCommand
    {
        private readonly string m_newName;

        public RenameCommand(StorageItem item, string newName, CommandEventArgs args)
            : base(CommandType.Rename, item, args)
        {
            m_newName = newName;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            var rename = Args.Parameters as RenameArgs;
            if (Arg is AWSFile && rename != null && rename.SseParameters != null)
            {
                ((AWSFile)Arg).SetSseCustomerKey(rename.SseParameters.SourceSseKey);
            }
            Arg.Rename(m_newName);
        }
    }
}
