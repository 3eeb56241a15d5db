using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using TorbeRo.OpenStackClient.Client;

namespace TorbeRo.Client.IO
{
    public class OpenStackFile : StorageFile, IWebItem
    {
        private readonly string m_region;
        private readonly string m_container;
        private readonly string m_name;
        private long m_size;
        private DateTime m_modified;

        public OpenStackFile(ContainerSource cloud, string region, string container, string name, long size, DateTime modified)
            : base(cloud)
        {
            m_region = region;
            m_container = container;
            m_name = name;
            m_size = size;
            m_modified = modified;
        }

        private SwiftClient Client
        {
            get { return ((ContainerSource)m_cloud).GetClient(); }
        }

        private string ContainerUrl
        {
            get { return Client.GetStorageUrl(m_region) + "/" + Uri.EscapeDataString(m_container); }
        }

        private string Url
        {
            get { return SwiftClient.GetObjectUrl(ContainerUrl, m_name); }
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return ((ContainerSource)m_cloud).GetFolder(m_region, m_container, m_name.Substring(0, m_name.LastIndexOf('/') + 1)); }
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

        public override long GetSize()
        {
            return m_size;
        }

        public override bool TryGetObject()
        {
            HttpResponseMessage response = Client.Send(HttpMethod.Head, Url, null, null, true);
            if (response == null)
            {
                return false;
            }
            m_size = response.Content.Headers.ContentLength.GetValueOrDefault();
            m_modified = response.Content.Headers.LastModified.GetValueOrDefault().LocalDateTime;
            return true;
        }

        public override void Delete()
        {
            Client.Send(HttpMethod.Delete, Url, null, null, false);
        }

        public override void Rename(string newName)
        {
            CopyTo(m_name.Substring(0, m_name.Length - GetName().Length) + newName);
            Delete();
        }

        internal void CopyTo(string name)
        {
            var headers = new Dictionary<string, string> { { "X-Copy-From", SwiftClient.GetObjectUrl("/" + Uri.EscapeDataString(m_container), m_name) } };
            Client.Send(HttpMethod.Put, SwiftClient.GetObjectUrl(ContainerUrl, name), new ByteArrayContent(new byte[0]), headers, false);
        }

        public override Stream OpenRead()
        {
            return Client.Send(HttpMethod.Get, Url, null, null, false).Content.ReadAsStreamAsync().GetAwaiter().GetResult();
        }

        public string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten)
        {
            string url = expire == null ? Url : Client.GetTempUrl(m_region, Url, expire.Value);
            return shorten ? ChilpIt.Shorten(url) : url;
        }
    }
}
