/*
 * Retrieval job view that adds the archive id of the retrieval.
 */
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public class PSRetrievaJob : PSJobBase
    {
        public string ArchiveID
        {
            // Casts Job to RetrievalJob, so this is valid only when the wrapped job is a retrieval
            // job.
            get { return ((RetrievalJob)Job).GetArchiveId(); }
        }

        internal PSRetrievaJob(CloudGlacierConnection conn, IJob job) : base(conn, job)
        {
        }
    }
}
