namespace TorbeRo.S3Client.ImportExport.Data
{
    public class UpdateJobResult
    {
        public string JobId { get; set; }

        public string WarningMessage { get; set; }
    }
}
