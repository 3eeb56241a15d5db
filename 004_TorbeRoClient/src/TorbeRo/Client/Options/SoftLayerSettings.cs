using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SoftLayerSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.SoftLayer; }
        }

        public AccountLocationKey SoftLayerRegion { get; set; }
    }
}
