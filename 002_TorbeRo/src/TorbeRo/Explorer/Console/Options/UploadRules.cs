using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("UploadRules")]
    public class UploadRules : XmlStore<UploadRules>
    {
        [XmlAnyElement]
        public List<XmlElement> Rules { get; set; } = new List<XmlElement>();

        public List<XmlElement> GetRules(Settings settings)
        {
            return Rules.FindAll(rule => Mentions(rule, settings.Name));
        }
    }
}
