using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("SyncFolders")]
    public class SyncFolders : XmlStore<SyncFolders>
    {
        [XmlElement("SyncFolder")]
        public List<SyncFolderSettings> SettingsCollection { get; set; } = new List<SyncFolderSettings>();
    }
}
