using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Policies")]
    public class Policies : XmlStore<Policies>
    {
        [XmlAnyElement]
        public List<XmlElement> Items { get; set; } = new List<XmlElement>();
    }
}
