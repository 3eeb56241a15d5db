using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Policies")]
    public class Policies
    {
        [XmlAnyElement]
        public List<XmlElement> Items { get; set; } = new List<XmlElement>();

        public static Policies Load(string path)
        {
            if (!File.Exists(path))
            {
                return new Policies();
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (Policies)new XmlSerializer(typeof(Policies)).Deserialize(stream);
            }
        }
    }
}
