using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class RestoreObjectCommand : BaseCloudCommand
    {
        private readonly int m_days;

        public RestoreObjectCommand(S3File file, int days, CommandEventArgs args)
            : base(CommandType.RestoreFromGlacierStorageClass, file, args)
        {
            m_days = days;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            ((S3File)Arg).Restore(m_days);
        }
    }
}
