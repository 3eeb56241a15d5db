using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class GDocsSettings : OAuth20SettingsBase
    {
        public override CloudType CloudType
        {
            get { return CloudType.GoogleDrive; }
        }
    }
}
