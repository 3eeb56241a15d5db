using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("UploadRules")]
    public class UploadRules
    {
        private string m_path;

        [XmlAnyElement]
        public List<XmlElement> Rules { get; set; } = new List<XmlElement>();

        public static UploadRules Load(string path)
        {
            UploadRules result = new UploadRules();
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    result = (UploadRules)new XmlSerializer(typeof(UploadRules)).Deserialize(stream);
                }
            }
            result.m_path = path;
            return result;
        }

        public void Save()
        {
            Save(m_path);
        }

        internal void Save(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(UploadRules)).Serialize(stream, this);
            }
        }
    }
}
