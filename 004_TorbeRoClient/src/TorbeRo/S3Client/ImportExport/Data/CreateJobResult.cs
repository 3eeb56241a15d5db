namespace TorbeRo.S3Client.ImportExport.Data
{
    public class CreateJobResult
    {
        public string JobId { get; set; }

        public JobType JobType { get; set; }

        public string SignatureFileContents { get; set; }

        public string WarningMessage { get; set; }
    }
}
