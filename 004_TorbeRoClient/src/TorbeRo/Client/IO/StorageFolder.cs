using System;
using System.Collections.Generic;
using System.IO;

namespace TorbeRo.Client.IO
{
    public abstract class StorageFolder : StorageItem
    {
        private Dictionary<string, string> m_totalData;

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

        public Dictionary<string, string> GetTotalData(object sync)
        {
            lock (sync)
            {
                if (m_totalData == null)
                {
                    long[] totals = new long[2];
                    AddTotals(this, totals);
                    m_totalData = new Dictionary<string, string> { { "TotalFiles", totals[0].ToString() }, { "TotalSize", totals[1].ToString() } };
                }
                return m_totalData;
            }
        }

        private static void AddTotals(StorageFolder folder, long[] totals)
        {
            foreach (StorageItem item in folder.LoadItems())
            {
                if (item is StorageFolder)
                {
                    AddTotals((StorageFolder)item, totals);
                }
                else
                {
                    totals[0]++;
                    totals[1] += ((StorageFile)item).GetSize();
                }
            }
        }

        public StorageFolder GetFolder(string name)
        {
            return Array.Find(GetFolders(), folder => string.Equals(folder.GetName(), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
