using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.Runtime.Internal;
using Amazon.Runtime.Internal.Auth;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.S3Client.S3
{
    public class S3Connection : IS3Connection
    {
        public const string BucketStorageClass = "StorageClass";

        private static readonly string[] s_userHeaders = { "Content-Type", "Cache-Control", "Content-Disposition", "Content-Encoding", "Content-Language", "Expires", "x-amz-website-redirect-location" };

        private readonly S3Settings m_settings;
        private readonly AmazonS3Client m_client;
        private Dictionary<string, string> m_contentTypes;

        public S3Connection(S3Settings settings)
        {
            m_settings = settings;
            var config = new AmazonS3Config
            {
                ForcePathStyle = settings.RequestStyle == RequestStyle.path,
                RequestChecksumCalculation = RequestChecksumCalculation.WHEN_REQUIRED,
                ResponseChecksumValidation = ResponseChecksumValidation.WHEN_REQUIRED
            };
#if NETFRAMEWORK
            HttpClientHandler handler = UrlEncoding.CreateHandler();
            if (handler.Proxy != null)
            {
                config.SetWebProxy((System.Net.WebProxy)handler.Proxy);
            }
            if (UrlEncoding.IgnoreSSLValidation)
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }
#else
            config.HttpClientFactory = new HandlerFactory();
#endif
            if (string.IsNullOrEmpty(settings.ServicePoint))
            {
                config.RegionEndpoint = RegionEndpoint.USEast1;
                config.UseHttp = !settings.UseSSL;
            }
            else
            {
                config.ServiceURL = settings.ServicePoint.Contains("://") ? settings.ServicePoint : (settings.UseSSL ? "https://" : "http://") + settings.ServicePoint;
                config.AuthenticationRegion = RegionEndpoint.USEast1.SystemName;
            }
            m_client = new Client(settings, config);
        }

        public AmazonS3Client AmazonClient
        {
            get { return m_client; }
        }

        public static T Wait<T>(Task<T> task)
        {
            return task.GetAwaiter().GetResult();
        }

        public static bool IsSystemHeader(string name)
        {
            return !name.StartsWith("x-amz-meta-", StringComparison.OrdinalIgnoreCase) && Array.FindIndex(s_userHeaders, h => string.Equals(h, name, StringComparison.OrdinalIgnoreCase)) < 0;
        }

        public void CreateBucket(string bucketName, string locationCode, bool objectLock, bool enableVersioning, object callback)
        {
            var request = new PutBucketRequest { BucketName = bucketName, ObjectLockEnabledForBucket = objectLock };
            if (!string.IsNullOrEmpty(locationCode) && locationCode != "US")
            {
                request.BucketRegionName = locationCode;
            }
            Wait(m_client.PutBucketAsync(request));
            if (enableVersioning)
            {
                Wait(m_client.PutBucketVersioningAsync(new PutBucketVersioningRequest { BucketName = bucketName, VersioningConfig = new S3BucketVersioningConfig { Status = VersionStatus.Enabled } }));
            }
        }

        public void PutObject(string bucket, string key, Stream content, HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            var request = new PutObjectRequest { BucketName = bucket, Key = key, InputStream = content, AutoCloseStream = false, UseChunkEncoding = m_settings.SignatureVersion != 2 };
            request.ContentType = GetContentType(key);
            SetHeaders(headers, request.Headers, request.Metadata);
            request.StorageClass = GetStorageClass(headers, parameters);
            request.ServerSideEncryptionMethod = GetEncryption(headers, parameters);
            if (parameters != null && parameters.DestinationEncryptionKey != null)
            {
                request.ServerSideEncryptionCustomerMethod = ServerSideEncryptionCustomerMethod.AES256;
                request.ServerSideEncryptionCustomerProvidedKey = Convert.ToBase64String(parameters.DestinationEncryptionKey.Key);
            }
            Wait(m_client.PutObjectAsync(request));
        }

        public void CopyObject(string sourceBucket, string sourceKey, string bucket, string key, HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            var request = new CopyObjectRequest { SourceBucket = sourceBucket, SourceKey = sourceKey, DestinationBucket = bucket, DestinationKey = key };
            if (headers != null)
            {
                request.MetadataDirective = S3MetadataDirective.REPLACE;
                SetHeaders(headers, request.Headers, request.Metadata);
            }
            request.StorageClass = GetStorageClass(headers, parameters);
            request.ServerSideEncryptionMethod = GetEncryption(headers, parameters);
            if (parameters != null && parameters.SourceEncryptionKey != null)
            {
                request.CopySourceServerSideEncryptionCustomerMethod = ServerSideEncryptionCustomerMethod.AES256;
                request.CopySourceServerSideEncryptionCustomerProvidedKey = Convert.ToBase64String(parameters.SourceEncryptionKey.Key);
            }
            if (parameters != null && parameters.DestinationEncryptionKey != null)
            {
                request.ServerSideEncryptionCustomerMethod = ServerSideEncryptionCustomerMethod.AES256;
                request.ServerSideEncryptionCustomerProvidedKey = Convert.ToBase64String(parameters.DestinationEncryptionKey.Key);
            }
            Wait(m_client.CopyObjectAsync(request));
        }

        public HttpHeaders GetHeaders(string bucket, string key, SseCustomerKey sseKey)
        {
            var request = new GetObjectMetadataRequest { BucketName = bucket, Key = key };
            if (sseKey != null)
            {
                request.ServerSideEncryptionCustomerMethod = ServerSideEncryptionCustomerMethod.AES256;
                request.ServerSideEncryptionCustomerProvidedKey = Convert.ToBase64String(sseKey.Key);
            }
            GetObjectMetadataResponse response = Wait(m_client.GetObjectMetadataAsync(request));
            var headers = new HttpHeaders();
            foreach (string name in response.Headers.Keys)
            {
                headers[name] = new HttpFileHeader(name, response.Headers[name], IsSystemHeader(name));
            }
            foreach (string name in response.Metadata.Keys)
            {
                headers[name] = new HttpFileHeader(name, response.Metadata[name], false);
            }
            headers["Last-Modified"] = new HttpFileHeader("Last-Modified", response.LastModified.GetValueOrDefault().ToUniversalTime().ToString("r"), true);
            headers["ETag"] = new HttpFileHeader("ETag", response.ETag, true);
            headers[HttpRequestHeaders.AmazonStorageClass] = new HttpFileHeader(HttpRequestHeaders.AmazonStorageClass, response.StorageClass == null ? StorageClass.STANDARD.ToString() : response.StorageClass.Value, true);
            if (response.ServerSideEncryptionMethod != null && response.ServerSideEncryptionMethod != ServerSideEncryptionMethod.None)
            {
                headers[HttpRequestHeaders.AmazonEncryption] = new HttpFileHeader(HttpRequestHeaders.AmazonEncryption, response.ServerSideEncryptionMethod.Value, true);
            }
            if (response.ServerSideEncryptionCustomerMethod != null && response.ServerSideEncryptionCustomerMethod != ServerSideEncryptionCustomerMethod.None)
            {
                headers["x-amz-server-side-encryption-customer-algorithm"] = new HttpFileHeader("x-amz-server-side-encryption-customer-algorithm", response.ServerSideEncryptionCustomerMethod.Value, true);
            }
            if (!string.IsNullOrEmpty(response.WebsiteRedirectLocation))
            {
                headers["x-amz-website-redirect-location"] = new HttpFileHeader("x-amz-website-redirect-location", response.WebsiteRedirectLocation, false);
            }
            return headers;
        }

        private string GetContentType(string key)
        {
            if (m_contentTypes == null)
            {
                var map = new ContentTypeMap();
                map.Load();
                var contentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, string> type in map.GetContentTypes())
                {
                    contentTypes[type.Key] = type.Value;
                }
                m_contentTypes = contentTypes;
            }
            string contentType;
            return m_contentTypes.TryGetValue(Path.GetExtension(key), out contentType) ? contentType : "application/octet-stream";
        }

        private static void SetHeaders(HttpHeaders headers, HeadersCollection target, MetadataCollection metadata)
        {
            if (headers == null)
            {
                return;
            }
            foreach (HttpFileHeader header in headers.Values)
            {
                if (header.Name.StartsWith("x-amz-meta-", StringComparison.OrdinalIgnoreCase))
                {
                    metadata.Add(header.Name, header.Value);
                }
                else if (!IsSystemHeader(header.Name))
                {
                    target[header.Name] = header.Value;
                }
            }
        }

        private static S3StorageClass GetStorageClass(HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            HttpFileHeader header;
            if (parameters != null && parameters.StorageClass != null)
            {
                return S3StorageClass.FindValue(parameters.StorageClass.Value.ToString());
            }
            return headers != null && headers.TryGetValue(HttpRequestHeaders.AmazonStorageClass, out header) ? S3StorageClass.FindValue(header.Value) : null;
        }

        private static ServerSideEncryptionMethod GetEncryption(HttpHeaders headers, S3SpecificRequestParameters parameters)
        {
            HttpFileHeader header;
            if (parameters != null && parameters.ServerSideEncryption != null)
            {
                switch (parameters.ServerSideEncryption.Algorithm)
                {
                    case ServerSideEncryption.AES256:
                        return ServerSideEncryptionMethod.AES256;
                    case ServerSideEncryption.AwsKms:
                        return ServerSideEncryptionMethod.AWSKMS;
                    default:
                        return null;
                }
            }
            return headers != null && headers.TryGetValue(HttpRequestHeaders.AmazonEncryption, out header) ? ServerSideEncryptionMethod.FindValue(header.Value) : null;
        }

        private class Client : AmazonS3Client
        {
            private SignatureV2 m_signatureV2;
            private RequesterPays m_requesterPays;

            public Client(S3Settings settings, AmazonS3Config config)
                : base(new BasicAWSCredentials(settings.AWSKey, settings.AWSSecret), config)
            {
                m_signatureV2.Enabled = settings.SignatureVersion == 2;
                m_requesterPays.Buckets = settings.RequesterPaysBuckets;
            }

            protected override void CustomizeRuntimePipeline(RuntimePipeline pipeline)
            {
                base.CustomizeRuntimePipeline(pipeline);
                pipeline.AddHandlerBefore<Signer>(m_requesterPays = new RequesterPays());
                pipeline.AddHandlerBefore<Signer>(new CreateBucketStorageClass());
                pipeline.AddHandlerAfter<Signer>(m_signatureV2 = new SignatureV2());
            }
        }

        private class RequesterPays : PipelineHandler
        {
            public List<string> Buckets;

            public override void InvokeSync(IExecutionContext executionContext)
            {
                SetPayer(executionContext.RequestContext);
                base.InvokeSync(executionContext);
            }

            public override Task<T> InvokeAsync<T>(IExecutionContext executionContext)
            {
                SetPayer(executionContext.RequestContext);
                return base.InvokeAsync<T>(executionContext);
            }

            private void SetPayer(IRequestContext context)
            {
                var bucket = context.OriginalRequest.GetType().GetProperty("BucketName");
                if (Buckets != null && bucket != null && Buckets.Contains(bucket.GetValue(context.OriginalRequest) as string))
                {
                    context.Request.Headers["x-amz-request-payer"] = "requester";
                }
            }
        }

        private class CreateBucketStorageClass : PipelineHandler
        {
            public override void InvokeSync(IExecutionContext executionContext)
            {
                AddStorageClass(executionContext.RequestContext);
                base.InvokeSync(executionContext);
            }

            public override Task<T> InvokeAsync<T>(IExecutionContext executionContext)
            {
                AddStorageClass(executionContext.RequestContext);
                return base.InvokeAsync<T>(executionContext);
            }

            private static void AddStorageClass(IRequestContext context)
            {
                object storageClass;
                if (!(context.OriginalRequest is PutBucketRequest) || !((IAmazonWebServiceRequest)context.OriginalRequest).RequestState.TryGetValue(BucketStorageClass, out storageClass))
                {
                    return;
                }
                string body = context.Request.Content == null || context.Request.Content.Length == 0 ? "<CreateBucketConfiguration></CreateBucketConfiguration>" : Encoding.UTF8.GetString(context.Request.Content);
                int end = body.LastIndexOf("</CreateBucketConfiguration>", StringComparison.Ordinal);
                context.Request.Content = Encoding.UTF8.GetBytes(body.Substring(0, end) + "<StorageClass>" + storageClass + "</StorageClass>" + body.Substring(end));
            }
        }

        private class SignatureV2 : PipelineHandler
        {
            public bool Enabled;

            public override void InvokeSync(IExecutionContext executionContext)
            {
                Sign(executionContext.RequestContext);
                base.InvokeSync(executionContext);
            }

            public override Task<T> InvokeAsync<T>(IExecutionContext executionContext)
            {
                Sign(executionContext.RequestContext);
                return base.InvokeAsync<T>(executionContext);
            }

            private void Sign(IRequestContext context)
            {
                if (Enabled)
                {
                    ImmutableCredentials credentials = ((AWSCredentials)context.Identity).GetCredentials();
                    S3Signer.SignRequest(context.Request, context.Metrics, credentials.AccessKey, credentials.SecretKey);
                }
            }
        }

#if !NETFRAMEWORK
        private class HandlerFactory : HttpClientFactory
        {
            public override HttpClient CreateHttpClient(IClientConfig clientConfig)
            {
                return new HttpClient(UrlEncoding.CreateHandler());
            }
        }
#endif
    }
}
