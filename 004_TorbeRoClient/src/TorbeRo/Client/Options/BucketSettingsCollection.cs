using System;
using System.Collections.Generic;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class BucketSettingsCollection : List<BucketSettings>
    {
        public BucketSettings this[string bucketName]
        {
            get { return Find(settings => settings.BucketName == bucketName); }
        }
    }
}
