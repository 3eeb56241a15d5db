using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class OracleCloudSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Oracle; }
        }
    }
}
