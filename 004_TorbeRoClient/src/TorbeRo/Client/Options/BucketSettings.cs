using System;
using TorbeRo.Client.Security;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class BucketSettings
    {
        public string BucketName { get; set; }

        public DateTime LastAclSetDate { get; set; }

        public FakeCloudClientACL ACL { get; set; }
    }
}
