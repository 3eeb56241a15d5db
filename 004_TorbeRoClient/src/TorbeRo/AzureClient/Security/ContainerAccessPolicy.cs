using System;

namespace TorbeRo.AzureClient.Security
{
    public class ContainerAccessPolicy
    {
        public string Id { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? Expiry { get; set; }

        public string Permissions { get; set; }
    }
}
