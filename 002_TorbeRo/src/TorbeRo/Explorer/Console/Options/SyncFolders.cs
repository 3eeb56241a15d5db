using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("SyncFolders")]
    public class SyncFolders : XmlStore<SyncFolders>
    {
        private List<XmlElement> m_settingsCollection = new List<XmlElement>();
        private SettingsCollection m_constraintSettings;

        [XmlAnyElement]
        public List<XmlElement> SettingsCollection
        {
            get
            {
                if (m_constraintSettings == null)
                    return m_settingsCollection;

                return m_settingsCollection.FindAll(entry => m_constraintSettings.Exists(settings => Mentions(entry, settings.Name)));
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
