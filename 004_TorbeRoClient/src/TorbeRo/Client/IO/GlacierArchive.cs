using System;
using System.IO;
using System.Linq;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.IO
{
    public class GlacierArchive : Archive
    {
        private readonly GlacierVault m_vault;
        private readonly string m_id;
        private readonly string m_description;
        private readonly long m_size;
        private readonly DateTime m_created;

        public GlacierArchive(Glacier cloud, GlacierVault vault, string id, string description, long size, DateTime created)
            : base(cloud)
        {
            m_vault = vault;
            m_id = id;
            m_description = description;
            m_size = size;
            m_created = created;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return m_vault; }
        }

        public override string GetName()
        {
            return string.IsNullOrEmpty(m_description) ? m_id : m_description;
        }

        public override string GetFullPath()
        {
            return m_vault.GetFullPath() + "/" + GetName();
        }

        public override DateTime GetModifyDate()
        {
            return m_created;
        }

        public override bool TryGetObject()
        {
            return true;
        }

        public override void Delete()
        {
            m_vault.DeleteArchive(m_id);
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException(string.Format("Archive '{0}' cannot be renamed.", GetName()));
        }

        public override long GetSize()
        {
            return m_size;
        }

        public override Stream OpenRead()
        {
            AWSArchiveJob job = GetRetrievalJob();
            if (job == null || job.GetStatus() != GlacierJobStatus.Succeeded)
            {
                throw new NotSupportedException(string.Format("Archive '{0}' is read by a retrieval job.", GetName()));
            }
            return m_vault.GetJobOutput(job.GetId());
        }

        public AWSArchiveJob GetRetrievalJob()
        {
            return m_vault.GetJobs(GlacierJobTypes.ArchiveRetrieval).Where(job => job.GetArchiveId() == m_id).OrderBy(job => job.GetCreationDate()).LastOrDefault();
        }

        public override string GetArchiveId()
        {
            return m_id;
        }
    }
}
