using System;
using System.Collections.Generic;
using System.IO;

namespace TorbeRo.Client.IO
{
    public abstract class StorageFolder : StorageItem
    {
        protected StorageFolder(Cloud cloud)
            : base(cloud)
        {
        }

        protected abstract IEnumerable<StorageItem> LoadItems();

        public abstract StorageFolder CreateFolder(string name);

        public abstract StorageFile CreateFile(string name, Stream content, DateTime modifyDate);

        public virtual void Refresh()
        {
        }

        public StorageItem[] GetCloudItems()
        {
            return new List<StorageItem>(LoadItems()).ToArray();
        }

        public StorageFolder[] GetFolders(string filter = null)
        {
            var list = new List<StorageFolder>();
            foreach (StorageItem item in LoadItems())
            {
                if (item is StorageFolder && Helpers.IsMatch(item.GetName(), filter, false))
                {
                    list.Add((StorageFolder)item);
                }
            }
            return list.ToArray();
        }

        public StorageFile[] GetFiles(string filter = null)
        {
            var list = new List<StorageFile>();
            foreach (StorageItem item in LoadItems())
            {
                if (item is StorageFile && Helpers.IsMatch(item.GetName(), filter, false))
                {
                    list.Add((StorageFile)item);
                }
            }
            return list.ToArray();
        }

        public StorageItem[] FindCloudItem(string name)
        {
            return Array.FindAll(GetCloudItems(), item => string.Equals(item.GetName(), name, StringComparison.OrdinalIgnoreCase));
        }

        public StorageFolder GetFolder(string name)
        {
            return Array.Find(GetFolders(), folder => string.Equals(folder.GetName(), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
