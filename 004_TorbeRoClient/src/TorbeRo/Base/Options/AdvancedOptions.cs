using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class AdvancedOptions
    {
        private static AdvancedOptions s_instance = new AdvancedOptions();

        public static AdvancedOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(AdvancedOptions instance)
        {
            s_instance = instance ?? new AdvancedOptions();
        }

        public int ThreadCount { get; set; } = 1;

        public bool ShowRequestCountersInDiagnostic { get; set; }

        public bool UseChunks { get; set; }

        public bool UseCompression { get; set; }

        public long ChunkSizeKB { get; set; } = 5120;

        public bool ChunkTransparency { get; set; }

        public bool UseParallelUpload { get; set; }

        public bool UseParallelDownload { get; set; }

        public bool UseServerSideEncryption { get; set; }

        public string EncryptionPassword { get; set; }

        public string DecryptionPassword { get; set; }

        public string AmazonRegionsURL { get; set; }

        public string WasabiRegionsURL { get; set; }

        public string AmazonEURegionsURL { get; set; }
    }
}
