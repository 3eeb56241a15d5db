using System;

namespace TorbeRo.AzureClient.Options
{
    [Serializable]
    public class OneDriveOptions
    {
        private static OneDriveOptions s_instance = new OneDriveOptions();

        public static OneDriveOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(OneDriveOptions instance)
        {
            s_instance = instance ?? new OneDriveOptions();
        }

        public long ChunkSize { get; set; } = 10 * 1024 * 1024;

        public string AuthorizeUrl { get; set; } = "https://login.microsoftonline.com/common/oauth2/v2.0/authorize";

        public string TokenUrl { get; set; } = "https://login.microsoftonline.com/common/oauth2/v2.0/token";

        public string ClientId { get; set; }
    }
}
