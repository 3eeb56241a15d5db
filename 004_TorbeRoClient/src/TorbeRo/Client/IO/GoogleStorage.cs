using System.Collections.Generic;
using Amazon.Runtime.Internal;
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
    }
}
