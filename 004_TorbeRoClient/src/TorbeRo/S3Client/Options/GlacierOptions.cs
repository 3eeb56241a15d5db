using System;

namespace TorbeRo.S3Client.Options
{
    [Serializable]
    public class GlacierOptions
    {
        private static GlacierOptions s_instance = new GlacierOptions();

        public static GlacierOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(GlacierOptions instance)
        {
            s_instance = instance ?? new GlacierOptions();
        }

        public bool FlatMode { get; set; }

        public GlacierRetrievalRateLimits RetrievalRateLimitType { get; set; }

        public long ChunkSize { get; set; } = 1024 * 1024;

        public bool UseParallelUpload { get; set; }

        public double PeakRetrievalRateLimit { get; set; }
    }
}
