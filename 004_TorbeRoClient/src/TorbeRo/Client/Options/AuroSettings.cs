using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AuroSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Auro; }
        }
    }
}
