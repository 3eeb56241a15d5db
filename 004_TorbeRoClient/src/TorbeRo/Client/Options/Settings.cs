using System;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class Settings
    {
    }
}
