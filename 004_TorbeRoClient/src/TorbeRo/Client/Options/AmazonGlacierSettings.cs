using System;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonGlacierSettings : GlacierSettings
    {
    }
}
