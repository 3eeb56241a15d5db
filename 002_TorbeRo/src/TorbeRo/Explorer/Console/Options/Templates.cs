using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Templates")]
    public class Templates
    {
        [XmlAnyElement]
        public List<XmlElement> Items { get; set; } = new List<XmlElement>();

        public static Templates Load(string path)
        {
            if (!File.Exists(path))
            {
                return new Templates();
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (Templates)new XmlSerializer(typeof(Templates)).Deserialize(stream);
            }
        }
    }
}
