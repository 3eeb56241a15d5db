using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("SyncFolders")]
    public class SyncFolders
    {
        private string m_path;

        [XmlAnyElement]
        public List<XmlElement> SettingsCollection { get; set; } = new List<XmlElement>();

        public static SyncFolders Load(string path)
        {
            SyncFolders result = new SyncFolders();
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    result = (SyncFolders)new XmlSerializer(typeof(SyncFolders)).Deserialize(stream);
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
                new XmlSerializer(typeof(SyncFolders)).Serialize(stream, this);
            }
        }
    }
}
