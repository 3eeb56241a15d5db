using System;
using System.Text.Json;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.Glacier.Jobs
{
    public class GlacierJob : AWSArchiveJob
    {
        private readonly IVault m_vault;
        private readonly JsonElement m_job;

        public GlacierJob(IVault vault, JsonElement job)
        {
            m_vault = vault;
            m_job = job;
        }

        public override IVault Connection
        {
            get { return m_vault; }
        }

        public override string GetId()
        {
            return m_job.GetProperty("JobId").GetString();
        }

        public override DateTime GetCreationDate()
        {
            return m_job.GetProperty("CreationDate").GetDateTime();
        }

        public override DateTime? GetCompletionDate()
        {
            JsonElement date;
            return m_job.TryGetProperty("CompletionDate", out date) && date.ValueKind == JsonValueKind.String ? date.GetDateTime() : (DateTime?)null;
        }

        public override GlacierJobStatus GetStatus()
        {
            return (GlacierJobStatus)Enum.Parse(typeof(GlacierJobStatus), m_job.GetProperty("StatusCode").GetString());
        }

        public override bool IsCompleted()
        {
            return m_job.GetProperty("Completed").GetBoolean();
        }

        public override string GetArchiveId()
        {
            JsonElement id;
            return m_job.TryGetProperty("ArchiveId", out id) && id.ValueKind == JsonValueKind.String ? id.GetString() : null;
        }
    }
}
