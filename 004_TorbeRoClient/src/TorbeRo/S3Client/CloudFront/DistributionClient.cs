using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;

namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionClient
    {
        private const string Host = "cloudfront.amazonaws.com";
        private const string Version = "/2020-05-31";

        internal static readonly XNamespace Xmlns = "http://cloudfront.amazonaws.com/doc/2020-05-31/";

        private readonly AWSSettings m_settings;
        private readonly HttpClient m_http = new HttpClient(UrlEncoding.CreateHandler());

        public DistributionClient(AWSSettings settings)
        {
            m_settings = settings;
        }

        public List<Distribution2> GetAllDistributions()
        {
            return Items(Send(HttpMethod.Get, "/distribution", null, null).Root, "DistributionSummary").Select(item => new Distribution2(item)).ToList();
        }

        public Dictionary<string, StreamingSummary> GetAllDistributionLogs()
        {
            var result = new Dictionary<string, StreamingSummary>();
            try
            {
                foreach (XElement item in Items(Send(HttpMethod.Get, "/streaming-distribution", null, null).Root, "StreamingDistributionSummary"))
                {
                    var summary = new StreamingSummary(item);
                    result.Add(summary.Id, summary);
                }
            }
            catch (NotSignedInCloudFrontException e)
            {
                ErrorLogger.Info("Streaming distributions are not listed: {0}", e.Message);
            }
            return result;
        }

        public DistributionInfo GetDistribution(string id)
        {
            string etag;
            XDocument document = Send(HttpMethod.Get, "/distribution/" + id, null, null, out etag);
            return new DistributionInfo(document.Root, etag);
        }

        public CustomOriginInfo GetS3Distribution(string id)
        {
            return GetDistribution(id);
        }

        public CustomDistribution GetStreamingDistribution(string id)
        {
            string etag;
            XDocument document = Send(HttpMethod.Get, "/streaming-distribution/" + id, null, null, out etag);
            return new CustomDistribution(document.Root, etag);
        }

        public DistributionInfo CreateDistribution(DistributionConfig2 config)
        {
            string etag;
            XDocument document = Send(HttpMethod.Post, "/distribution", config.ToXml(), null, out etag);
            return new DistributionInfo(document.Root, etag);
        }

        public DistributionInfo UpdateDistribution(string id, DistributionConfig2 config, string etag)
        {
            XDocument document = Send(HttpMethod.Put, "/distribution/" + id + "/config", config.ToXml(), etag, out etag);
            return new DistributionInfo(document.Root, etag);
        }

        public void DeleteDistribution(string id)
        {
            Send(HttpMethod.Delete, "/distribution/" + id, null, GetDistribution(id).ETag);
        }

        public CustomDistribution CreateStreamingDistribution(StreamingConfig config)
        {
            string etag;
            XDocument document = Send(HttpMethod.Post, "/streaming-distribution", config.ToXml(), null, out etag);
            return new CustomDistribution(document.Root, etag);
        }

        public CustomDistribution UpdateStreamingDistribution(string id, StreamingConfig config, string etag)
        {
            XDocument document = Send(HttpMethod.Put, "/streaming-distribution/" + id + "/config", config.ToXml(), etag, out etag);
            return new CustomDistribution(document.Root, etag);
        }

        public void DeleteStreamingDistribution(string id)
        {
            Send(HttpMethod.Delete, "/streaming-distribution/" + id, null, GetStreamingDistribution(id).ETag);
        }

        public Invalidation CreateInvalidation(string distributionId, IEnumerable<string> paths)
        {
            List<string> items = paths.Select(path => path.StartsWith("/") ? path : "/" + path).ToList();
            var batch = new XElement(Xmlns + "InvalidationBatch",
                new XElement(Xmlns + "Paths", new XElement(Xmlns + "Quantity", items.Count), new XElement(Xmlns + "Items", items.Select(path => new XElement(Xmlns + "Path", path)))),
                new XElement(Xmlns + "CallerReference", DateTime.UtcNow.Ticks));
            return new Invalidation(distributionId, Send(HttpMethod.Post, "/distribution/" + distributionId + "/invalidation", batch, null).Root);
        }

        public IList<Invalidation> ListInvalidations(string distributionId)
        {
            return Items(Send(HttpMethod.Get, "/distribution/" + distributionId + "/invalidation", null, null).Root, "InvalidationSummary").Select(item => new Invalidation(distributionId, item)).ToList();
        }

        public Invalidation GetInvalidation(string distributionId, string id)
        {
            return new Invalidation(distributionId, Send(HttpMethod.Get, "/distribution/" + distributionId + "/invalidation/" + id, null, null).Root);
        }

        public Dictionary<string, OriginAccessIdentity2> GetOriginAccessIdentities()
        {
            return Items(Send(HttpMethod.Get, "/origin-access-identity/cloudfront", null, null).Root, "CloudFrontOriginAccessIdentitySummary")
                .Select(item => new OriginAccessIdentity2 { Id = Value(item, "Id"), S3CanonicalUserId = Value(item, "S3CanonicalUserId"), Comment = Value(item, "Comment") })
                .ToDictionary(identity => identity.Id);
        }

        public OriginAccessIdentity CreateOriginAccessIdentity(string comment)
        {
            var config = new XElement(Xmlns + "CloudFrontOriginAccessIdentityConfig", new XElement(Xmlns + "CallerReference", DateTime.UtcNow.Ticks), new XElement(Xmlns + "Comment", comment));
            return new OriginAccessIdentity(Send(HttpMethod.Post, "/origin-access-identity/cloudfront", config, null).Root);
        }

        internal static IEnumerable<XElement> Items(XElement list, string name)
        {
            XElement items = list == null ? null : list.Element(Xmlns + "Items");
            return items == null ? Enumerable.Empty<XElement>() : items.Elements(Xmlns + name);
        }

        internal static string Value(XElement element, string path)
        {
            foreach (string name in path.Split('/'))
            {
                element = element == null ? null : element.Element(Xmlns + name);
            }
            return element == null ? null : element.Value;
        }

        private XDocument Send(HttpMethod method, string path, XElement body, string ifMatch)
        {
            string etag;
            return Send(method, path, body, ifMatch, out etag);
        }

        private XDocument Send(HttpMethod method, string path, XElement body, string ifMatch, out string etag)
        {
            byte[] content = body == null ? new byte[0] : Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + body.ToString(SaveOptions.DisableFormatting));
            HttpRequestMessage request = Sign(m_settings, method, Host, "cloudfront", Version + path, content, ifMatch == null ? null : new Dictionary<string, string> { ["if-match"] = ifMatch });
            request.Content.Headers.TryAddWithoutValidation("Content-Type", "text/xml");
            HttpResponseMessage response = m_http.SendAsync(request).GetAwaiter().GetResult();
            string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            etag = response.Headers.ETag == null ? null : response.Headers.ETag.Tag;
            IEnumerable<string> values;
            if (etag == null && response.Headers.TryGetValues("ETag", out values))
            {
                etag = values.FirstOrDefault();
            }
            if (!response.IsSuccessStatusCode)
            {
                string code = null;
                string message = text;
                try
                {
                    XElement error = XDocument.Parse(text).Descendants().First(e => e.Name.LocalName == "Error");
                    code = error.Elements().Where(e => e.Name.LocalName == "Code").Select(e => e.Value).FirstOrDefault();
                    message = error.Elements().Where(e => e.Name.LocalName == "Message").Select(e => e.Value).FirstOrDefault() + " (" + code + ")";
                }
                catch (Exception e) when (e is System.Xml.XmlException || e is InvalidOperationException)
                {
                }
                if (string.IsNullOrEmpty(message))
                {
                    message = response.ReasonPhrase;
                }
                if (code == "OptInRequired" || (code == null && response.StatusCode == HttpStatusCode.NotFound))
                {
                    throw new NotSignedInCloudFrontException(message);
                }
                throw new HttpRequestException(message);
            }
            return text.Length == 0 ? new XDocument(new XElement(Xmlns + "Empty")) : XDocument.Parse(text);
        }

        internal static HttpRequestMessage Sign(AWSSettings settings, HttpMethod method, string host, string service, string path, byte[] content, IDictionary<string, string> headers)
        {
            DateTime now = DateTime.UtcNow;
            string date = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string scope = date + "/us-east-1/" + service + "/aws4_request";
            var signed = new SortedDictionary<string, string>(headers ?? new Dictionary<string, string>(), StringComparer.Ordinal)
            {
                ["host"] = host,
                ["x-amz-content-sha256"] = Hex(Sha256(content)),
                ["x-amz-date"] = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture)
            };
            string signedHeaders = string.Join(";", signed.Keys);
            string canonicalRequest = method.Method + "\n" + path + "\n\n" + string.Concat(signed.Select(h => h.Key + ":" + h.Value + "\n")) + "\n" + signedHeaders + "\n" + signed["x-amz-content-sha256"];
            string stringToSign = "AWS4-HMAC-SHA256\n" + signed["x-amz-date"] + "\n" + scope + "\n" + Hex(Sha256(Encoding.UTF8.GetBytes(canonicalRequest)));
            byte[] key = Encoding.UTF8.GetBytes("AWS4" + settings.AWSSecret);
            foreach (string part in new[] { date, "us-east-1", service, "aws4_request" })
            {
                key = Hmac(key, part);
            }
            var request = new HttpRequestMessage(method, (settings.UseSSL ? "https://" : "http://") + host + path) { Content = new ByteArrayContent(content) };
            foreach (KeyValuePair<string, string> header in signed.Where(h => h.Key != "host"))
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            request.Headers.TryAddWithoutValidation("Authorization", "AWS4-HMAC-SHA256 Credential=" + settings.AWSKey + "/" + scope + ", SignedHeaders=" + signedHeaders + ", Signature=" + Hex(Hmac(key, stringToSign)));
            return request;
        }

        private static byte[] Sha256(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(data);
            }
        }

        private static byte[] Hmac(byte[] key, string data)
        {
            using (var hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
            }
        }

        private static string Hex(byte[] data)
        {
            return string.Concat(data.Select(b => b.ToString("x2")));
        }
    }
}
