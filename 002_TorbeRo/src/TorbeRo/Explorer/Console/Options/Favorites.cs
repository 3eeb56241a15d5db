using System;
using System.Xml.Serialization;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("Favorites")]
    public class Favorites : XmlStore<Favorites>
    {
        public FavoritesCollection FavoritesCollection { get; set; } = new FavoritesCollection();
    }
}
