using System;

namespace TorbeRo.Client.Backblaze
{
    [Serializable]
    public class B2Options
    {
        private static B2Options s_instance = new B2Options();

        public static B2Options Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(B2Options instance)
        {
            s_instance = instance ?? new B2Options();
        }
    }
}
