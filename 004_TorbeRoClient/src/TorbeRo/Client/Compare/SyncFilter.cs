using System.Collections.Generic;

namespace TorbeRo.Client.Compare
{
    public class SyncFilter
    {
        public SyncFilter()
        {
            Filters = new List<string>();
            ExcludeFolderList = new List<string>();
        }

        public FilterTypes FilterType { get; set; }

        public List<string> Filters { get; private set; }

        public List<string> ExcludeFolderList { get; private set; }
    }
}
