using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using TorbeRo.OpenStackClient.Client;

namespace TorbeRo.Client.IO
{
    public class OpenStackRoot : AccountRoot
    {
        public OpenStackRoot(ContainerSource cloud)
            : base(cloud)
        {
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            SwiftClient client = ((ContainerSource)m_cloud).GetClient();
            foreach (var endpoint in client.GetEndpoints().GroupBy(endpoint => endpoint.Url).Select(urls => urls.First()))
            {
                foreach (JsonElement container in client.List(endpoint.Url, null, null))
                {
                    items.Add(new OpenStackContainerInfo((ContainerSource)m_cloud, endpoint.Region, container.GetProperty("name").GetString()));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            throw new NotSupportedException();
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            throw new NotSupportedException();
        }
    }
}
