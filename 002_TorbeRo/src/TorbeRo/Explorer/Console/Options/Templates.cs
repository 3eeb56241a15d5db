using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Templates")]
    public class Templates : XmlStore<Templates>
    {
        [XmlAnyElement]
        public List<XmlElement> Items { get; set; } = new List<XmlElement>();
    }
}
