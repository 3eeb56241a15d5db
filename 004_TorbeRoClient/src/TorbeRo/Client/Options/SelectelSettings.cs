using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SelectelSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Selectel; }
        }
    }
}
