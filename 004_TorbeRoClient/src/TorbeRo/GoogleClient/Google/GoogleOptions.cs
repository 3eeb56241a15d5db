using System;

namespace TorbeRo.GoogleClient.Google
{
    [Serializable]
    public class GoogleOptions
    {
        private static GoogleOptions s_instance = new GoogleOptions();

        public static GoogleOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(GoogleOptions instance)
        {
            s_instance = instance ?? new GoogleOptions();
        }
    }
}
