using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorbeRo.Base
{
    [Serializable]
    public class HeaderSettings
    {
        public HeaderSettings()
        {
            Values = new List<string>();
        }

        public string Name { get; set; }

        public List<string> Values { get; private set; }

        [XmlIgnore]
        public bool IsSystem { get; set; }
    }
}
