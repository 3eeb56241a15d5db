using System;
using TorbeRo.S3Client.S3;

namespace TorbeRo.S3Client.Options
{
    [Serializable]
    public class S3Options
    {
        private static S3Options s_instance = new S3Options();

        public static S3Options Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(S3Options instance)
        {
            s_instance = instance ?? new S3Options();
        }

        public ServerSideEncryption SSEKeyType { get; set; }
    }
}
