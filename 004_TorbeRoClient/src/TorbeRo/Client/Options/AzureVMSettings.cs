using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AzureVMSettings : Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Azure; }
        }
    }
}
