using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class GoogleVMSettings : GoogleSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.VmWareVchsGoogle; }
        }
    }
}
