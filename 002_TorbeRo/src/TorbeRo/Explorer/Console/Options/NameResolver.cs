using System;
using TorbeRo.Explorer.Product;

namespace TorbeRo.Explorer.Console.Options
{
    public static class NameResolver
    {
        public static string ProductProName
        {
            get { return String.Format("{0} PRO", Resources.strProductName); }
        }

        public static string ProductFreeName
        {
            get { return String.Format(Console.Properties.Resources.strProductNameFreeware, Resources.strProductName); }
        }
    }
}
