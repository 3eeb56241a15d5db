using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class HaylixSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Haylix; }
        }
    }
}
