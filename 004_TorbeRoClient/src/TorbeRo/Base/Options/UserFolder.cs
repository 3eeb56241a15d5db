using System;
using System.IO;

namespace TorbeRo.Base.Options
{
    public static class UserFolder
    {
        public static string GetFile(string fileName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "TorbeRo");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
