using System;

namespace TorbeRo.S3Client.Glacier.Command
{
    [Serializable]
    public class GlacierArchiveSaveObject
    {
    }
}
