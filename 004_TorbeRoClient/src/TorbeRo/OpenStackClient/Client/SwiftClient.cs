using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;

namespace TorbeRo.OpenStackClient.Client
{
    public class SwiftClient
    {
        private const int ListingLimit = 10000;
        private const string TempUrlKeyHeader = "X-Account-Meta-Temp-URL-Key";

        private readonly OpenStackSettings m_settings;
        private readonly HttpClient m_http = new HttpClient(UrlEncoding.CreateHandler());
        private readonly object m_lock = new object();
        private List<(string Service, string Region, string Url)> m_endpoints;
        private string m_token;

        public SwiftClient(OpenStackSettings settings)
        {
            m_settings = settings;
        }

        public IList<(string Service, string Region, string Url)> GetEndpoints()
        {
            lock (m_lock)
            {
                if (m_endpoints == null)
                {
                    SignIn();
                }
                return m_endpoints;
            }
        }

        public string GetStorageUrl(string region)
        {
            return GetEndpoints().First(endpoint => region == null || endpoint.Region == region).Url;
        }

        public static string GetObjectUrl(string containerUrl, string name)
        {
            return containerUrl + "/" + string.Join("/", name.Split('/').Select(Uri.EscapeDataString));
        }

        public HttpResponseMessage Send(HttpMethod method, string url, HttpContent content, IDictionary<string, string> headers, bool allowNotFound)
        {
            GetEndpoints();
            var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.TryAddWithoutValidation("X-Auth-Token", m_token);
            foreach (KeyValuePair<string, string> header in headers ?? new Dictionary<string, string>())
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            HttpResponseMessage response = m_http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
            return allowNotFound && response.StatusCode == HttpStatusCode.NotFound ? null : Check(response);
        }

        public static string GetHeader(HttpResponseMessage response, string name)
        {
            IEnumerable<string> values;
            return response.Headers.TryGetValues(name, out values) ? string.Join(",", values) : null;
        }

        public List<JsonElement> List(string url, string prefix, string delimiter)
        {
            var items = new List<JsonElement>();
            string marker = string.Empty;
            while (true)
            {
                string query = "?format=json&limit=" + ListingLimit + "&prefix=" + Uri.EscapeDataString(prefix ?? string.Empty) + "&marker=" + Uri.EscapeDataString(marker)
                    + (delimiter == null ? string.Empty : "&delimiter=" + Uri.EscapeDataString(delimiter));
                HttpResponseMessage response = Send(HttpMethod.Get, url + query, null, null, false);
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                JsonElement page = JsonDocument.Parse(text.Length == 0 ? "[]" : text).RootElement;
                items.AddRange(page.EnumerateArray());
                if (page.GetArrayLength() < ListingLimit)
                {
                    return items;
                }
                JsonElement last = items[items.Count - 1];
                JsonElement subdir;
                marker = (last.TryGetProperty("subdir", out subdir) ? subdir : last.GetProperty("name")).GetString();
            }
        }

        public string GetTempUrlKey(string region)
        {
            return GetHeader(Send(HttpMethod.Head, GetStorageUrl(region), null, null, false), TempUrlKeyHeader);
        }

        public void SetTempUrlKey(string key)
        {
            foreach (string url in GetEndpoints().Select(endpoint => endpoint.Url).Distinct())
            {
                Send(HttpMethod.Post, url, null, new Dictionary<string, string> { { TempUrlKeyHeader, key } }, false);
            }
        }

        public string GetTempUrl(string region, string objectUrl, DateTime expire)
        {
            string key = GetTempUrlKey(region);
            if (string.IsNullOrEmpty(key))
            {
                throw new InvalidOperationException("The temporary URL key is not set for this account.");
            }
            long expires = (long)(expire.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string path = Uri.UnescapeDataString(new Uri(objectUrl).AbsolutePath);
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(key)))
            {
                byte[] signature = hmac.ComputeHash(Encoding.UTF8.GetBytes("GET\n" + expires + "\n" + path));
                return objectUrl + "?temp_url_sig=" + string.Concat(signature.Select(b => b.ToString("x2"))) + "&temp_url_expires=" + expires;
            }
        }

        private void SignIn()
        {
            var endpoints = new List<(string Service, string Region, string Url)>();
            string authEndpoint = m_settings.AuthEndpoint.TrimEnd('/');
            if (m_settings.AuthType == OpenStackSettings.AuthTypes.Legacy)
            {
                var request = new HttpRequestMessage(HttpMethod.Get, authEndpoint);
                request.Headers.TryAddWithoutValidation("X-Auth-User", m_settings.UserName);
                request.Headers.TryAddWithoutValidation("X-Auth-Key", m_settings.ApiKey);
                HttpResponseMessage response = Check(m_http.SendAsync(request).GetAwaiter().GetResult());
                m_token = GetHeader(response, "X-Auth-Token");
                endpoints.Add((null, string.Empty, GetHeader(response, "X-Storage-Url")));
            }
            else if (m_settings.AuthType == OpenStackSettings.AuthTypes.KeyStone)
            {
                var auth = new Dictionary<string, object>();
                if (m_settings is RackSpaceSettings)
                {
                    auth["RAX-KSKEY:apiKeyCredentials"] = new Dictionary<string, object> { { "username", m_settings.UserName }, { "apiKey", m_settings.ApiKey } };
                }
                else
                {
                    auth["passwordCredentials"] = new Dictionary<string, object> { { "username", m_settings.UserName }, { "password", m_settings.ApiKey } };
                }
                if (!string.IsNullOrEmpty(m_settings.Tenant))
                {
                    auth[m_settings.TenantType == OpenStackSettings.TenantTypes.Id ? "tenantId" : "tenantName"] = m_settings.Tenant;
                }
                JsonElement access = ReadJson(Post(authEndpoint + "/tokens", auth)).GetProperty("access");
                m_token = access.GetProperty("token").GetProperty("id").GetString();
                foreach (JsonElement service in ObjectStores(access.GetProperty("serviceCatalog")))
                {
                    foreach (JsonElement endpoint in service.GetProperty("endpoints").EnumerateArray())
                    {
                        endpoints.Add((Text(service, "name"), Text(endpoint, "region"), Text(endpoint, m_settings.UseInternalUrls ? "internalURL" : "publicURL")));
                    }
                }
            }
            else
            {
                Dictionary<string, object> domain = string.IsNullOrEmpty(m_settings.Domain) ? new Dictionary<string, object> { { "id", "default" } } : Key(m_settings.Domain, m_settings.DomainType);
                var user = new Dictionary<string, object> { { "name", m_settings.UserName }, { "password", m_settings.ApiKey }, { "domain", domain } };
                var auth = new Dictionary<string, object>
                {
                    { "identity", new Dictionary<string, object> { { "methods", new[] { "password" } }, { "password", new Dictionary<string, object> { { "user", user } } } } }
                };
                if (m_settings.UseScope && !string.IsNullOrEmpty(m_settings.Project))
                {
                    Dictionary<string, object> project = Key(m_settings.Project, m_settings.ProjectType);
                    if (m_settings.ProjectType == OpenStackSettings.KeyTypes.Name)
                    {
                        project["domain"] = domain;
                    }
                    auth["scope"] = new Dictionary<string, object> { { "project", project } };
                }
                HttpResponseMessage response = Post(authEndpoint + "/auth/tokens", auth);
                m_token = GetHeader(response, "X-Subject-Token");
                JsonElement catalog;
                if (ReadJson(response).GetProperty("token").TryGetProperty("catalog", out catalog))
                {
                    string face = m_settings.UseInternalUrls ? "internal" : "public";
                    foreach (JsonElement service in ObjectStores(catalog))
                    {
                        foreach (JsonElement endpoint in service.GetProperty("endpoints").EnumerateArray().Where(e => Text(e, "interface") == face))
                        {
                            endpoints.Add((Text(service, "name"), Text(endpoint, "region_id") ?? Text(endpoint, "region"), Text(endpoint, "url")));
                        }
                    }
                }
            }
            if (endpoints.Count == 0 || endpoints.Any(endpoint => string.IsNullOrEmpty(endpoint.Url)))
            {
                throw new HttpRequestException("The sign-in service returned no object storage endpoint for this account.");
            }
            m_endpoints = endpoints;
        }

        private HttpResponseMessage Post(string url, Dictionary<string, object> auth)
        {
            string body = JsonSerializer.Serialize(new Dictionary<string, object> { { "auth", auth } });
            return Check(m_http.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult());
        }

        private static JsonElement ReadJson(HttpResponseMessage response)
        {
            return JsonDocument.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()).RootElement;
        }

        private static IEnumerable<JsonElement> ObjectStores(JsonElement catalog)
        {
            return catalog.EnumerateArray().Where(service => Text(service, "type") == "object-store");
        }

        private static string Text(JsonElement element, string name)
        {
            JsonElement value;
            return element.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
        }

        private static Dictionary<string, object> Key(string value, OpenStackSettings.KeyTypes type)
        {
            return new Dictionary<string, object> { { type == OpenStackSettings.KeyTypes.Id ? "id" : "name", value } };
        }

        private static HttpResponseMessage Check(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return response;
            }
            string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            string message = null;
            try
            {
                message = JsonDocument.Parse(text).RootElement.GetProperty("error").GetProperty("message").GetString();
            }
            catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
                Match paragraph = Regex.Match(text, "<p>(.*?)</p>", RegexOptions.Singleline);
                message = paragraph.Success ? paragraph.Groups[1].Value : text.Trim();
            }
            throw new HttpRequestException((string.IsNullOrEmpty(message) ? response.ReasonPhrase : message) + " (" + (int)response.StatusCode + " " + response.ReasonPhrase + ")");
        }
    }
}
