using System;
using System.Collections.Generic;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class Glacier : Cloud, AwsClient
    {
        public Glacier(GlacierSettings settings)
            : base(settings)
        {
        }

        public IDictionary<GlacierRegion, GlacierRegion> GetRegions()
        {
            throw new NotImplementedException();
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
