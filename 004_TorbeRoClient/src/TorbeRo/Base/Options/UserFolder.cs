using System;
using System.IO;

namespace TorbeRo.Base.Options
{
    public static class UserFolder
    {
        private static string s_folder;

        public static void SetFolder(string folder)
        {
            s_folder = folder;
        }

        public static string GetFile(string fileName)
        {
            string folder = s_folder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "TorbeRo");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
