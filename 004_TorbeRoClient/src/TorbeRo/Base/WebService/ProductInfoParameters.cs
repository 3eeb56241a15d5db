namespace TorbeRo.Base.WebService
{
    public class ProductInfoParameters
    {
        public string ProductID { get; set; }

        public string Alias { get; set; }

        public string LicenseActivateKey { get; set; }
    }
}
