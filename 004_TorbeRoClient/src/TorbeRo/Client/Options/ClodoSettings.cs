using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class ClodoSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Clodo; }
        }
    }
}
