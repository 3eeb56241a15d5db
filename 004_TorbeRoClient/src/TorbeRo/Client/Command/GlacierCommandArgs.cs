using System.Collections.Generic;
using TorbeRo.Client.IO;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.Command
{
    public class GlacierCommandArgs : CommandEventArgs
    {
        private IJob m_job;

        public GlacierCommandArgs(List<StorageItem> items, IJob job)
            : base(items, CommandType.GlacierInventory)
        {
            m_job = job;
        }

        public IJob GetJob()
        {
            return m_job;
        }

        internal void SetJob(IJob job)
        {
            m_job = job;
        }
    }
}
