using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Policies")]
    public class Policies : XmlStore<Policies>
    {
        [XmlElement("Policy")]
        public List<PolicySettings> SettingsCollection { get; set; } = new List<PolicySettings>();
    }
}
