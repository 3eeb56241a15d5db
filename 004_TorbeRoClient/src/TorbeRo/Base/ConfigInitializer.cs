using System.IO;

namespace TorbeRo.Base
{
    public static class ConfigInitializer
    {
        public static void Initialize(string folder)
        {
            Directory.CreateDirectory(folder);
        }
    }
}
