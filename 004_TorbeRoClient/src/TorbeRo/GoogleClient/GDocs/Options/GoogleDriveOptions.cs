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

        public string AuthorizeUrl { get; set; } = "https://accounts.google.com/o/oauth2/auth";

        public string TokenUrl { get; set; } = "https://oauth2.googleapis.com/token";

        public string RevokeUrl { get; set; } = "https://oauth2.googleapis.com/revoke";

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }
    }
}
