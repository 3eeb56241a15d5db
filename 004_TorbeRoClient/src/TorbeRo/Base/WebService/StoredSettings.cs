using System;

namespace TorbeRo.Base.WebService
{
    [Serializable]
    public class StoredSettings
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
