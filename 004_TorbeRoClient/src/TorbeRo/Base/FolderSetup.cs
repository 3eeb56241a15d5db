using System.IO;

namespace TorbeRo.Base
{
    public static class FolderSetup
    {
        public static void CreateFolder(string path, FolderAccessLevel accessLevel)
        {
            Directory.CreateDirectory(path);
        }
    }
}
