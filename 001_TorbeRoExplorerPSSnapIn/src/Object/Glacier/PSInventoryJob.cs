/*
 * Inventory job view; every property comes from PSJobBase.
 */
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public class PSInventoryJob : PSJobBase
    {
        internal PSInventoryJob(CloudGlacierConnection conn, IJob job) : base(conn, job)
        {
        }
    }
}
