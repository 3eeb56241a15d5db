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

        public string FiltersToString()
        {
            return string.Join("; ", Filters.ToArray());
        }

        public bool IsIncluded(string name)
        {
            if (FilterType == FilterTypes.None)
            {
                return true;
            }
            bool matched = Filters.Exists(mask => Helpers.IsMatch(name, mask.Trim(), false));
            return FilterType == FilterTypes.IncludeItems ? matched : !matched;
        }
    }
}
