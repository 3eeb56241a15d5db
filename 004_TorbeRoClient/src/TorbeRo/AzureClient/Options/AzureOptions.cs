using System;

namespace TorbeRo.AzureClient.Options
{
    [Serializable]
    public class AzureOptions
    {
        private static AzureOptions s_instance = new AzureOptions();

        public static AzureOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(AzureOptions instance)
        {
            s_instance = instance ?? new AzureOptions();
        }

        public string APIVersion { get; set; }

        public long ChunkSize { get; set; } = 4 * 1024 * 1024;

        public bool UseParallelUpload { get; set; }
    }
}
