namespace TorbeRo.S3Client.ImportExport.Data
{
    public class GetShippingLabelResult
    {
        public string ShippingLabelURL { get; set; }
    }
}
