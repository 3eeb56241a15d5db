using System;

namespace TorbeRo.S3Client.ImportExport.Data
{
    public class GetStatusResult
    {
        public string JobId { get; set; }

        public JobType JobType { get; set; }

        public string ProgressCode { get; set; }

        public string ProgressMessage { get; set; }

        public DateTime CreationDate { get; set; }

        public string CurrentManifest { get; set; }
    }
}
