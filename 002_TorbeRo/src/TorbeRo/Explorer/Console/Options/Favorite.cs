using System;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class Favorite
    {
        public string DisplayName { get; set; }

        public string Account { get; set; }

        public string Path { get; set; }

        public string TargetAccount { get; set; }

        public string TargetPath { get; set; }
    }
}
