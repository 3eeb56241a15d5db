using System.IO;

namespace TorbeRo.Base
{
    public static class DirectoryHelper
    {
        public static bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public static void Create(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
