using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Client.Tests
{
    [Collection("PowerShell")]
    public class AwsCmdletTests
    {
        private readonly Moto m_moto;
        private readonly AmazonS3Client m_s3;

        public AwsCmdletTests(Moto moto)
        {
            m_moto = moto;
            m_s3 = new AmazonS3Client(new BasicAWSCredentials("x", "x"), new AmazonS3Config { ServiceURL = moto.Endpoint, ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
        }

        private Collection<PSObject> S3(PowerShellSession session, string bucket, string script)
        {
            m_s3.PutBucketAsync(bucket).Wait();
            return session.Run("Set-CloudOption -PathStyle path\n$s3 = Get-CloudS3Connection -Key AKIAEXAMPLE -Secret secret -Endpoint " + m_moto.Endpoint +
                "\n$b = $s3 | Select-CloudFolder -Path " + bucket + "\n" + script);
        }

        private GetObjectMetadataResponse Head(string bucket, string key) => m_s3.GetObjectMetadataAsync(bucket, key).Result;

        private string[] Grants(string bucket, string key, string user) =>
            m_s3.GetObjectAclAsync(new GetObjectAclRequest { BucketName = bucket, Key = key }).Result.Grants
                .Where(g => (g.Grantee.URI ?? g.Grantee.EmailAddress ?? g.Grantee.CanonicalUser) == user).Select(g => g.Permission.Value).OrderBy(p => p).ToArray();

        [Theory]
        [InlineData(2, "AWS AKIAEXAMPLE:")]
        [InlineData(4, "AWS4-HMAC-SHA256 Credential=AKIAEXAMPLE/")]
        public void GetCloudS3ConnectionSignsWithTheChosenVersionAndSendsTheSseCustomerKey(int version, string authorization)
        {
            int port = Moto.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var requests = new List<NameValueCollection>();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    requests.Add(context.Request.Headers);
                    context.Response.Close();
                }
            });
            using (var s = new PowerShellSession("src/a.txt"))
            {
                s.Run("$s3 = Get-CloudS3Connection -Key AKIAEXAMPLE -Secret secret -Endpoint http://127.0.0.1:" + port + " -SignatureVersion " + version +
                    "\n$src | Copy-CloudItem -Destination $s3.GetFolder('bucket/in', $true) -Filter a.txt -DstSseKey ([byte[]](1..32))");
                listener.Stop();
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.StartsWith(authorization, requests[0]["Authorization"]);
                Assert.Equal(Convert.ToBase64String(Enumerable.Range(1, 32).Select(i => (byte)i).ToArray()), requests[0]["x-amz-server-side-encryption-customer-key"]);
            }
        }

        [Theory]
        [InlineData("path")]
        [InlineData("vhost")]
        public void BucketsAndFilesAreReachedWithPathOrVirtualHostStyle(string style)
        {
            using (var s = new PowerShellSession("src/a.txt"))
            {
                string connect = style == "path" ? "Set-CloudOption -PathStyle path\n$s3 = Get-CloudS3Connection AKIAEXAMPLE secret -Endpoint " + m_moto.Endpoint
                    : "Set-CloudOption -PathStyle vhost -ProxyAddress 127.0.0.1 -ProxyPort " + m_moto.ProxyPort + "\n$s3 = Get-CloudS3Connection AKIAEXAMPLE secret -UseSSL:$false";
                var result = s.Run(connect + "\n$s3 | New-CloudBucket -Name style-" + style + " | Out-Null\n$b = $s3 | Select-CloudFolder -Path style-" + style +
                    "\n$src | Copy-CloudItem -Destination $b -Filter a.txt\n$b | Get-CloudUrl a.txt\n$s3 | Get-CloudRootFolder | ForEach-Object DisplayName");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.StartsWith(style == "path" ? m_moto.Endpoint + "/style-path/a.txt" : "http://style-vhost.", result[0].ToString());
                Assert.Contains("style-" + style, result.Skip(1).Select(o => o.ToString()));
            }
        }

        [Fact]
        public void NewCloudBucketCreatesInItsLocationAndRemoveCloudBucketAsksUnlessForced()
        {
            using (var s = new PowerShellSession())
            {
                s.Run("$s3 = Get-CloudS3Connection AKIAEXAMPLE secret -Endpoint " + m_moto.Endpoint + "\n$s3 | New-CloudBucket -Name made-eu -Location eu-west-1 | Out-Null\n$s3 | Remove-CloudBucket -Name made-eu");
                Assert.True(s.Shell.HadErrors);
                Assert.Equal("EU", m_s3.GetBucketLocationAsync("made-eu").Result.Location.Value);
                s.Run("$s3 = Get-CloudS3Connection AKIAEXAMPLE secret -Endpoint " + m_moto.Endpoint + "\n$s3 | Remove-CloudBucket -Name made-eu -Force");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.DoesNotContain(m_s3.ListBucketsAsync().Result.Buckets, b => b.BucketName == "made-eu");
            }
        }

        [Fact]
        public void SelectCloudFolderGetCloudItemAndAddCloudFolderWalkABucket()
        {
            using (var s = new PowerShellSession())
            {
                m_s3.PutBucketAsync("walk").Wait();
                m_s3.PutObjectAsync(new PutObjectRequest { BucketName = "walk", Key = "docs/a.txt", ContentBody = "a" }).Wait();
                var names = S3(s, "walk", "$b | Add-CloudFolder -Name made | Out-Null\n$b | Get-CloudItem | ForEach-Object { $_.DisplayName + ':' + $_.Type }\n" +
                    "$s3 | Select-CloudFolder -Path walk/docs | Get-CloudItem | ForEach-Object DisplayName\n$s3 | Select-CloudFolder -Path nothere");
                Assert.Equal(new[] { "docs:Folder", "made:Folder", "a.txt" }, names.Select(o => o.ToString()));
                Assert.Equal(ErrorCategory.ObjectNotFound, s.Shell.Streams.Error.Single().CategoryInfo.Category);
                Assert.Equal(0, Head("walk", "made/").ContentLength);
            }
        }

        [Fact]
        public void CopyAndMoveCloudItemCarryHeadersStorageClassAndEncryptionBetweenDiskAndBuckets()
        {
            using (var s = new PowerShellSession("src/a.txt=hello", "src/sub/b.txt"))
            {
                m_s3.PutBucketAsync("copy-two").Wait();
                S3(s, "copy-one", "$two = $s3 | Select-CloudFolder -Path copy-two\n$src | Copy-CloudItem -Destination $b -Filter * -Headers (New-CloudHeaders Cache-Control max-age=60 x-amz-meta-owner me) -StorageClass standard_ia -UseServerSideEncryption\n" +
                    "$b | Copy-CloudItem -Destination $two -Filter a.txt -StorageClass rrs\n$two | Move-CloudItem -Destination $dst -Filter *\n$b | Copy-CloudItem -Destination $dst -Filter sub");
                Assert.False(s.Shell.HadErrors, s.Errors);
                GetObjectMetadataResponse head = Head("copy-one", "a.txt");
                Assert.Equal(new[] { "max-age=60", "me", "STANDARD_IA", "AES256", "text/plain" }, new[] { head.Headers.CacheControl, head.Metadata["owner"], head.StorageClass.Value, head.ServerSideEncryptionMethod.Value, head.Headers.ContentType });
                Assert.Equal(S3StorageClass.StandardInfrequentAccess, Head("copy-one", "sub/b.txt").StorageClass);
                Assert.Equal("hello", s.Read("dst/a.txt"));
                Assert.True(s.Exists("dst/sub/b.txt"));
                Assert.Null(m_s3.ListObjectsV2Async(new ListObjectsV2Request { BucketName = "copy-two" }).Result.S3Objects);
            }
        }

        [Fact]
        public void SseCustomerKeysEncryptAndReadBack()
        {
            using (var s = new PowerShellSession("src/a.txt=secret text"))
            {
                S3(s, "ssec", "$key = [byte[]](1..32)\n$src | Copy-CloudItem -Destination $b -Filter a.txt -DstSseKey $key\n$b | Rename-CloudItem a.txt c.txt -SrcSseKey $key\n$b | Copy-CloudItem -Destination $dst -Filter c.txt -SrcSseKey $key");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal("secret text", s.Read("dst/c.txt"));
            }
        }

        [Fact]
        public void RenameAndRemoveCloudItemChangeTheBucket()
        {
            using (var s = new PowerShellSession("src/a.txt", "src/b.log", "src/f/c.txt"))
            {
                var names = S3(s, "rename", "$src | Copy-CloudItem -Destination $b -Filter *\n$b | Rename-CloudItem a.txt z.txt\n$b | Rename-CloudItem f g\n$b | Remove-CloudItem -Filter *.log\n$b | Get-CloudItem | ForEach-Object DisplayName");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(new[] { "g", "z.txt" }, names.Select(o => o.ToString()));
                Assert.Equal(11, Head("rename", "g/c.txt").ContentLength);
            }
        }

        [Fact]
        public void CopyCloudSyncFoldersSyncsDiskAndBucketBothWays()
        {
            using (var s = new PowerShellSession("src/a.txt", "src/sub/c.txt", "src/x.tmp", "dst/old.txt"))
            {
                S3(s, "sync", "$src | Copy-CloudSyncFolders -Destination $b -IncludeSubfolders -ExcludeFiles *.tmp -StorageClass rrs\n$b | Copy-CloudSyncFolders -Destination $dst -IncludeSubfolders -DeleteOnTarget");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(S3StorageClass.ReducedRedundancy, Head("sync", "sub/c.txt").StorageClass);
                Assert.True(s.Exists("dst/a.txt") && s.Exists("dst/sub/c.txt"));
                Assert.False(s.Exists("dst/x.tmp") || s.Exists("dst/old.txt"));
            }
        }

        [Fact]
        public void CloudItemHeadersAreReadAndAddedKeepingTheOthers()
        {
            using (var s = new PowerShellSession("src/a.txt"))
            {
                var headers = S3(s, "headers", "$src | Copy-CloudItem -Destination $b -Filter a.txt -Headers (New-CloudHeaders x-amz-meta-owner me) -StorageClass standard_ia\n" +
                    "$b | Get-CloudItem a.txt | Add-CloudItemHeaders -Headers (New-CloudHeaders Content-Language en)\n$h = $b | Get-CloudItem a.txt | Get-CloudItemHeaders\n$h | Where-Object System -eq False | ForEach-Object { $_.Name + '=' + $_.Value }");
                Assert.Equal(new[] { "Content-Language=en", "Content-Type=text/plain", "x-amz-meta-owner=me" }, headers.Select(o => o.ToString()).OrderBy(h => h));
                Assert.Equal(S3StorageClass.StandardInfrequentAccess, Head("headers", "a.txt").StorageClass);
            }
        }

        [Theory]
        [InlineData("change-rrs", "Set-CloudItemStorageClass -Filter a.txt -StorageClass rrs", "REDUCED_REDUNDANCY", "AES256")]
        [InlineData("change-standard", "Set-CloudItemStorageClass -Filter * -StorageClass standard", "STANDARD", "AES256")]
        [InlineData("change-kms", "Set-CloudItemServerSideEncryption -Filter a.txt -SSE", "STANDARD_IA", "aws:kms")]
        [InlineData("change-none", "Set-CloudItemServerSideEncryption -Filter a.txt -None", "STANDARD_IA", null)]
        public void StorageClassAndServerSideEncryptionAreChangedInPlace(string bucket, string command, string storageClass, string encryption)
        {
            using (var s = new PowerShellSession("src/a.txt"))
            {
                S3(s, bucket, "$src | Copy-CloudItem -Destination $b -Filter a.txt -StorageClass standard_ia -UseServerSideEncryption -Headers (New-CloudHeaders x-amz-meta-owner me)\n$b | " + command);
                Assert.False(s.Shell.HadErrors, s.Errors);
                GetObjectMetadataResponse head = Head(bucket, "a.txt");
                Assert.Equal(storageClass, head.StorageClass?.Value ?? "STANDARD");
                Assert.Equal(encryption, head.ServerSideEncryptionMethod?.Value is "" ? null : head.ServerSideEncryptionMethod?.Value);
                Assert.Equal("me", head.Metadata["owner"]);
            }
        }

        [Fact]
        public void PermissionsAreGrantedAndRevokedByEmailByAceAndOnDescendants()
        {
            using (var s = new PowerShellSession("src/f/a.txt", "src/f/g/b.txt"))
            {
                var acl = S3(s, "acl", "$src | Copy-CloudItem -Destination $b -Filter f\n$f = $b | Get-CloudItem f\n$a = $f | Get-CloudItem a.txt\n" +
                    "$a | Add-CloudItemPermission -UserName friend@example.com -Read -ReadACP -WriteACP | Out-Null\n$a | Remove-CloudItemPermission -UserName friend@example.com -Read | Out-Null\n" +
                    "$a | Get-CloudItemACL | Where-Object UserName -eq friend@example.com | Remove-CloudItemPermission -ReadACP | ForEach-Object { '' + $_.Read + $_.ReadACP + $_.WriteACP }\n" +
                    "$f | Add-CloudItemPermission -UserName other@example.com -Read -Descendants\n$f | Get-CloudItem a.txt | Remove-CloudItemPermission -UserName other@example.com -RemoveUser");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal("FalseFalseTrue", acl.Single().ToString());
                Assert.Equal(new[] { "WRITE_ACP" }, Grants("acl", "f/a.txt", "friend@example.com"));
                Assert.Equal(new[] { "READ" }, Grants("acl", "f/g/b.txt", "other@example.com"));
                Assert.Empty(Grants("acl", "f/a.txt", "other@example.com"));
            }
        }

        [Fact]
        public void GetCloudUrlGivesPlainPresignedHtmlAndCloudFrontSignedUrls()
        {
            using (var s = new PowerShellSession("src/a.txt=hello"))
            using (RSA rsa = RSA.Create(2048))
            {
                File.WriteAllText(Path.Combine(s.Root, "pk.pem"), rsa.ExportRSAPrivateKeyPem());
                DateTime expire = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                var urls = S3(s, "urls", "$src | Copy-CloudItem -Destination $b -Filter a.txt\n$b | Get-CloudUrl a.txt https -Bitorrent\n$b | Get-CloudUrl a.txt -Expire (Get-Date).AddHours(1)\n" +
                    "$b | Get-CloudUrl a.txt -Expire (Get-Date).AddDays(30)\n$b | Get-CloudUrl a.txt html\n" +
                    "$b | Get-CloudUrl a.txt -CName cdn.example -Expire ([DateTime]'2030-01-01Z') -Policy (New-CloudPolicy '" + s.Root + "/pk.pem' KEYPAIR -IsCanned)\n" +
                    "$b | Get-CloudUrl a.txt -CName cdn.example -Expire ([DateTime]'2030-01-01Z') -Policy (New-CloudPolicy '" + s.Root + "/pk.pem' KEYPAIR -IpRange 10.0.0.0/8)").Select(o => o.ToString()).ToArray();
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(m_moto.Endpoint.Replace("http:", "https:") + "/urls/a.txt?torrent", urls[0]);
                Assert.InRange(int.Parse(HttpUtility.ParseQueryString(new Uri(urls[1]).Query)["X-Amz-Expires"]), 3590, 3601);
                Assert.Equal("hello", new HttpClient().GetStringAsync(urls[1]).Result);
                Assert.InRange(long.Parse(HttpUtility.ParseQueryString(new Uri(urls[2]).Query)["Expires"]) - DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeSeconds(), -10, 10);
                Assert.Contains("\"url\":\"" + m_moto.Endpoint + "/urls/a.txt\"", urls[3]);
                string epoch = new DateTimeOffset(expire).ToUnixTimeSeconds().ToString();
                NameValueCollection canned = HttpUtility.ParseQueryString(new Uri(urls[4]).Query);
                Assert.Equal(new[] { "http://cdn.example/a.txt", epoch, "KEYPAIR" }, new[] { urls[4].Split('?')[0], canned["Expires"], canned["Key-Pair-Id"] });
                Assert.True(Verify(rsa, "{\"Statement\":[{\"Resource\":\"http://cdn.example/a.txt\",\"Condition\":{\"DateLessThan\":{\"AWS:EpochTime\":" + epoch + "}}}]}", canned["Signature"]));
                NameValueCollection custom = HttpUtility.ParseQueryString(new Uri(urls[5]).Query);
                string policy = Encoding.UTF8.GetString(Convert.FromBase64String(Unsafe(custom["Policy"])));
                Assert.Contains("\"IpAddress\":{\"AWS:SourceIp\":\"10.0.0.0/8\"}", policy);
                Assert.Contains("\"AWS:EpochTime\":" + epoch, policy);
                Assert.True(Verify(rsa, policy, custom["Signature"]));
            }
        }

        private static string Unsafe(string value) => value.Replace('-', '+').Replace('_', '=').Replace('~', '/');

        private static bool Verify(RSA rsa, string policy, string signature) =>
            rsa.VerifyData(Encoding.UTF8.GetBytes(policy), Convert.FromBase64String(Unsafe(signature)), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);

        [Fact]
        public void AWrongSecretKeyGivesTheServicesErrorAsAPowerShellError()
        {
            using (var http = new HttpClient())
            using (var s = new PowerShellSession())
            {
                Func<string, string> iam = action =>
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, m_moto.Endpoint) { Content = new StringContent(action + "&UserName=ps-user&Version=2010-05-08", Encoding.UTF8, "application/x-www-form-urlencoded") };
                    request.Headers.TryAddWithoutValidation("Authorization", "AWS4-HMAC-SHA256 Credential=x/20260101/us-east-1/iam/aws4_request, SignedHeaders=host, Signature=0");
                    return http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
                };
                iam("Action=CreateUser");
                string key = Regex.Match(iam("Action=CreateAccessKey"), "<AccessKeyId>(.*?)</AccessKeyId>").Groups[1].Value;
                http.PostAsync(m_moto.Endpoint + "/moto-api/reset-auth", new StringContent("0")).Wait();
                try
                {
                    s.Run("Get-CloudS3Connection -Key " + key + " -Secret wrong -Endpoint " + m_moto.Endpoint + " | Get-CloudRootFolder");
                }
                finally
                {
                    http.PostAsync(m_moto.Endpoint + "/moto-api/reset-auth", new StringContent("inf")).Wait();
                }
                Assert.Contains("signature we calculated does not match", s.Shell.Streams.Error.Single().Exception.Message);
            }
        }

        [Fact]
        public void GlacierVaultTakesAnArchiveAndRunsInventoryJobs()
        {
            using (var s = new PowerShellSession("src/a.txt=archive me"))
            {
                var result = s.Run("Set-CloudOption -ProxyAddress 127.0.0.1 -ProxyPort " + m_moto.ProxyPort + "\n$gl = Get-CloudGlacierConnection -Key AKIAEXAMPLE -Secret secret\n" +
                    "$v = $gl | New-CloudBucket -Name test-vault\n$src | Copy-CloudItem -Destination $v -Filter a.txt\n$job = $v | New-InventoryJob\n($v | Get-Inventory).Status.ToString()\n" +
                    "($v | Get-InventoryJobs).Count\n($v | Get-RetrievalJobs).Count\n$gl | Get-CloudRootFolder | Where-Object DisplayName -eq test-vault | ForEach-Object Size\n" +
                    "Start-Sleep -Milliseconds 5500\n($job | Update-Job).Status.ToString()\n$v | Get-CloudItem | ForEach-Object { $_.DisplayName + ' ' + $_.Size }");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(new[] { "InProgress", "2", "0", "10 bytes", "Succeeded", "a.txt 10 bytes" }, result.Select(o => o.ToString()));
            }
        }

        [Fact]
        public void NewCloudBucketMakesAGlacierVaultInTheRegionGivenByItsId()
        {
            using (var s = new PowerShellSession())
            using (var http = new HttpClient(new HttpClientHandler { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) }))
            {
                s.Run("Set-CloudOption -ProxyAddress 127.0.0.1 -ProxyPort " + m_moto.ProxyPort + "\n$gl = Get-CloudGlacierConnection -Key AKIAEXAMPLE -Secret secret\n" +
                    "$gl | New-CloudBucket -Name west-vault -Location us-west-2\n$gl | New-CloudBucket -Name eu-vault -Location eu-west-1");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Func<string, string> vaults = region => http.GetStringAsync("http://glacier." + region + ".amazonaws.com/-/vaults").Result;
                Assert.Contains("\"west-vault\"", vaults("us-west-2"));
                Assert.Contains("\"eu-vault\"", vaults("eu-west-1"));
                Assert.DoesNotContain("\"west-vault\"", vaults("eu-west-1"));
            }
        }
    }
}
