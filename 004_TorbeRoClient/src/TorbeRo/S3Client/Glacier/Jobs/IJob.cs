using System;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.Glacier.Jobs
{
    public interface IJob
    {
        IVault Connection { get; }

        string GetId();

        DateTime GetCreationDate();

        DateTime? GetCompletionDate();

        GlacierJobStatus GetStatus();

        bool IsCompleted();
    }
}
