using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class ZettaSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Zetta; }
        }
    }
}
