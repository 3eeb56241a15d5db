using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using TorbeRo.OpenStackClient.Client;

namespace TorbeRo.Client.IO
{
    public class OpenStackFolder : StorageFolder
    {
        protected readonly string m_region;
        protected readonly string m_container;
        protected readonly string m_prefix;

        public OpenStackFolder(ContainerSource cloud, string region, string container, string prefix)
            : base(cloud)
        {
            m_region = region;
            m_container = container;
            m_prefix = prefix;
        }

        public SwiftClient Client
        {
            get { return ((ContainerSource)m_cloud).GetClient(); }
        }

        public string ContainerUrl
        {
            get { return Client.GetStorageUrl(m_region) + "/" + Uri.EscapeDataString(m_container); }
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
                return ((ContainerSource)m_cloud).GetFolder(m_region, m_container, m_prefix.Substring(0, slash + 1));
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

        public override bool TryGetObject()
        {
            return Client.List(ContainerUrl, m_prefix, "/").Count > 0;
        }

        public override void Delete()
        {
            foreach (JsonElement item in Client.List(ContainerUrl, m_prefix, null))
            {
                Client.Send(HttpMethod.Delete, SwiftClient.GetObjectUrl(ContainerUrl, item.GetProperty("name").GetString()), null, null, true);
            }
        }

        public override void Rename(string newName)
        {
            string prefix = m_prefix.Substring(0, m_prefix.Length - GetName().Length - 1) + newName + "/";
            foreach (JsonElement item in Client.List(ContainerUrl, m_prefix, null))
            {
                string name = item.GetProperty("name").GetString();
                new OpenStackFile((ContainerSource)m_cloud, m_region, m_container, name, 0, DateTime.MinValue).CopyTo(prefix + name.Substring(m_prefix.Length));
                Client.Send(HttpMethod.Delete, SwiftClient.GetObjectUrl(ContainerUrl, name), null, null, false);
            }
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            foreach (JsonElement item in Client.List(ContainerUrl, m_prefix, "/"))
            {
                JsonElement subdir;
                if (item.TryGetProperty("subdir", out subdir))
                {
                    items.Add(new OpenStackFolder((ContainerSource)m_cloud, m_region, m_container, subdir.GetString()));
                }
                else if (item.GetProperty("name").GetString() != m_prefix)
                {
                    DateTime modified = DateTime.Parse(item.GetProperty("last_modified").GetString(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                    items.Add(new OpenStackFile((ContainerSource)m_cloud, m_region, m_container, item.GetProperty("name").GetString(), item.GetProperty("bytes").GetInt64(), modified));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            var content = new ByteArrayContent(new byte[0]);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/directory");
            Client.Send(HttpMethod.Put, SwiftClient.GetObjectUrl(ContainerUrl, m_prefix + name + "/"), content, null, false);
            return new OpenStackFolder((ContainerSource)m_cloud, m_region, m_container, m_prefix + name + "/");
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            Client.Send(HttpMethod.Put, SwiftClient.GetObjectUrl(ContainerUrl, m_prefix + name), new StreamContent(content), null, false);
            return new OpenStackFile((ContainerSource)m_cloud, m_region, m_container, m_prefix + name, 0, DateTime.MinValue);
        }
    }
}
