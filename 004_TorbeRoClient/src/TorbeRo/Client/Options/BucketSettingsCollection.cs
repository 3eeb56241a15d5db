using System;
using System.Collections.Generic;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class BucketSettingsCollection : List<BucketSettings>
    {
    }
}
