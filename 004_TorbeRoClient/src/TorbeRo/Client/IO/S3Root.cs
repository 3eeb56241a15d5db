using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class S3Root : AccountRoot
    {
        public S3Root(S3Storage cloud)
            : base(cloud)
        {
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            foreach (var bucket in S3Connection.Wait(((S3Storage)m_cloud).GetConnection().AmazonClient.ListBucketsAsync()).Buckets ?? new List<Amazon.S3.Model.S3Bucket>())
            {
                items.Add(new S3Bucket((S3Storage)m_cloud, bucket.BucketName, bucket.CreationDate.GetValueOrDefault()));
            }
            foreach (string name in ((S3Settings)m_cloud.GetSettings()).ExternalBuckets)
            {
                if (!items.Exists(item => item.GetName() == name))
                {
                    items.Add(new S3Bucket((S3Storage)m_cloud, name, DateTime.MinValue));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            throw new NotSupportedException();
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            throw new NotSupportedException();
        }
    }
}
