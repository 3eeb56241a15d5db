using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorbeRo.S3Client.ImportExport
{
    /// <summary>The manifest of an AWS Import/Export job: the lines "key: value", with indented lines for the lists and the return address.</summary>
    public class AdvancedOptions2
    {
        private const string DefaultLogFolder = "/import-export/";

        public string ProductName { get; set; }

        public string DeviceId { get; set; }

        /// <summary>The bucket and key prefix of the job, as "bucket/prefix".</summary>
        public string SourceBucket { get; set; }

        /// <summary>The access key of the account that owns the job.</summary>
        public string S3Bucket { get; set; }

        /// <summary>The job's comment.</summary>
        public string Manifest { get; set; }

        public bool SeparateLogDestination { get; set; }

        /// <summary>The password the device's data is encrypted with.</summary>
        public string RetPrefix { get; set; }

        /// <summary>The bucket and key prefix of the job's log, as "bucket/prefix"; empty for the job's own bucket.</summary>
        public string LogDestination { get; set; }

        public string Prefix { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public ImportFormat Format { get; set; } = ImportFormat.Automatic;

        public Dictionary<string, string> MimeMappings { get; set; } = new Dictionary<string, string>();

        public List<string> Entries { get; set; } = new List<string>();

        public Dictionary<string, string> ReturnAddress { get; } = new Dictionary<string, string>();

        public string GetLogFolder()
        {
            return SourceBucket;
        }

        public string GetProviderID()
        {
            return S3Bucket;
        }

        public string GetOldManifest()
        {
            return Manifest;
        }

        public string GetRetPrefix()
        {
            return RetPrefix;
        }

        public string GetLogBucket()
        {
            return LogDestination;
        }

        public string GetErrLogFolder()
        {
            return string.IsNullOrEmpty(LogDestination) ? DefaultLogFolder : LogDestination;
        }

        public string GetManifestText()
        {
            var text = new StringBuilder();
            Line(text, "manifestVersion", "2.0");
            Line(text, "generator", ProductName);
            Line(text, "accessKeyId", S3Bucket);
            Line(text, "deviceId", DeviceId);
            Line(text, "comment", Manifest);
            Line(text, "dataDescription", Description);
            Line(text, "notificationEmail", Email);
            Line(text, "trueCryptPassword", RetPrefix);
            if (!string.IsNullOrEmpty(LogDestination))
            {
                Line(text, "logBucket", Split(LogDestination)[0]);
                Line(text, "logPrefix", Split(LogDestination)[1]);
            }
            WriteJob(text, Split(SourceBucket ?? string.Empty)[0], Split(SourceBucket ?? string.Empty)[1] + Prefix);
            text.Append("returnAddress:\n");
            foreach (KeyValuePair<string, string> field in ReturnAddress.Where(field => !string.IsNullOrEmpty(field.Value)))
            {
                Line(text, "    " + field.Key, field.Value);
            }
            return text.ToString();
        }

        protected virtual void WriteJob(StringBuilder text, string bucket, string prefix)
        {
            Line(text, "bucket", bucket);
            Line(text, "prefix", prefix);
            if (Format != ImportFormat.Automatic && Format != ImportFormat.Unknown)
            {
                Line(text, "fileSystem", EnumLabels.GetLabel(Format));
            }
            if (Entries.Count > 0)
            {
                text.Append("ignore:\n");
                Entries.ForEach(entry => Line(text, "    -", entry));
            }
            if (MimeMappings.Count > 0)
            {
                text.Append("contentTypes:\n");
                foreach (KeyValuePair<string, string> type in MimeMappings)
                {
                    Line(text, "    " + type.Key, type.Value);
                }
            }
        }

        public bool InitSettingsFromManifest(List<string> lines)
        {
            var values = new Dictionary<string, string>();
            string section = null;
            Entries = new List<string>();
            MimeMappings = new Dictionary<string, string>();
            ReturnAddress.Clear();
            foreach (string line in lines.Select(line => line.TrimEnd('\r')).Where(line => line.Trim().Length > 0))
            {
                string item = line.Trim().TrimStart('-', ' ');
                int colon = item.IndexOf(": ", StringComparison.Ordinal);
                string key = colon < 0 ? item.TrimEnd(':') : item.Substring(0, colon);
                string value = colon < 0 ? string.Empty : item.Substring(colon + 2).Trim();
                if (!char.IsWhiteSpace(line[0]))
                {
                    section = key;
                    values[key] = value;
                }
                else if (section == "ignore")
                {
                    Entries.Add(item);
                }
                else if (section == "contentTypes")
                {
                    MimeMappings[key] = value;
                }
                else if (section == "returnAddress")
                {
                    ReturnAddress[key] = value;
                }
                else
                {
                    values[key] = value;
                }
            }
            if (!values.ContainsKey("manifestVersion"))
            {
                return false;
            }
            ReadJob(values);
            S3Bucket = Get(values, "accessKeyId");
            DeviceId = Get(values, "deviceId");
            Manifest = Get(values, "comment");
            Description = Get(values, "dataDescription");
            Email = Get(values, "notificationEmail");
            RetPrefix = Get(values, "trueCryptPassword");
            string logBucket = Get(values, "logBucket");
            LogDestination = logBucket == null ? string.Empty : Join(logBucket, Get(values, "logPrefix"));
            Prefix = string.Empty;
            return true;
        }

        protected virtual void ReadJob(Dictionary<string, string> values)
        {
            SourceBucket = Join(Get(values, "bucket"), Get(values, "prefix"));
            Format = Enum.GetValues(typeof(ImportFormat)).Cast<ImportFormat>().FirstOrDefault(format => EnumLabels.GetLabel(format) == Get(values, "fileSystem"));
            if (Format == ImportFormat.Unknown)
            {
                Format = ImportFormat.Automatic;
            }
        }

        protected static string Get(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        protected static void Line(StringBuilder text, string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                text.Append(key).Append(key.EndsWith("-") ? " " : ": ").Append(value).Append('\n');
            }
        }

        protected static string Join(string bucket, string prefix)
        {
            return string.IsNullOrEmpty(prefix) ? bucket : bucket + "/" + prefix;
        }

        private static string[] Split(string path)
        {
            string trimmed = path.TrimStart('/');
            int slash = trimmed.IndexOf('/');
            return slash < 0 ? new[] { trimmed, string.Empty } : new[] { trimmed.Substring(0, slash), trimmed.Substring(slash + 1) };
        }
    }
}
