using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("SyncFolders")]
    public class SyncFolders : XmlStore<SyncFolders>
    {
        [XmlAnyElement]
        public List<XmlElement> SettingsCollection { get; set; } = new List<XmlElement>();
    }
}
