// Stands in for the OpenStack Swift account (OpenStack, Rackspace, HP, SoftLayer, CloudWatt and the other
// Swift providers); its own issue brings the work against a Swift stand-in. Until then browsing it is not implemented.
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class ContainerSource : Cloud
    {
        public ContainerSource(OpenStackSettings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotImplementedException();
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotImplementedException();
        }
    }
}
