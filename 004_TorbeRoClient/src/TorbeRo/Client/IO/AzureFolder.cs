using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using TorbeRo.AzureClient.Options;

namespace TorbeRo.Client.IO
{
    public class AzureFolder : StorageFolder
    {
        private const string FolderMarker = "hdi_isfolder";

        protected readonly string m_container;
        protected readonly string m_prefix;

        public AzureFolder(AzureStorage cloud, string container, string prefix)
            : base(cloud)
        {
            m_container = container;
            m_prefix = prefix;
        }

        public BlobContainerClient ContainerClient
        {
            get { return ((AzureStorage)m_cloud).GetClient().GetBlobContainerClient(m_container); }
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Folder; }
        }

        public override StorageFolder Parent
        {
            get
            {
                if (m_prefix.Length == 0)
                {
                    return m_cloud.GetRoot();
                }
                int slash = m_prefix.LastIndexOf('/', m_prefix.Length - 2);
                return ((AzureStorage)m_cloud).GetFolder(m_container, m_prefix.Substring(0, slash + 1));
            }
        }

        public override string GetName()
        {
            string name = m_prefix.TrimEnd('/');
            return m_prefix.Length == 0 ? m_container : name.Substring(name.LastIndexOf('/') + 1);
        }

        public override string GetFullPath()
        {
            return m_container + "/" + m_prefix;
        }

        public override DateTime GetModifyDate()
        {
            return DateTime.MinValue;
        }

        private BlobClient Marker
        {
            get { return ContainerClient.GetBlobClient(m_prefix.TrimEnd('/')); }
        }

        public override bool TryGetObject()
        {
            return ContainerClient.GetBlobs(prefix: m_prefix).Any() || Marker.Exists().Value;
        }

        public override void Delete()
        {
            foreach (BlobItem blob in ContainerClient.GetBlobs(prefix: m_prefix))
            {
                ContainerClient.DeleteBlob(blob.Name);
            }
            Marker.DeleteIfExists();
        }

        public override void Rename(string newName)
        {
            string prefix = m_prefix.Substring(0, m_prefix.Length - GetName().Length - 1) + newName + "/";
            foreach (string name in ContainerClient.GetBlobs(prefix: m_prefix).Select(blob => blob.Name).Concat(Marker.Exists().Value ? new[] { Marker.Name } : new string[0]).ToList())
            {
                new AzureFile((AzureStorage)m_cloud, m_container, name, 0, DateTime.MinValue).CopyTo(name.Length < m_prefix.Length ? prefix.TrimEnd('/') : prefix + name.Substring(m_prefix.Length));
                ContainerClient.DeleteBlob(name);
            }
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            var folders = new HashSet<string>();
            foreach (BlobHierarchyItem item in ContainerClient.GetBlobsByHierarchy(BlobTraits.Metadata, BlobStates.None, "/", m_prefix))
            {
                string folder = item.IsPrefix ? item.Prefix : item.Blob.Metadata.ContainsKey(FolderMarker) ? item.Blob.Name + "/" : null;
                if (folder != null)
                {
                    if (folders.Add(folder))
                    {
                        items.Add(new AzureFolder((AzureStorage)m_cloud, m_container, folder));
                    }
                }
                else if (item.Blob.Name != m_prefix)
                {
                    items.Add(new AzureFile((AzureStorage)m_cloud, m_container, item.Blob.Name, item.Blob.Properties.ContentLength.GetValueOrDefault(), item.Blob.Properties.LastModified.GetValueOrDefault().LocalDateTime));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            var options = new BlobUploadOptions { Metadata = new Dictionary<string, string> { { FolderMarker, "true" } } };
            ContainerClient.GetBlobClient(m_prefix + name).Upload(new MemoryStream(), options);
            return new AzureFolder((AzureStorage)m_cloud, m_container, m_prefix + name + "/");
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            var transfer = new StorageTransferOptions
            {
                InitialTransferSize = AzureOptions.Instance.ChunkSize,
                MaximumTransferSize = AzureOptions.Instance.ChunkSize,
                MaximumConcurrency = AzureOptions.Instance.UseParallelUpload ? Environment.ProcessorCount : 1
            };
            ContainerClient.GetBlobClient(m_prefix + name).Upload(content, new BlobUploadOptions { TransferOptions = transfer });
            return new AzureFile((AzureStorage)m_cloud, m_container, m_prefix + name, 0, DateTime.MinValue);
        }
    }
}
