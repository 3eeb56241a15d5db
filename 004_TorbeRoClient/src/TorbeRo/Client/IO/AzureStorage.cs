using System;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using TorbeRo.AzureClient.Security;
using TorbeRo.Base.Azure;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class AzureStorage : Cloud, INamedHierarchyNode
    {
        private BlobServiceClient m_client;

        public AzureStorage(Settings settings)
            : base(settings)
        {
        }

        public string Name
        {
            get { return GetSettings().Name; }
        }

        public BlobServiceClient GetClient()
        {
            if (m_client == null)
            {
                var settings = (AzureSettings)GetSettings();
                string servicePoint = string.IsNullOrEmpty(settings.ServicePoint) ? AzureHelper.GetServicePoint(settings.AccountType) : settings.ServicePoint;
                string scheme = settings.UseSSL ? "https://" : "http://";
                var uri = new Uri(settings.AccountType == AzureAccountType.DevelopmentStorage ? scheme + servicePoint + "/" + settings.Account : scheme + settings.Account + ".blob." + servicePoint);
                m_client = new BlobServiceClient(uri, new StorageSharedKeyCredential(settings.Account, settings.SharedKey));
            }
            return m_client;
        }

        public override StorageFolder GetRoot()
        {
            return new AzureRoot(this);
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            if (parts[0].Length == 0)
            {
                return GetRoot();
            }
            StorageFolder folder = GetFolder(parts[0], parts.Length == 1 ? string.Empty : parts[1].TrimEnd('/') + "/");
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }

        internal StorageFolder GetFolder(string container, string prefix)
        {
            return prefix.Length == 0 ? new AzureContainer(this, container, DateTime.MinValue) : new AzureFolder(this, container, prefix);
        }

        public AzureContainer CreateContainer(string name, ContainerPublicAccessType access)
        {
            GetClient().GetBlobContainerClient(name).Create(AzureContainer.ToPublicAccess(access));
            return new AzureContainer(this, name, DateTime.MinValue);
        }

        public MetricsConfiguration GetMetricInfoOptions()
        {
            BlobServiceProperties properties = GetClient().GetProperties().Value;
            BlobRetentionPolicy retention = properties.HourMetrics.RetentionPolicy;
            return new MetricsConfiguration(new MetricsSettings(properties.HourMetrics.Enabled, properties.HourMetrics.IncludeApis == true,
                new RetentionSettings(retention.Enabled, retention.Days.GetValueOrDefault(7))));
        }

        public void SetMetricInfoOptions(MetricsConfiguration configuration)
        {
            MetricsSettings settings = configuration.GetSettings();
            RetentionSettings retention = settings.GetDataProtectionResolutionSettings();
            bool enabled = settings.GetProcessStorageTracking();
            var policy = new BlobRetentionPolicy { Enabled = enabled && retention.GetUserConfiguredProtectionData() };
            if (policy.Enabled)
            {
                policy.Days = retention.GetBackupPeriod();
            }
            BlobServiceProperties properties = GetClient().GetProperties().Value;
            properties.HourMetrics = new BlobMetrics { Version = "1.0", Enabled = enabled, IncludeApis = enabled ? settings.GetByBucketsMetrics() : (bool?)null, RetentionPolicy = policy };
            properties.Logging = new BlobAnalyticsLogging { Version = "1.0", Read = enabled, Write = enabled, Delete = enabled, RetentionPolicy = policy };
            GetClient().SetProperties(properties);
        }
    }
}
