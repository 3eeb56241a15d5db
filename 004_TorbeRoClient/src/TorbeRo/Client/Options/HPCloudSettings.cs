using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class HPCloudSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.HpCloud; }
        }
    }
}
