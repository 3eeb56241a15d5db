using System;
using System.Collections.Generic;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class FavoritesCollection : List<Favorite>
    {
    }
}
