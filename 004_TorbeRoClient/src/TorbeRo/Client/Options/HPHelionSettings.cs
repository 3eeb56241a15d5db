using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class HPHelionSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.HpHelion; }
        }
    }
}
