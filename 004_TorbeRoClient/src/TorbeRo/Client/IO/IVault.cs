using System.Collections.Generic;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.IO
{
    public interface IVault
    {
        IEnumerable<AWSArchiveJob> GetJobs(GlacierJobTypes type);

        AWSArchiveJob GetInventory(GlacierInventoryType type, object callback);

        IJob GetJob(string jobId, object callback);

        long GetVaultSize();
    }
}
