using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public abstract class XmlStore<T> where T : XmlStore<T>, new()
    {
        private string m_path;

        public static T Load(string path)
        {
            T result = new T();
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    result = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            result.m_path = path;
            return result;
        }

        public void Save()
        {
            Save(m_path);
        }

        protected static bool Mentions(XmlElement entry, string name)
        {
            foreach (XmlNode node in entry.SelectNodes("descendant-or-self::*[not(*)]"))
            {
                if (node.InnerText == name)
                    return true;
            }
            return false;
        }

        internal void Save(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, this);
            }
        }
    }
}
