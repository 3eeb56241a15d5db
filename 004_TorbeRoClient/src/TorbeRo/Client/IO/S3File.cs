using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Amazon.S3;
using Amazon.S3.Model;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.Options;
using TorbeRo.Client.Security;
using TorbeRo.S3Client.S3;
using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.Client.IO
{
    public class S3File : AWSFile, S3Item, AmazonItem, IWebItem, PrestreamedItem
    {
        private readonly string m_bucket;
        private readonly string m_key;
        private long m_size;
        private DateTime m_modified;
        private StorageClass m_storageClass;
        private SseCustomerKey m_sseKey;
        private HttpHeaders m_headers;
        private S3ACL m_acl;

        public S3File(S3Storage cloud, string bucket, string key)
            : this(cloud, bucket, key, 0, DateTime.MinValue, null)
        {
        }

        public S3File(S3Storage cloud, string bucket, string key, long size, DateTime modified, S3StorageClass storageClass)
            : base(cloud)
        {
            m_bucket = bucket;
            m_key = key;
            m_size = size;
            m_modified = modified;
            m_storageClass = storageClass == null ? StorageClass.STANDARD : (StorageClass)Enum.Parse(typeof(StorageClass), storageClass.Value);
        }

        private S3Connection Connection
        {
            get { return ((S3Storage)m_cloud).GetConnection(); }
        }

        public string BucketName
        {
            get { return m_bucket; }
        }

        public override string Key
        {
            get { return m_key; }
        }

        public override IDictionary<string, string> Metadata
        {
            get { return new Dictionary<string, string> { { "BucketName", m_bucket } }; }
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return ((S3Storage)m_cloud).GetFolder(m_bucket, m_key.Substring(0, m_key.LastIndexOf('/') + 1)); }
        }

        public override HttpHeaders Headers
        {
            get { return m_headers; }
        }

        public override string GetName()
        {
            return m_key.Substring(m_key.LastIndexOf('/') + 1);
        }

        public override string GetFullPath()
        {
            return m_bucket + "/" + m_key;
        }

        public override DateTime GetModifyDate()
        {
            return m_modified;
        }

        public override long GetSize()
        {
            return m_size;
        }

        public StorageClass GetStorageClass()
        {
            return m_storageClass;
        }

        public override void SetSseCustomerKey(SseCustomerKey key)
        {
            m_sseKey = key;
        }

        public override void LoadHeaders()
        {
            m_headers = Connection.GetHeaders(m_bucket, m_key, m_sseKey);
            m_size = long.Parse(m_headers["Content-Length"].Value);
            m_modified = DateTime.Parse(m_headers["Last-Modified"].Value, CultureInfo.InvariantCulture).ToLocalTime();
            m_storageClass = (StorageClass)Enum.Parse(typeof(StorageClass), m_headers[HttpRequestHeaders.AmazonStorageClass].Value);
        }

        public override bool TryGetObject()
        {
            try
            {
                LoadHeaders();
                return true;
            }
            catch (AmazonS3Exception e) when (e.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return false;
            }
        }

        public override void Delete()
        {
            S3Connection.Wait(Connection.AmazonClient.DeleteObjectAsync(m_bucket, m_key));
        }

        public override void Rename(string newName)
        {
            LoadHeaders();
            CopyTo(m_key.Substring(0, m_key.Length - GetName().Length) + newName, null, null, null, m_sseKey);
            Delete();
        }

        public void Update(KeepHttpHeaders headers, StorageClass? storageClass, ServerSideEncryption? encryption, SseCustomerKey destinationKey)
        {
            LoadHeaders();
            var userHeaders = new HttpHeaders();
            foreach (HttpFileHeader header in m_headers.Values)
            {
                if (!header.System)
                {
                    userHeaders[header.Name] = header;
                }
            }
            if (headers != null)
            {
                userHeaders = headers.Apply(userHeaders);
            }
            CopyTo(m_key, userHeaders, storageClass, encryption, destinationKey);
        }

        private void CopyTo(string key, HttpHeaders headers, StorageClass? storageClass, ServerSideEncryption? encryption, SseCustomerKey destinationKey)
        {
            var acl = (S3ACL)GetPermissions();
            HttpFileHeader current;
            var parameters = new S3SpecificRequestParameters
            {
                StorageClass = storageClass ?? m_storageClass,
                ServerSideEncryption = new S3SSEHeader
                {
                    Algorithm = encryption ?? (!m_headers.TryGetValue(HttpRequestHeaders.AmazonEncryption, out current) ? ServerSideEncryption.None
                        : current.Value == HttpRequestHeaders.AmazonEncryptionAes256 ? ServerSideEncryption.AES256 : ServerSideEncryption.AwsKms)
                },
                SourceEncryptionKey = m_sseKey,
                DestinationEncryptionKey = destinationKey
            };
            Connection.CopyObject(m_bucket, m_key, m_bucket, key, headers, parameters);
            acl.Save(key);
        }

        public ObjectLockRetention GetRetention()
        {
            GetObjectMetadataResponse response = S3Connection.Wait(Connection.AmazonClient.GetObjectMetadataAsync(new GetObjectMetadataRequest { BucketName = m_bucket, Key = m_key }));
            if (response.ObjectLockMode == null || response.ObjectLockRetainUntilDate == null)
            {
                return null;
            }
            return new ObjectLockRetention { Mode = response.ObjectLockMode == ObjectLockMode.Compliance ? FileLockMode.Compliance : FileLockMode.Governance, RetainUntilDate = response.ObjectLockRetainUntilDate.Value.ToUniversalTime() };
        }

        public void SetRetention(FileLockMode mode, DateTime retainUntilDate)
        {
            var retention = new Amazon.S3.Model.ObjectLockRetention { Mode = mode == FileLockMode.Compliance ? ObjectLockRetentionMode.Compliance : ObjectLockRetentionMode.Governance, RetainUntilDate = retainUntilDate };
            S3Connection.Wait(Connection.AmazonClient.PutObjectRetentionAsync(new PutObjectRetentionRequest { BucketName = m_bucket, Key = m_key, Retention = retention }));
        }

        public void Restore(int days)
        {
            S3Connection.Wait(Connection.AmazonClient.RestoreObjectAsync(new RestoreObjectRequest { BucketName = m_bucket, Key = m_key, Days = days }));
        }

        public override Stream OpenRead()
        {
            var request = new GetObjectRequest { BucketName = m_bucket, Key = m_key };
            if (m_sseKey != null)
            {
                request.ServerSideEncryptionCustomerMethod = ServerSideEncryptionCustomerMethod.AES256;
                request.ServerSideEncryptionCustomerProvidedKey = Convert.ToBase64String(m_sseKey.Key);
            }
            return S3Connection.Wait(Connection.AmazonClient.GetObjectAsync(request)).ResponseStream;
        }

        public override CloudClientACL GetPermissions()
        {
            return m_acl ?? (m_acl = new S3ACL(Connection, m_bucket, m_key));
        }

        public StorageFolder GetBucket()
        {
            return ((S3Storage)m_cloud).GetBucket(m_bucket);
        }

        public string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten)
        {
            return GetUrl(type, cname, expire, torrent, shorten, null);
        }

        public string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten, PolicySettings policy)
        {
            var request = new GetPreSignedUrlRequest
            {
                BucketName = m_bucket,
                Key = m_key,
                Expires = expire ?? DateTime.Now.AddHours(1),
                Protocol = type == UrlType.HTTPS ? Protocol.HTTPS : Protocol.HTTP
            };
            string url = Connection.AmazonClient.GetPreSignedURL(request);
            if (expire == null || policy != null || !string.IsNullOrEmpty(cname) || type == UrlType.RTMP)
            {
                url = url.Substring(0, url.IndexOf('?'));
                string path = string.Join("/", Array.ConvertAll(m_key.Split('/'), Uri.EscapeDataString));
                if (type == UrlType.RTMP)
                {
                    url = "rtmp://" + (string.IsNullOrEmpty(cname) ? new Uri(url).Authority : cname) + "/cfx/st/" + path;
                }
                else if (!string.IsNullOrEmpty(cname))
                {
                    url = url.Substring(0, url.IndexOf("://") + 3) + cname + "/" + path;
                }
                if (policy != null)
                {
                    url = SignCloudFront(url, expire ?? DateTime.MaxValue, policy);
                }
            }
            if (torrent)
            {
                url += (url.Contains("?") ? "&" : "?") + "torrent";
            }
            return shorten ? ChilpIt.Shorten(url) : url;
        }

        public string GetHtmlViewer(string template, string cname, DateTime? expire, PolicySettings policy)
        {
            return string.Format(template, GetUrl(UrlType.HTTP, cname, expire, false, false, policy), 640, 480);
        }

        private static string SignCloudFront(string url, DateTime expire, PolicySettings policy)
        {
            long epoch = (long)(expire.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string condition = "\"DateLessThan\":{\"AWS:EpochTime\":" + epoch + "}";
            if (!policy.IsCanned && !string.IsNullOrEmpty(policy.IpRange))
            {
                condition += ",\"IpAddress\":{\"AWS:SourceIp\":\"" + policy.IpRange + "\"}";
            }
            string resource = policy.IsCanned || string.IsNullOrEmpty(policy.Resource) ? url : policy.Resource;
            byte[] statement = Encoding.UTF8.GetBytes("{\"Statement\":[{\"Resource\":\"" + resource + "\",\"Condition\":{" + condition + "}}]}");
            object pem;
            using (TextReader reader = File.OpenText(policy.PrivateKey))
            {
                pem = new PemReader(reader).ReadObject();
            }
            ISigner signer = SignerUtilities.GetSigner("SHA1withRSA");
            signer.Init(true, pem is AsymmetricCipherKeyPair ? ((AsymmetricCipherKeyPair)pem).Private : (AsymmetricKeyParameter)pem);
            signer.BlockUpdate(statement, 0, statement.Length);
            string query = policy.IsCanned ? "Expires=" + epoch : "Policy=" + ToUrlSafe(Convert.ToBase64String(statement));
            return url + "?" + query + "&Signature=" + ToUrlSafe(Convert.ToBase64String(signer.GenerateSignature())) + "&Key-Pair-Id=" + policy.KeyPairId;
        }

        private static string ToUrlSafe(string base64)
        {
            return base64.Replace('+', '-').Replace('=', '_').Replace('/', '~');
        }
    }
}
