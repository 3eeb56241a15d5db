using System;

namespace TorbeRo.GoogleClient.GDocs.Options
{
    [Serializable]
    public class GoogleDriveOptions
    {
        private static GoogleDriveOptions s_instance = new GoogleDriveOptions();

        public static GoogleDriveOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(GoogleDriveOptions instance)
        {
            s_instance = instance ?? new GoogleDriveOptions();
        }
    }
}
