using System.Collections.Generic;
using TorbeRo.Client.IO;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.Command
{
    public class GlacierCommandArgs : CommandEventArgs
    {
        private readonly IJob m_job;

        public GlacierCommandArgs(List<StorageItem> items, IJob job)
            : base(items, CommandType.GlacierInventory)
        {
            m_job = job;
        }

        public IJob GetJob()
        {
            return m_job;
        }
    }
}
