using System;
using System.Collections.Generic;
using System.IO;
using Amazon.S3.Model;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Security;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public abstract class AWSFolder : StorageFolder
    {
        protected readonly string m_bucket;
        protected readonly string m_prefix;
        private S3ACL m_acl;

        protected AWSFolder(S3Storage cloud, string bucket, string prefix)
            : base(cloud)
        {
            m_bucket = bucket;
            m_prefix = prefix;
        }

        protected S3Connection Connection
        {
            get { return ((S3Storage)m_cloud).GetConnection(); }
        }

        public override StorageFolder Parent
        {
            get
            {
                if (m_prefix.Length == 0)
                {
                    return m_cloud.GetRoot();
                }
                int slash = m_prefix.LastIndexOf('/', m_prefix.Length - 2);
                return ((S3Storage)m_cloud).GetFolder(m_bucket, m_prefix.Substring(0, slash + 1));
            }
        }

        public override string GetName()
        {
            return m_prefix.Length == 0 ? m_bucket : Path.GetFileName(m_prefix.TrimEnd('/'));
        }

        public override string GetFullPath()
        {
            return m_bucket + "/" + m_prefix;
        }

        public override DateTime GetModifyDate()
        {
            return DateTime.MinValue;
        }

        public override bool TryGetObject()
        {
            return S3Connection.Wait(Connection.AmazonClient.ListObjectsV2Async(new ListObjectsV2Request { BucketName = m_bucket, Prefix = m_prefix, MaxKeys = 1 })).KeyCount > 0;
        }

        public override void Delete()
        {
            foreach (string key in GetKeys())
            {
                S3Connection.Wait(Connection.AmazonClient.DeleteObjectAsync(m_bucket, key));
            }
        }

        public override void Rename(string newName)
        {
            if (m_prefix.Length == 0)
            {
                throw new NotSupportedException(string.Format("Bucket '{0}' cannot be renamed.", m_bucket));
            }
            string prefix = m_prefix.Substring(0, m_prefix.Length - GetName().Length - 1) + newName + "/";
            foreach (string key in GetKeys())
            {
                Connection.CopyObject(m_bucket, key, m_bucket, prefix + key.Substring(m_prefix.Length), null, null);
                S3Connection.Wait(Connection.AmazonClient.DeleteObjectAsync(m_bucket, key));
            }
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            var request = new ListObjectsV2Request { BucketName = m_bucket, Prefix = m_prefix, Delimiter = "/" };
            ListObjectsV2Response response;
            do
            {
                response = S3Connection.Wait(Connection.AmazonClient.ListObjectsV2Async(request));
                foreach (string prefix in response.CommonPrefixes ?? new List<string>())
                {
                    items.Add(new S3Folder((S3Storage)m_cloud, m_bucket, prefix));
                }
                foreach (S3Object item in response.S3Objects ?? new List<S3Object>())
                {
                    if (item.Key != m_prefix)
                    {
                        items.Add(new S3File((S3Storage)m_cloud, m_bucket, item.Key, item.Size.GetValueOrDefault(), item.LastModified.GetValueOrDefault(), item.StorageClass));
                    }
                }
                request.ContinuationToken = response.NextContinuationToken;
            }
            while (response.IsTruncated == true);
            return items;
        }

        public IEnumerable<S3File> GetAllFiles()
        {
            foreach (StorageItem item in LoadItems())
            {
                if (item is AWSFolder)
                {
                    foreach (S3File file in ((AWSFolder)item).GetAllFiles())
                    {
                        yield return file;
                    }
                }
                else
                {
                    yield return (S3File)item;
                }
            }
        }

        public override StorageFolder CreateFolder(string name)
        {
            S3Connection.Wait(Connection.AmazonClient.PutObjectAsync(new PutObjectRequest { BucketName = m_bucket, Key = m_prefix + name + "/", ContentBody = string.Empty }));
            return new S3Folder((S3Storage)m_cloud, m_bucket, m_prefix + name + "/");
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            return CopyFile(name, content, null, null);
        }

        public StorageFile CopyFile(string name, Stream content, HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            Connection.PutObject(m_bucket, m_prefix + name, content, headers, parameters);
            return new S3File((S3Storage)m_cloud, m_bucket, m_prefix + name);
        }

        public StorageFile CopyFile(S3File file, HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            Connection.CopyObject(file.BucketName, file.Key, m_bucket, m_prefix + file.GetName(), headers, parameters);
            return new S3File((S3Storage)m_cloud, m_bucket, m_prefix + file.GetName());
        }

        public StorageFolder GetBucket()
        {
            return ((S3Storage)m_cloud).GetBucket(m_bucket);
        }

        public override CloudClientACL GetPermissions()
        {
            return m_acl ?? (m_acl = new S3ACL(Connection, m_bucket, m_prefix.Length == 0 ? null : m_prefix));
        }

        private List<string> GetKeys()
        {
            var keys = new List<string>();
            var request = new ListObjectsV2Request { BucketName = m_bucket, Prefix = m_prefix };
            ListObjectsV2Response response;
            do
            {
                response = S3Connection.Wait(Connection.AmazonClient.ListObjectsV2Async(request));
                foreach (S3Object item in response.S3Objects ?? new List<S3Object>())
                {
                    keys.Add(item.Key);
                }
                request.ContinuationToken = response.NextContinuationToken;
            }
            while (response.IsTruncated == true);
            return keys;
        }
    }
}
