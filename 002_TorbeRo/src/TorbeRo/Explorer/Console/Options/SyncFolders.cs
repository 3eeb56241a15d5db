using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("SyncFolders")]
    public class SyncFolders : XmlStore<SyncFolders>
    {
        private List<SyncFolderSettings> m_settingsCollection = new List<SyncFolderSettings>();
        private SettingsCollection m_constraintSettings;

        [XmlElement("SyncFolder")]
        public List<SyncFolderSettings> SettingsCollection
        {
            get
            {
                if (m_constraintSettings == null)
                    return m_settingsCollection;

                return m_settingsCollection.FindAll(pair => m_constraintSettings.Exists(settings => settings.Name == pair.LeftAccount || settings.Name == pair.RightAccount));
            }
            set { m_settingsCollection = value; }
        }

        public void SetConstraints(SettingsCollection constraintSettings)
        {
            m_constraintSettings = constraintSettings;
        }

        public void ClearConstraints()
        {
            m_constraintSettings = null;
        }
    }
}
