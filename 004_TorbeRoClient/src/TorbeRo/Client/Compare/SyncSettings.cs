using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Compare
{
    public class SyncSettings
    {
        public CompareDirection Direction { get; set; }

        public StorageFolder FolderLeft { get; set; }

        public StorageFolder FolderRight { get; set; }

        public bool UseMD5 { get; set; }

        public bool IncludeSubfolders { get; set; }

        public bool DeleteOnTarget { get; set; }

        public bool QuickSync { get; set; }

        public HttpHeaders Headers { get; set; }

        public SyncFilter Filter { get; set; }
    }
}
