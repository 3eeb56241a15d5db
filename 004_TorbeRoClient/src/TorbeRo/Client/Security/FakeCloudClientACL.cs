using System;

namespace TorbeRo.Client.Security
{
    [Serializable]
    public class FakeCloudClientACL
    {
        public static Type[] SerializeTypes
        {
            get { return new[] { typeof(FakeCloudClientACL) }; }
        }
    }
}
