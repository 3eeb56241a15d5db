namespace TorbeRo.S3Client.ImportExport.Data
{
    public class UpdateJobResult
    {
        public bool Success { get; set; }

        public string WarningMessage { get; set; }
    }
}
