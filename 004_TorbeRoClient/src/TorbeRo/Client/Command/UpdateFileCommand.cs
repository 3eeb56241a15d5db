using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class UpdateFileCommand : BaseCloudCommand
    {
        private readonly FileUpdater m_updater;

        public UpdateFileCommand(CommandType commandType, S3File file, FileUpdater updater, CommandEventArgs args)
            : base(commandType, file, args)
        {
            m_updater = updater;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            var file = (S3File)Arg;
            SseCopyCloudFileWithKeepHttpHeadersAdapter adapter = m_updater.Adapters.Count == 0 ? new SseCopyCloudFileWithKeepHttpHeadersAdapter() : m_updater.Adapters[0];
            file.SetSseCustomerKey(adapter.SrcSseCustomerProvidedEncryptionKey);
            file.Update(
                m_updater is UpdateKeepHttpHeaders ? ((UpdateKeepHttpHeaders)m_updater).Headers : null,
                m_updater is UpdateStorageClassUpdater ? ((UpdateStorageClassUpdater)m_updater).StorageClass : (S3Client.S3.StorageClass?)null,
                m_updater is ChangeServerSideEncryptionUpdater ? ((ChangeServerSideEncryptionUpdater)m_updater).Encryption : (S3Client.S3.ServerSideEncryption?)null,
                adapter.DstSseCustomerProvidedEncryptionKey);
        }
    }
}
