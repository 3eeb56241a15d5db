using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class PermissionChecker
    {
        public PermissionChecker(List<StorageItem> items)
        {
            Items = items;
        }

        public List<StorageItem> Items { get; private set; }
    }
}
