namespace TorbeRo.S3Client.Data
{
    public class AbortIncompleteMultipartUpload
    {
        public int DaysAfterInitiation { get; set; }
    }
}
