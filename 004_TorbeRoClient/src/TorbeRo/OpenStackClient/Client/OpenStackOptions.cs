using System;

namespace TorbeRo.OpenStackClient.Client
{
    [Serializable]
    public class OpenStackOptions
    {
        private static OpenStackOptions s_instance = new OpenStackOptions();

        public static OpenStackOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(OpenStackOptions instance)
        {
            s_instance = instance ?? new OpenStackOptions();
        }
    }
}
