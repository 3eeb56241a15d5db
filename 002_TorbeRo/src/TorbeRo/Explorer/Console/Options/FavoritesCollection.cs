using System;
using System.Collections.Generic;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class FavoritesCollection : List<Favorite>
    {
        public List<Favorite> GetFavoritesForAccount(string account)
        {
            return FindAll(favorite => favorite.Account == account);
        }
    }
}
