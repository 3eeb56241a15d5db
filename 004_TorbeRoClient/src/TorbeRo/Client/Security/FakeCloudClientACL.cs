using System;
using System.Collections.Generic;

namespace TorbeRo.Client.Security
{
    [Serializable]
    public class FakeCloudClientACL
    {
        public static Type[] SerializeTypes
        {
            get { return new[] { typeof(FakeCloudClientACL) }; }
        }

        public List<Grant> Grants { get; set; } = new List<Grant>();

        [Serializable]
        public class Grant
        {
            public string UserName { get; set; }

            public bool FullControl { get; set; }

            public bool Read { get; set; }

            public bool ReadACP { get; set; }

            public bool Write { get; set; }

            public bool WriteACP { get; set; }
        }
    }
}
