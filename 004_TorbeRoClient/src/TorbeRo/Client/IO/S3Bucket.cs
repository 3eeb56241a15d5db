using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Util;
using TorbeRo.Client.Security;
using TorbeRo.S3Client.Data;
using TorbeRo.S3Client.S3;
using LifecycleConfiguration = TorbeRo.S3Client.Data.LifecycleConfiguration;
using LifecycleRule = TorbeRo.S3Client.Data.LifecycleRule;
using LifecycleTransition = TorbeRo.S3Client.Data.LifecycleTransition;
using StorageClass = TorbeRo.S3Client.S3.StorageClass;

namespace TorbeRo.Client.IO
{
    public class S3Bucket : AmazonBucket
    {
        public static S3Bucket FromItem(StorageItem item)
        {
            return (S3Bucket)(item is S3File ? ((S3File)item).GetBucket() : ((AWSFolder)item).GetBucket());
        }

        private readonly DateTime m_created;

        public S3Bucket(S3Storage cloud, string name, DateTime created)
            : base(cloud, name)
        {
            m_created = created;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override DateTime GetModifyDate()
        {
            return m_created;
        }

        public override bool TryGetObject()
        {
            return S3Connection.Wait(AmazonS3Util.DoesS3BucketExistV2Async(Connection.AmazonClient, m_bucket));
        }

        public override void Delete()
        {
            base.Delete();
            S3Connection.Wait(Connection.AmazonClient.DeleteBucketAsync(m_bucket));
        }

        public override bool IsPublic()
        {
            foreach (CloudClientACE ace in GetPermissions())
            {
                if (ace.Principal is AmazonGroup && ((AmazonGroup)ace.Principal).Uri.EndsWith("/AllUsers") && ace.Read)
                {
                    return true;
                }
            }
            return false;
        }

        public BucketVersioningInfo GetVersioning(object callback)
        {
            VersionStatus status = S3Connection.Wait(Connection.AmazonClient.GetBucketVersioningAsync(new GetBucketVersioningRequest { BucketName = m_bucket })).VersioningConfig.Status;
            return new BucketVersioningInfo { Enabled = status == VersionStatus.Enabled, Suspended = status == VersionStatus.Suspended };
        }

        public void SetVersioning(bool enabled, object callback)
        {
            S3Connection.Wait(Connection.AmazonClient.PutBucketVersioningAsync(new PutBucketVersioningRequest { BucketName = m_bucket, VersioningConfig = new S3BucketVersioningConfig { Status = enabled ? VersionStatus.Enabled : VersionStatus.Suspended } }));
        }

        public BucketLoggingInfo GetLogging()
        {
            S3BucketLoggingConfig config = S3Connection.Wait(Connection.AmazonClient.GetBucketLoggingAsync(new GetBucketLoggingRequest { BucketName = m_bucket })).BucketLoggingConfig;
            return config == null || string.IsNullOrEmpty(config.TargetBucketName) ? null : new BucketLoggingInfo { TargetBucket = config.TargetBucketName, TargetPrefix = config.TargetPrefix ?? string.Empty };
        }

        public void SetLogging(BucketLoggingInfo logging)
        {
            var config = logging == null ? new S3BucketLoggingConfig() : new S3BucketLoggingConfig { TargetBucketName = logging.TargetBucket, TargetPrefix = logging.TargetPrefix ?? string.Empty };
            S3Connection.Wait(Connection.AmazonClient.PutBucketLoggingAsync(new PutBucketLoggingRequest { BucketName = m_bucket, LoggingConfig = config }));
        }

        public BucketWebsiteInfo GetWebsite()
        {
            try
            {
                WebsiteConfiguration config = S3Connection.Wait(Connection.AmazonClient.GetBucketWebsiteAsync(new GetBucketWebsiteRequest { BucketName = m_bucket })).WebsiteConfiguration;
                return config == null || string.IsNullOrEmpty(config.IndexDocumentSuffix) ? null : new BucketWebsiteInfo { IndexDocument = config.IndexDocumentSuffix, ErrorDocument = config.ErrorDocument };
            }
            catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound && e.ErrorCode == "NoSuchWebsiteConfiguration")
            {
                return null;
            }
        }

        public void SetWebsite(BucketWebsiteInfo website)
        {
            if (website == null)
            {
                S3Connection.Wait(Connection.AmazonClient.DeleteBucketWebsiteAsync(new DeleteBucketWebsiteRequest { BucketName = m_bucket }));
                return;
            }
            var config = new WebsiteConfiguration { IndexDocumentSuffix = website.IndexDocument, ErrorDocument = string.IsNullOrEmpty(website.ErrorDocument) ? null : website.ErrorDocument };
            S3Connection.Wait(Connection.AmazonClient.PutBucketWebsiteAsync(new PutBucketWebsiteRequest { BucketName = m_bucket, WebsiteConfiguration = config }));
        }

        public TagDictionary GetTags()
        {
            var tags = new TagDictionary(false);
            try
            {
                foreach (Tag tag in S3Connection.Wait(Connection.AmazonClient.GetBucketTaggingAsync(new GetBucketTaggingRequest { BucketName = m_bucket })).TagSet ?? new List<Tag>())
                {
                    tags[tag.Key] = tag.Value;
                }
            }
            catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound && e.ErrorCode == "NoSuchTagSet")
            {
            }
            return tags;
        }

        public void SetTags(TagDictionary tags)
        {
            if (tags.Count == 0)
            {
                S3Connection.Wait(Connection.AmazonClient.DeleteBucketTaggingAsync(new DeleteBucketTaggingRequest { BucketName = m_bucket }));
                return;
            }
            var tagSet = tags.Select(tag => new Tag { Key = tag.Key, Value = tag.Value }).ToList();
            S3Connection.Wait(Connection.AmazonClient.PutBucketTaggingAsync(new PutBucketTaggingRequest { BucketName = m_bucket, TagSet = tagSet }));
        }

        public bool GetRequesterPays()
        {
            return S3Connection.Wait(Connection.AmazonClient.GetBucketRequestPaymentAsync(new GetBucketRequestPaymentRequest { BucketName = m_bucket })).Payer == "Requester";
        }

        public void SetRequesterPays(bool requesterPays)
        {
            var config = new RequestPaymentConfiguration { Payer = requesterPays ? "Requester" : "BucketOwner" };
            S3Connection.Wait(Connection.AmazonClient.PutBucketRequestPaymentAsync(new PutBucketRequestPaymentRequest { BucketName = m_bucket, RequestPaymentConfiguration = config }));
        }

        public bool GetAccelerate()
        {
            return S3Connection.Wait(Connection.AmazonClient.GetBucketAccelerateConfigurationAsync(new GetBucketAccelerateConfigurationRequest { BucketName = m_bucket })).Status == BucketAccelerateStatus.Enabled;
        }

        public void SetAccelerate(bool enabled)
        {
            var config = new AccelerateConfiguration { Status = enabled ? BucketAccelerateStatus.Enabled : BucketAccelerateStatus.Suspended };
            S3Connection.Wait(Connection.AmazonClient.PutBucketAccelerateConfigurationAsync(new PutBucketAccelerateConfigurationRequest { BucketName = m_bucket, AccelerateConfiguration = config }));
        }

        public BucketObjectLockInfo GetObjectLock()
        {
            ObjectLockConfiguration config;
            try
            {
                config = S3Connection.Wait(Connection.AmazonClient.GetObjectLockConfigurationAsync(new GetObjectLockConfigurationRequest { BucketName = m_bucket })).ObjectLockConfiguration;
            }
            catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound && e.ErrorCode == "ObjectLockConfigurationNotFoundError")
            {
                return new BucketObjectLockInfo();
            }
            var info = new BucketObjectLockInfo { Enabled = config != null && config.ObjectLockEnabled == ObjectLockEnabled.Enabled };
            DefaultRetention retention = config == null || config.Rule == null ? null : config.Rule.DefaultRetention;
            if (retention != null && retention.Mode != null)
            {
                info.Mode = retention.Mode == ObjectLockRetentionMode.Compliance ? FileLockMode.Compliance : FileLockMode.Governance;
                info.Days = retention.Days ?? retention.Years.GetValueOrDefault() * 365;
            }
            return info;
        }

        public void SetObjectLock(BucketObjectLockInfo objectLock)
        {
            var config = new ObjectLockConfiguration { ObjectLockEnabled = ObjectLockEnabled.Enabled };
            if (objectLock.Mode != null)
            {
                config.Rule = new ObjectLockRule { DefaultRetention = new DefaultRetention { Mode = objectLock.Mode == FileLockMode.Compliance ? ObjectLockRetentionMode.Compliance : ObjectLockRetentionMode.Governance, Days = objectLock.Days } };
            }
            S3Connection.Wait(Connection.AmazonClient.PutObjectLockConfigurationAsync(new PutObjectLockConfigurationRequest { BucketName = m_bucket, ObjectLockConfiguration = config }));
        }

        public LifecycleConfiguration GetLifecycleConfiguration(object callback, bool refresh)
        {
            Amazon.S3.Model.LifecycleConfiguration config;
            try
            {
                config = S3Connection.Wait(Connection.AmazonClient.GetLifecycleConfigurationAsync(new GetLifecycleConfigurationRequest { BucketName = m_bucket })).Configuration;
            }
            catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound && e.ErrorCode == "NoSuchLifecycleConfiguration")
            {
                return null;
            }
            if (config == null || config.Rules == null)
            {
                return null;
            }
            return new LifecycleConfiguration { Rules = config.Rules.Select(rule => new LifecycleRule
            {
                Id = rule.Id,
                Prefix = rule.Filter != null ? rule.Filter.Prefix ?? (rule.Filter.LifecycleFilterPredicate as LifecyclePrefixPredicate)?.Prefix : rule.Prefix,
                Enabled = rule.Status == LifecycleRuleStatus.Enabled,
                Transition = rule.Transitions == null ? null : rule.Transitions.Select(t => new LifecycleTransition { Days = t.Days, Date = t.Date, StorageClass = ToStorageClass(t.StorageClass) }).ToArray(),
                NoncurrentVersionTransition = rule.NoncurrentVersionTransitions == null ? null : rule.NoncurrentVersionTransitions.Select(t => new LifecycleNoncurrentVersionTransition { Days = t.NoncurrentDays, StorageClass = ToStorageClass(t.StorageClass) }).ToArray(),
                AbortIncompleteMultipartUpload = rule.AbortIncompleteMultipartUpload == null || rule.AbortIncompleteMultipartUpload.DaysAfterInitiation == null ? null : new S3Client.Data.AbortIncompleteMultipartUpload { DaysAfterInitiation = rule.AbortIncompleteMultipartUpload.DaysAfterInitiation.Value },
                Expiration = rule.Expiration == null || (rule.Expiration.Days == null && rule.Expiration.Date == null) ? null : new LifecycleBehaviorBase { Days = rule.Expiration.Days, Date = rule.Expiration.Date },
                NoncurrentVersionExpiration = rule.NoncurrentVersionExpiration == null ? null : new LifecycleNoncurrentVersionBehaviorBase { Days = rule.NoncurrentVersionExpiration.NoncurrentDays }
            }).ToList() };
        }

        public void SetLifecycleConfiguration(LifecycleConfiguration configuration, object callback)
        {
            var config = new Amazon.S3.Model.LifecycleConfiguration { Rules = configuration.Rules.Select(rule => new Amazon.S3.Model.LifecycleRule
            {
                Id = string.IsNullOrEmpty(rule.Id) ? Guid.NewGuid().ToString("N") : rule.Id,
                Filter = new LifecycleFilter { Prefix = rule.Prefix ?? string.Empty },
                Status = rule.Enabled ? LifecycleRuleStatus.Enabled : LifecycleRuleStatus.Disabled,
                Transitions = rule.Transition == null ? null : rule.Transition.Select(t => new Amazon.S3.Model.LifecycleTransition { Days = t.Days, Date = t.Date, StorageClass = Amazon.S3.S3StorageClass.FindValue(t.StorageClass.ToString()) }).ToList(),
                NoncurrentVersionTransitions = rule.NoncurrentVersionTransition == null ? null : rule.NoncurrentVersionTransition.Select(t => new LifecycleRuleNoncurrentVersionTransition { NoncurrentDays = t.Days, StorageClass = Amazon.S3.S3StorageClass.FindValue(t.StorageClass.ToString()) }).ToList(),
                AbortIncompleteMultipartUpload = rule.AbortIncompleteMultipartUpload == null ? null : new LifecycleRuleAbortIncompleteMultipartUpload { DaysAfterInitiation = rule.AbortIncompleteMultipartUpload.DaysAfterInitiation },
                Expiration = rule.Expiration == null ? null : new LifecycleRuleExpiration { Days = rule.Expiration.Days, Date = rule.Expiration.Date },
                NoncurrentVersionExpiration = rule.NoncurrentVersionExpiration == null ? null : new LifecycleRuleNoncurrentVersionExpiration { NoncurrentDays = rule.NoncurrentVersionExpiration.Days }
            }).ToList() };
            S3Connection.Wait(Connection.AmazonClient.PutLifecycleConfigurationAsync(new PutLifecycleConfigurationRequest { BucketName = m_bucket, Configuration = config }));
        }

        public void DeleteLifecycleConfiguration(object callback)
        {
            S3Connection.Wait(Connection.AmazonClient.DeleteLifecycleConfigurationAsync(new DeleteLifecycleConfigurationRequest { BucketName = m_bucket }));
        }

        private static StorageClass ToStorageClass(Amazon.S3.S3StorageClass storageClass)
        {
            return (StorageClass)Enum.Parse(typeof(StorageClass), storageClass.Value);
        }
    }
}
