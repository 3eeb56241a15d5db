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
    }
}
