using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class OneDriveBusinessSettings : AzureOAuth20SettingsBase
    {
        public override CloudType CloudType
        {
            get { return CloudType.OneDriveBusiness; }
        }
    }
}
