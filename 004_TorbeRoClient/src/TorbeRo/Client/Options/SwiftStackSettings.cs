using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SwiftStackSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.SwiftStack; }
        }
    }
}
