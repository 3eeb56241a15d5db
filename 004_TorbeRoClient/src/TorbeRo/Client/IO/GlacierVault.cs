using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using TorbeRo.S3Client.Glacier;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.IO
{
    public class GlacierVault : GlacierFolder, IVault
    {
        private readonly string m_region;
        private readonly string m_name;
        private DateTime m_created;
        private long? m_size;

        public GlacierVault(Glacier cloud, string region, string name)
            : base(cloud)
        {
            m_region = region;
            m_name = name;
        }

        public GlacierVault(Glacier cloud, string region, JsonElement vault)
            : this(cloud, region, vault.GetProperty("VaultName").GetString())
        {
            m_created = vault.GetProperty("CreationDate").GetDateTime().ToLocalTime();
            m_size = vault.GetProperty("SizeInBytes").GetInt64();
        }

        private GlacierClient Client
        {
            get { return ((Glacier)m_cloud).GetClient(); }
        }

        private string Path
        {
            get { return "/-/vaults/" + Uri.EscapeDataString(m_name); }
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override StorageFolder Parent
        {
            get { return m_cloud.GetRoot(); }
        }

        public override string GetName()
        {
            return m_name;
        }

        public override string GetFullPath()
        {
            return m_region + "/" + m_name;
        }

        public override DateTime GetModifyDate()
        {
            return m_created;
        }

        public override bool TryGetObject()
        {
            try
            {
                JsonElement vault = Client.SendForJson(HttpMethod.Get, m_region, Path);
                m_created = vault.GetProperty("CreationDate").GetDateTime().ToLocalTime();
                m_size = vault.GetProperty("SizeInBytes").GetInt64();
                return true;
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }

        public override void Delete()
        {
            Client.Send(HttpMethod.Delete, m_region, Path, null, null);
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException(string.Format("Vault '{0}' cannot be renamed.", m_name));
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            AWSArchiveJob inventory = GetJobs(GlacierJobTypes.InventoryRetrieval).Where(job => job.GetStatus() == GlacierJobStatus.Succeeded).OrderBy(job => job.GetCompletionDate()).LastOrDefault();
            if (inventory != null)
            {
                foreach (JsonElement archive in Client.SendForJson(HttpMethod.Get, m_region, Path + "/jobs/" + inventory.GetId() + "/output").GetProperty("ArchiveList").EnumerateArray())
                {
                    items.Add(new GlacierArchive((Glacier)m_cloud, this, archive.GetProperty("ArchiveId").GetString(), archive.GetProperty("ArchiveDescription").GetString(), archive.GetProperty("Size").GetInt64(), archive.GetProperty("CreationDate").GetDateTime().ToLocalTime()));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            throw new NotSupportedException("A vault holds no folders.");
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            var data = new MemoryStream();
            content.CopyTo(data);
            byte[] body = data.ToArray();
            var headers = new Dictionary<string, string> { { "x-amz-archive-description", name }, { "x-amz-sha256-tree-hash", GlacierClient.TreeHash(body) } };
            HttpResponseMessage response = Client.Send(HttpMethod.Post, m_region, Path + "/archives", body, headers);
            return new GlacierArchive((Glacier)m_cloud, this, response.Headers.GetValues("x-amz-archive-id").First(), name, body.Length, DateTime.Now);
        }

        public IEnumerable<AWSArchiveJob> GetJobs(GlacierJobTypes type)
        {
            var jobs = new List<AWSArchiveJob>();
            string marker = null;
            do
            {
                JsonElement list = Client.SendForJson(HttpMethod.Get, m_region, Path + "/jobs" + (marker == null ? string.Empty : "?marker=" + Uri.EscapeDataString(marker)));
                foreach (JsonElement job in list.GetProperty("JobList").EnumerateArray())
                {
                    if (job.GetProperty("Action").GetString() == type.ToString())
                    {
                        jobs.Add(new GlacierJob(this, job));
                    }
                }
                marker = list.GetProperty("Marker").ValueKind == JsonValueKind.String ? list.GetProperty("Marker").GetString() : null;
            }
            while (marker != null);
            return jobs;
        }

        public AWSArchiveJob GetInventory(GlacierInventoryType type, object callback)
        {
            byte[] body = Encoding.UTF8.GetBytes("{\"Type\":\"inventory-retrieval\",\"Format\":\"" + type + "\"}");
            HttpResponseMessage response = Client.Send(HttpMethod.Post, m_region, Path + "/jobs", body, null);
            return (AWSArchiveJob)GetJob(response.Headers.GetValues("x-amz-job-id").First(), callback);
        }

        public AWSArchiveJob RetrieveArchive(string archiveId)
        {
            byte[] body = Encoding.UTF8.GetBytes("{\"Type\":\"archive-retrieval\",\"ArchiveId\":\"" + archiveId + "\"}");
            HttpResponseMessage response = Client.Send(HttpMethod.Post, m_region, Path + "/jobs", body, null);
            return (AWSArchiveJob)GetJob(response.Headers.GetValues("x-amz-job-id").First(), null);
        }

        public Stream GetJobOutput(string jobId)
        {
            return Client.Send(HttpMethod.Get, m_region, Path + "/jobs/" + jobId + "/output", null, null).Content.ReadAsStreamAsync().GetAwaiter().GetResult();
        }

        public IJob GetJob(string jobId, object callback)
        {
            return new GlacierJob(this, Client.SendForJson(HttpMethod.Get, m_region, Path + "/jobs/" + jobId));
        }

        public long GetVaultSize()
        {
            if (m_size == null)
            {
                GetObject();
            }
            return m_size.Value;
        }

        internal void DeleteArchive(string archiveId)
        {
            Client.Send(HttpMethod.Delete, m_region, Path + "/archives/" + archiveId, null, null);
        }
    }
}
