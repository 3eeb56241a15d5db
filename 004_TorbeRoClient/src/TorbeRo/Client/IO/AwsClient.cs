using System.Collections.Generic;

namespace TorbeRo.Client.IO
{
    public interface AwsClient
    {
        IDictionary<GlacierRegion, GlacierRegion> GetRegions();
    }
}
