using System;
using System.Collections.Generic;
using System.IO;
using Azure.Core;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Sas;

namespace TorbeRo.Client.IO
{
    public class AzureFile : StorageFile, IWebItem
    {
        private readonly string m_container;
        private readonly string m_name;
        private long m_size;
        private DateTime m_modified;

        public AzureFile(AzureStorage cloud, string container, string name, long size, DateTime modified)
            : base(cloud)
        {
            m_container = container;
            m_name = name;
            m_size = size;
            m_modified = modified;
        }

        private BlobClient Client
        {
            get { return ((AzureStorage)m_cloud).GetClient().GetBlobContainerClient(m_container).GetBlobClient(m_name); }
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return ((AzureStorage)m_cloud).GetFolder(m_container, m_name.Substring(0, m_name.LastIndexOf('/') + 1)); }
        }

        public override string GetName()
        {
            return m_name.Substring(m_name.LastIndexOf('/') + 1);
        }

        public override string GetFullPath()
        {
            return m_container + "/" + m_name;
        }

        public override DateTime GetModifyDate()
        {
            return m_modified;
        }

        public override string Key
        {
            get { return m_name; }
        }

        public override IDictionary<string, string> Metadata
        {
            get { return new Dictionary<string, string> { { "BucketName", m_container } }; }
        }

        public override IDictionary<string, string> GetMetadata()
        {
            var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (HttpHeader header in Client.GetProperties().GetRawResponse().Headers)
            {
                metadata[header.Name] = header.Value;
            }
            return metadata;
        }

        public override long GetSize()
        {
            return m_size;
        }

        public override bool TryGetObject()
        {
            if (!Client.Exists().Value)
            {
                return false;
            }
            BlobProperties properties = Client.GetProperties().Value;
            m_size = properties.ContentLength;
            m_modified = properties.LastModified.LocalDateTime;
            return true;
        }

        public override void Delete()
        {
            Client.Delete();
        }

        public override void Rename(string newName)
        {
            CopyTo(m_name.Substring(0, m_name.Length - GetName().Length) + newName);
            Delete();
        }

        internal void CopyTo(string name)
        {
            ((AzureStorage)m_cloud).GetClient().GetBlobContainerClient(m_container).GetBlobClient(name).StartCopyFromUri(Client.Uri).WaitForCompletion();
        }

        public override Stream OpenRead()
        {
            return Client.OpenRead();
        }

        public string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten)
        {
            string url = expire == null ? Client.Uri.ToString() : Client.GenerateSasUri(BlobSasPermissions.Read, expire.Value).ToString();
            return shorten ? ChilpIt.Shorten(url) : url;
        }
    }
}
