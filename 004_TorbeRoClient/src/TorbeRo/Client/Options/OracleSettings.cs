using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class OracleSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Oracle; }
        }
    }
}
