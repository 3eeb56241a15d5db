using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Amazon.Runtime.Internal;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Client.Options;
using TorbeRo.GoogleClient.Google;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class GoogleStorage : S3Storage
    {
        public const string DefaultEndpoint = "https://storage.googleapis.com";

        private static readonly string[] s_regionNames = { "United States", "European Union", "Asia" };

        public GoogleStorage(Settings settings)
            : base(settings)
        {
            if (string.IsNullOrEmpty(((S3Settings)settings).ServicePoint))
            {
                ((S3Settings)settings).ServicePoint = DefaultEndpoint;
            }
        }

        public new IDictionary<BucketRegion, RegionDetails> GetLocations()
        {
            var locations = new Dictionary<BucketRegion, RegionDetails>();
            foreach (GoogleRegions region in new[] { GoogleRegions.us, GoogleRegions.eu, GoogleRegions.asia })
            {
                var location = new BucketRegion(region.ToString().ToUpperInvariant(), locations.Count);
                locations.Add(location, new RegionDetails(location, s_regionNames[(int)region]));
            }
            return locations;
        }

        public void CreateBucket(string name, string location, GoogleStorageClasses storageClass)
        {
            var request = new PutBucketRequest { BucketName = name, BucketRegionName = location };
            ((IAmazonWebServiceRequest)request).RequestState[S3Connection.BucketStorageClass] = storageClass.ToString();
            S3Connection.Wait(GetConnection().AmazonClient.PutBucketAsync(request));
        }

        public List<JsonSyntax.Rule> GetLifecycleRules(string bucket)
        {
            LifecycleConfiguration config;
            try
            {
                config = S3Connection.Wait(GetConnection().AmazonClient.GetLifecycleConfigurationAsync(new GetLifecycleConfigurationRequest { BucketName = bucket })).Configuration;
            }
            catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                return new List<JsonSyntax.Rule>();
            }
            return (config == null || config.Rules == null ? new List<LifecycleRule>() : config.Rules).Select(rule =>
            {
                LifecycleTransition transition = rule.Transitions == null ? null : rule.Transitions.FirstOrDefault();
                LifecycleRuleNoncurrentVersionTransition archived = rule.NoncurrentVersionTransitions == null ? null : rule.NoncurrentVersionTransitions.FirstOrDefault();
                GoogleStorageClasses storageClass;
                return new JsonSyntax.Rule
                {
                    Action = transition == null && archived == null ? JsonSyntax.ActionTypes.Delete : JsonSyntax.ActionTypes.SetStorageClass,
                    StorageClass = Enum.TryParse((transition != null ? transition.StorageClass : archived != null ? archived.StorageClass : null)?.Value, out storageClass) ? storageClass : (GoogleStorageClasses?)null,
                    Age = rule.Expiration?.Days ?? transition?.Days ?? rule.NoncurrentVersionExpiration?.NoncurrentDays ?? archived?.NoncurrentDays,
                    CreatedBefore = (rule.Expiration?.Date ?? transition?.Date)?.ToUniversalTime().Date,
                    Archived = rule.NoncurrentVersionExpiration != null || archived != null ? true : (bool?)null,
                    MatchesStorageClass = (rule.Id ?? string.Empty).Split(',').Where(name => Enum.IsDefined(typeof(GoogleStorageClasses), name)).Select(name => (GoogleStorageClasses)Enum.Parse(typeof(GoogleStorageClasses), name)).ToList(),
                    NumNewerVersions = rule.NoncurrentVersionExpiration?.NewerNoncurrentVersions ?? archived?.NewerNoncurrentVersions
                };
            }).ToList();
        }

        public void SetLifecycleRules(string bucket, List<JsonSyntax.Rule> rules)
        {
            if (rules.Count == 0)
            {
                S3Connection.Wait(GetConnection().AmazonClient.DeleteLifecycleConfigurationAsync(new DeleteLifecycleConfigurationRequest { BucketName = bucket }));
                return;
            }
            var config = new LifecycleConfiguration { Rules = rules.Select(rule =>
            {
                bool archived = rule.Archived == true || rule.NumNewerVersions != null;
                DateTime? createdBefore = rule.CreatedBefore == null ? (DateTime?)null : DateTime.SpecifyKind(rule.CreatedBefore.Value.Date, DateTimeKind.Utc);
                S3StorageClass storageClass = rule.Action == JsonSyntax.ActionTypes.SetStorageClass ? S3StorageClass.FindValue(rule.StorageClass.ToString()) : null;
                return new LifecycleRule
                {
                    Id = rule.MatchesStorageClass == null || rule.MatchesStorageClass.Count == 0 ? Guid.NewGuid().ToString("N") : string.Join(",", rule.MatchesStorageClass),
                    Filter = new LifecycleFilter { Prefix = string.Empty },
                    Status = LifecycleRuleStatus.Enabled,
                    Expiration = rule.Action == JsonSyntax.ActionTypes.Delete && !archived ? new LifecycleRuleExpiration { Days = rule.Age, Date = createdBefore } : null,
                    Transitions = storageClass != null && !archived ? new List<LifecycleTransition> { new LifecycleTransition { Days = rule.Age, Date = createdBefore, StorageClass = storageClass } } : null,
                    NoncurrentVersionExpiration = rule.Action == JsonSyntax.ActionTypes.Delete && archived ? new LifecycleRuleNoncurrentVersionExpiration { NoncurrentDays = rule.Age, NewerNoncurrentVersions = rule.NumNewerVersions } : null,
                    NoncurrentVersionTransitions = storageClass != null && archived ? new List<LifecycleRuleNoncurrentVersionTransition> { new LifecycleRuleNoncurrentVersionTransition { NoncurrentDays = rule.Age, NewerNoncurrentVersions = rule.NumNewerVersions, StorageClass = storageClass } } : null
                };
            }).ToList() };
            S3Connection.Wait(GetConnection().AmazonClient.PutLifecycleConfigurationAsync(new PutLifecycleConfigurationRequest { BucketName = bucket, Configuration = config }));
        }
    }
}
