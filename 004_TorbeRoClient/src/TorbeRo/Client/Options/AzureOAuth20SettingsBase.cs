using System;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class AzureOAuth20SettingsBase : OAuth20SettingsBase
    {
    }
}
