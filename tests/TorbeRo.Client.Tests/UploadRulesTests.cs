using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Client.Tests
{
    [Collection("PowerShell")]
    public class UploadRulesTests
    {
        private readonly Moto m_moto;

        public UploadRulesTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void HeaderRulesApplyByAccountBucketFilesAndKeepType()
        {
            string bucket = "rules-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var s3 = new AmazonS3Client(new BasicAWSCredentials("x", "x"), new AmazonS3Config { ServiceURL = m_moto.Endpoint, ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
            s3.PutBucketAsync(bucket).Wait();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), bucket)).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "b.log"), "b");
            try
            {
                var account = new S3Storage(new S3Settings { Name = "moto", AWSKey = "x", AWSSecret = "x", ServicePoint = m_moto.Endpoint });
                StorageFolder source = new FileSystem(new PhysicalFileSettings()).GetFolder(folder, false);
                var copy = new CopyParameters();
                copy.FillHeaders(new HttpHeaders { { "Cache-Control", new HttpFileHeader("Cache-Control", "max-age=1") } });
                copy.FillRules(new List<BaseRules>
                {
                    Rule("other", BucketSelection.ALL, null, KeepHeadersType.kHeaderUserDefined, "x-amz-meta-other", "1"),
                    Rule("moto", BucketSelection.EXCLUDES, bucket, KeepHeadersType.kHeaderUserDefined, "x-amz-meta-excluded", "1"),
                    Rule("moto", BucketSelection.INCLUDES, bucket, KeepHeadersType.Any, "Cache-Control", "max-age=2"),
                    Rule("moto", BucketSelection.ALL, null, KeepHeadersType.kHeaderUserDefined, "Content-Language", "de", "*.txt")
                });
                var request = new CommandRequest(new List<StorageItem>(source.GetFiles()), CommandType.Copy, source, account.GetFolder(bucket, false), copy);
                CommandManager.Instance.RunCommand(new DefaultCommandFactory(), request, true);
                for (int i = 0; i < 300 && (request.Queue.GetItems().Count < 2 || request.Queue.GetItems().Exists(item => item.Status <= CommandQueue.QueueItemStatus.Processing)); i++)
                {
                    Thread.Sleep(100);
                }

                GetObjectMetadataResponse a = s3.GetObjectMetadataAsync(bucket, "a.txt").Result;
                GetObjectMetadataResponse b = s3.GetObjectMetadataAsync(bucket, "b.log").Result;
                Assert.Equal(new[] { "max-age=1", "de", "max-age=1", null }, new[] { a.Headers.CacheControl, a.Headers.ContentLanguage, b.Headers.CacheControl, b.Headers.ContentLanguage });
                Assert.Empty(a.Metadata.Keys);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static HttpHeadersRules Rule(string account, BucketSelection buckets, string bucket, KeepHeadersType keep, string name, string value, string files = null)
        {
            var rule = new HttpHeadersRules(keep) { AccountID = account };
            rule.BucketFilter.FilterType = buckets;
            if (bucket != null)
            {
                rule.BucketFilter.Buckets.Add(bucket);
            }
            if (files != null)
            {
                rule.FileFilter.FilterType = FilterTypes.IncludeItems;
                rule.FileFilter.Filters.Add(files);
            }
            rule.Headers.Add(new HttpFileHeader(name, value));
            return rule;
        }
    }
}
