using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class ArchiveOptions
    {
        private static ArchiveOptions s_instance = new ArchiveOptions();

        public static ArchiveOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(ArchiveOptions instance)
        {
            s_instance = instance ?? new ArchiveOptions();
        }
    }
}
