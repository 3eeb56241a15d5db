using System;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.Glacier.Jobs
{
    public abstract class AWSArchiveJob : RetrievalJob
    {
        public abstract IVault Connection { get; }

        public abstract string GetId();

        public abstract DateTime GetCreationDate();

        public abstract DateTime? GetCompletionDate();

        public abstract GlacierJobStatus GetStatus();

        public abstract bool IsCompleted();

        public abstract string GetArchiveId();
    }
}
