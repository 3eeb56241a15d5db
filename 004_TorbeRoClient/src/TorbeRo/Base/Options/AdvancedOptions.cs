using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class AdvancedOptions
    {
        private static readonly AdvancedOptions s_instance = new AdvancedOptions();

        public static AdvancedOptions Instance
        {
            get { return s_instance; }
        }

        public int ThreadCount { get; set; } = 1;

        public bool UseChunks { get; set; }

        public bool UseCompression { get; set; }

        public long ChunkSizeKB { get; set; } = 5120;

        public bool ChunkTransparency { get; set; }
    }
}
