using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.Options;

namespace TorbeRo.S3Client.Glacier
{
    public class GlacierClient
    {
        private static readonly string[] s_strategies = { "FreeTier", "BytesPerHour", "None" };

        private readonly GlacierSettings m_settings;

        public GlacierClient(GlacierSettings settings)
        {
            m_settings = settings;
        }

        public HttpResponseMessage Send(HttpMethod method, string region, string path, byte[] body, IDictionary<string, string> headers)
        {
            body = body ?? new byte[0];
            string host = "glacier." + region + ".amazonaws.com";
            DateTime now = DateTime.UtcNow;
            string date = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string scope = date + "/" + region + "/glacier/aws4_request";
            var signed = new SortedDictionary<string, string>(headers ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase)
            {
                ["Host"] = host,
                ["X-Amz-Date"] = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture),
                ["X-Amz-Glacier-Version"] = "2012-06-01",
                ["X-Amz-Content-Sha256"] = Hex(Sha256(body))
            };
            string signedHeaders = string.Join(";", signed.Keys).ToLowerInvariant();
            string canonicalRequest = method.Method + "\n" + path.Replace('?', '\n') + (path.Contains("?") ? "\n" : "\n\n") + string.Concat(signed.Select(h => h.Key.ToLowerInvariant() + ":" + h.Value.Trim() + "\n")) + "\n" + signedHeaders + "\n" + signed["x-amz-content-sha256"];
            string stringToSign = "AWS4-HMAC-SHA256\n" + signed["x-amz-date"] + "\n" + scope + "\n" + Hex(Sha256(Encoding.UTF8.GetBytes(canonicalRequest)));
            byte[] key = Encoding.UTF8.GetBytes("AWS4" + m_settings.AWSSecret);
            foreach (string part in new[] { date, region, "glacier", "aws4_request" })
            {
                key = Hmac(key, part);
            }
            var request = new HttpRequestMessage(method, (m_settings.UseSSL ? "https://" : "http://") + host + path) { Content = new ByteArrayContent(body) };
            foreach (KeyValuePair<string, string> header in signed.Where(h => h.Key != "Host"))
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            request.Headers.TryAddWithoutValidation("Authorization", "AWS4-HMAC-SHA256 Credential=" + m_settings.AWSKey + "/" + scope + ", SignedHeaders=" + signedHeaders + ", Signature=" + Hex(Hmac(key, stringToSign)));
            HttpResponseMessage response;
            using (var http = new HttpClient(UrlEncoding.CreateHandler()))
            {
                response = http.SendAsync(request).GetAwaiter().GetResult();
            }
            if (!response.IsSuccessStatusCode)
            {
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                string message = text;
                try
                {
                    JsonElement error = JsonDocument.Parse(text).RootElement;
                    JsonElement code;
                    message = error.GetProperty("message").GetString() + " (" + (error.TryGetProperty("code", out code) || error.TryGetProperty("__type", out code) ? code.GetString() : response.StatusCode.ToString()) + ")";
                }
                catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
                {
                }
                throw new HttpRequestException(string.IsNullOrEmpty(message) ? response.ReasonPhrase : message);
            }
            return response;
        }

        public JsonElement SendForJson(HttpMethod method, string region, string path)
        {
            HttpResponseMessage response = Send(method, region, path, null, null);
            return JsonDocument.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()).RootElement;
        }

        public RestorePolicy GetDataRetrievalPolicy(BucketRegion region)
        {
            var policy = new RestorePolicy();
            foreach (JsonElement item in SendForJson(HttpMethod.Get, region.GetCode(), "/-/policies/data-retrieval").GetProperty("Policy").GetProperty("Rules").EnumerateArray())
            {
                var rule = new RestoreRule();
                JsonElement bytesPerHour;
                rule.SetLimits((GlacierRetrievalRateLimits)Array.IndexOf(s_strategies, item.GetProperty("Strategy").GetString()));
                rule.SetBytesPerHour(item.TryGetProperty("BytesPerHour", out bytesPerHour) && bytesPerHour.ValueKind == JsonValueKind.Number ? bytesPerHour.GetInt64() : 0);
                policy.GetRules().Add(rule);
            }
            return policy;
        }

        public void SetDataRetrievalPolicy(BucketRegion region, RestorePolicy policy)
        {
            var rules = policy.GetRules().Select(rule => rule.GetLimits() == GlacierRetrievalRateLimits.Paid
                ? (object)new { Strategy = s_strategies[(int)rule.GetLimits()], BytesPerHour = rule.GetBytesPerHour() }
                : new { Strategy = s_strategies[(int)rule.GetLimits()] });
            Send(HttpMethod.Put, region.GetCode(), "/-/policies/data-retrieval", JsonSerializer.SerializeToUtf8Bytes(new { Policy = new { Rules = rules } }), null);
        }

        public static string TreeHash(byte[] data)
        {
            var hashes = new List<byte[]>();
            using (SHA256 sha = SHA256.Create())
            {
                for (int offset = 0; offset < data.Length || hashes.Count == 0; offset += 1024 * 1024)
                {
                    hashes.Add(sha.ComputeHash(data, offset, Math.Min(1024 * 1024, data.Length - offset)));
                }
                while (hashes.Count > 1)
                {
                    var next = new List<byte[]>();
                    for (int i = 0; i < hashes.Count; i += 2)
                    {
                        next.Add(i + 1 < hashes.Count ? sha.ComputeHash(hashes[i].Concat(hashes[i + 1]).ToArray()) : hashes[i]);
                    }
                    hashes = next;
                }
            }
            return Hex(hashes[0]);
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
