using System;
using TorbeRo.Client.Compare;
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class SyncFolderSettings : ISettings
    {
        public string Name { get; set; }

        public string LeftAccount { get; set; }

        public string LeftPath { get; set; }

        public string RightAccount { get; set; }

        public string RightPath { get; set; }

        public CompareDirection Direction { get; set; }

        public bool IncludeSubfolders { get; set; }

        public bool DeleteOnTarget { get; set; }

        public void PopulateFrom(ISettings source)
        {
            var settings = (SyncFolderSettings)source;
            Name = settings.Name;
            LeftAccount = settings.LeftAccount;
            LeftPath = settings.LeftPath;
            RightAccount = settings.RightAccount;
            RightPath = settings.RightPath;
            Direction = settings.Direction;
            IncludeSubfolders = settings.IncludeSubfolders;
            DeleteOnTarget = settings.DeleteOnTarget;
        }
    }
}
