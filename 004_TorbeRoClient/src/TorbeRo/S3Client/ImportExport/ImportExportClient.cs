using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Options;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.Exceptions;
using TorbeRo.S3Client.ImportExport.Data;

namespace TorbeRo.S3Client.ImportExport
{
    public class ImportExportClient
    {
        private readonly AWSSettings m_settings;
        private readonly HttpClient m_http = new HttpClient(UrlEncoding.CreateHandler());

        public ImportExportClient(S3Storage account)
        {
            m_settings = (AWSSettings)account.GetSettings();
        }

        public CreateJobResult CreateJob(JobType jobType, string manifest, bool validateOnly, string apiVersion)
        {
            XElement result = Send("CreateJob", apiVersion, "JobType", jobType.ToString(), "Manifest", manifest, "ValidateOnly", validateOnly ? "true" : "false");
            return new CreateJobResult
            {
                JobId = Value(result, "JobId"),
                JobType = (JobType)Enum.Parse(typeof(JobType), Value(result, "JobType")),
                SignatureFileContents = Value(result, "SignatureFileContents"),
                WarningMessage = Value(result, "WarningMessage")
            };
        }

        public UpdateJobResult UpdateJob(string jobId, string manifest, JobType jobType, string apiVersion)
        {
            XElement result = Send("UpdateJob", apiVersion, "JobId", jobId, "Manifest", manifest, "JobType", jobType.ToString(), "ValidateOnly", "false");
            return new UpdateJobResult { JobId = jobId, WarningMessage = Value(result, "WarningMessage") };
        }

        public IEnumerable<string> GetJobIds(string apiVersion)
        {
            string marker = null;
            bool truncated;
            do
            {
                XElement result = marker == null ? Send("ListJobs", apiVersion) : Send("ListJobs", apiVersion, "Marker", marker);
                foreach (XElement job in result.Descendants().Where(e => e.Name.LocalName == "member"))
                {
                    marker = Value(job, "JobId");
                    yield return marker;
                }
                truncated = Value(result, "IsTruncated") == "true";
            }
            while (truncated);
        }

        public GetStatusResult GetStatus(string jobId, string apiVersion)
        {
            XElement result = Send("GetStatus", apiVersion, "JobId", jobId);
            return new GetStatusResult
            {
                JobId = Value(result, "JobId"),
                JobType = (JobType)Enum.Parse(typeof(JobType), Value(result, "JobType")),
                ProgressCode = Value(result, "ProgressCode"),
                ProgressMessage = Value(result, "ProgressMessage"),
                CreationDate = DateTime.Parse(Value(result, "CreationDate"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal),
                CurrentManifest = Value(result, "CurrentManifest")
            };
        }

        public bool CancelJob(string jobId, string apiVersion)
        {
            return Value(Send("CancelJob", apiVersion, "JobId", jobId), "Success") == "true";
        }

        public GetShippingLabelResult GetShippingLabel(string jobIds, string street1, string notes, string stateOrProvince, string city, string country, string street2, string postalCode, string phoneNumber, string email, string fax, string apiVersion)
        {
            XElement result = Send("GetShippingLabel", apiVersion, "jobIds.member.1", jobIds, "street1", street1, "notes", notes, "stateOrProvince", stateOrProvince, "city", city,
                "country", country, "street2", street2, "postalCode", postalCode, "phoneNumber", phoneNumber, "email", email, "fax", fax);
            return new GetShippingLabelResult { ShippingLabelURL = Value(result, "ShippingLabelURL") };
        }

        private static string Value(XElement element, string name)
        {
            return element.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
        }

        private XElement Send(string action, string apiVersion, params string[] values)
        {
            var endpoint = new Uri(GeneralOptions.Instance.ImportExportEndpoint);
            var parameters = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["Action"] = action,
                ["AWSAccessKeyId"] = m_settings.AWSKey,
                ["SignatureMethod"] = "HmacSHA256",
                ["SignatureVersion"] = "2",
                ["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
                ["Version"] = "2010-06-01"
            };
            if (apiVersion != null)
            {
                parameters["APIVersion"] = apiVersion;
            }
            for (int i = 0; i < values.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(values[i + 1]))
                {
                    parameters[values[i]] = values[i + 1];
                }
            }
            string query = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(m_settings.AWSSecret)))
            {
                string stringToSign = "POST\n" + endpoint.Host.ToLowerInvariant() + (endpoint.IsDefaultPort ? string.Empty : ":" + endpoint.Port) + "\n" + endpoint.AbsolutePath + "\n" + query;
                query += "&Signature=" + Uri.EscapeDataString(Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(stringToSign))));
            }
            XElement root;
            try
            {
                HttpResponseMessage response = m_http.PostAsync(endpoint, new StringContent(query, Encoding.UTF8, "application/x-www-form-urlencoded")).GetAwaiter().GetResult();
                root = XDocument.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()).Root;
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Xml.XmlException)
            {
                throw new ImportExportException(e.Message);
            }
            XElement error = root.Descendants().FirstOrDefault(e => e.Name.LocalName == "Error");
            if (error != null)
            {
                string code = Value(error, "Code");
                if (code == "SubscriptionRequiredException")
                {
                    throw new SubscriptionRequiredException(Value(error, "Message"));
                }
                throw new ImportExportException(Value(error, "Message") + " (" + code + ")");
            }
            return root.Elements().First(e => e.Name.LocalName == action + "Result");
        }
    }
}
