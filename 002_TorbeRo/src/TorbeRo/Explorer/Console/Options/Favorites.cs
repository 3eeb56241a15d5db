using System;
using System.IO;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Favorites")]
    public class Favorites
    {
        private string m_path;

        public FavoritesCollection FavoritesCollection { get; set; } = new FavoritesCollection();

        public static Favorites Load(string path)
        {
            Favorites result = new Favorites();
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    result = (Favorites)new XmlSerializer(typeof(Favorites)).Deserialize(stream);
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
                new XmlSerializer(typeof(Favorites)).Serialize(stream, this);
            }
        }
    }
}
