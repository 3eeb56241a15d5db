using System.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class FileSystem : Cloud
    {
        public FileSystem(Settings settings)
            : base(settings)
        {
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(GetSettings().Name) ? "My Computer" : GetSettings().Name;
        }

        public override StorageFolder GetRoot()
        {
            return new FileSystemFolder(this, Path.GetPathRoot(Path.GetFullPath(".")));
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            var folder = new FileSystemFolder(this, Path.GetFullPath(path));
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }
    }
}
