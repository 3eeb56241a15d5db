using System;
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Base.WebService
{
    public class ProductInformation
    {
        public const string ProductInfoUrl = "http://www.torbero.com/productinfo";

        public string lastVersion;

        public string releaseDescription;

        public static ProductInformation GetProductInfo(ProductInfoParameters parameters)
        {
            string url = ProductInfoUrl + "?id=" + Uri.EscapeDataString(parameters.ProductID ?? string.Empty) + "&alias=" + Uri.EscapeDataString(parameters.Alias ?? string.Empty)
                + "&key=" + Uri.EscapeDataString(parameters.LicenseActivateKey ?? string.Empty);
            using (var client = new HttpClient(UrlEncoding.CreateHandler()))
            {
                HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException(text + " (" + (int)response.StatusCode + " " + response.ReasonPhrase + ")");
                }
                return (ProductInformation)new XmlSerializer(typeof(ProductInformation)).Deserialize(new StringReader(text));
            }
        }
    }
}
