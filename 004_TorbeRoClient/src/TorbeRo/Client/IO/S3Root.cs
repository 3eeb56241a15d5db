using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class S3Root : StorageFolder
    {
        public S3Root(S3Storage cloud)
            : base(cloud)
        {
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.RootFolder; }
        }

        public override StorageFolder Parent
        {
            get { return null; }
        }

        public override string GetName()
        {
            return "/";
        }

        public override string GetFullPath()
        {
            return "/";
        }

        public override DateTime GetModifyDate()
        {
            return DateTime.MinValue;
        }

        public override bool TryGetObject()
        {
            return true;
        }

        public override void Delete()
        {
            throw new NotSupportedException();
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException();
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            foreach (var bucket in S3Connection.Wait(((S3Storage)m_cloud).GetConnection().AmazonClient.ListBucketsAsync()).Buckets ?? new List<Amazon.S3.Model.S3Bucket>())
            {
                items.Add(new S3Bucket((S3Storage)m_cloud, bucket.BucketName, bucket.CreationDate.GetValueOrDefault()));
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
