using System.Collections.Generic;
using TorbeRo.AzureClient.Security;

namespace TorbeRo.Client
{
    public class AclData
    {
        public AclData(ContainerPublicAccessType acl, List<ContainerAccessPolicy> policies)
        {
            Acl = acl;
            Policies = policies;
        }

        public ContainerPublicAccessType Acl { get; private set; }

        public List<ContainerAccessPolicy> Policies { get; private set; }
    }
}
