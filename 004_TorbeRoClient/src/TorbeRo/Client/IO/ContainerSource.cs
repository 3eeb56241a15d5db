using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using TorbeRo.Client.Options;
using TorbeRo.OpenStackClient.Client;
using TorbeRo.OpenStackClient.OracleCloud;

namespace TorbeRo.Client.IO
{
    public class ContainerSource : Cloud
    {
        private SwiftClient m_client;

        public ContainerSource(OpenStackSettings settings)
            : base(settings)
        {
        }

        public SwiftClient GetClient()
        {
            return m_client ?? (m_client = new SwiftClient((OpenStackSettings)GetSettings()));
        }

        public IEnumerable<string> GetRegions(string serviceName)
        {
            return GetClient().GetEndpoints().Where(endpoint => serviceName == null || endpoint.Service == serviceName).Select(endpoint => endpoint.Region).Distinct().ToList();
        }

        public string GetRegionDisplayName(string region)
        {
            return string.IsNullOrEmpty(region) ? new Uri(GetClient().GetStorageUrl(region)).Authority : region;
        }

        public OpenStackContainerInfo CreateContainer(string name, string region, ContainerType type)
        {
            var headers = new Dictionary<string, string>();
            if (type == ContainerType.Archive)
            {
                headers["X-Storage-Class"] = "Archive";
            }
            var container = new OpenStackContainerInfo(this, region ?? GetClient().GetEndpoints()[0].Region, name);
            GetClient().Send(HttpMethod.Put, container.ContainerUrl, null, headers, false);
            return container;
        }

        public override StorageFolder GetRoot()
        {
            return new OpenStackRoot(this);
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            if (parts[0].Length == 0)
            {
                return GetRoot();
            }
            string region = GetClient().GetEndpoints()[0].Region;
            if (!skipResolve)
            {
                region = GetRegions(null).FirstOrDefault(code => new OpenStackContainerInfo(this, code, parts[0]).TryGetObject()) ?? region;
            }
            StorageFolder folder = GetFolder(region, parts[0], parts.Length == 1 ? string.Empty : parts[1].TrimEnd('/') + "/");
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }

        internal StorageFolder GetFolder(string region, string container, string prefix)
        {
            return prefix.Length == 0 ? new OpenStackContainerInfo(this, region, container) : new OpenStackFolder(this, region, container, prefix);
        }
    }
}
