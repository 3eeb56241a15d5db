using System;
using System.Collections.Generic;
using System.Linq;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.CloudFront
{
    public class CloudFrontCommand : BaseCloudCommand
    {
        public CloudFrontCommand(CommandEventArgs args)
            : base(args.CommandType, args.Source, args)
        {
        }

        protected internal override void Execute(CommandQueue queue)
        {
            var options = (CommandOptionsBase)Args.Parameters;
            DistributionClient client = CloudFrontClientFactory.GetClient(options.Credentials);
            switch (CommandType)
            {
                case CommandType.CreateCloudFrontDistribution:
                case CommandType.UpdateDistribution when options is DistributionCommand:
                    var command = (DistributionCommand)options;
                    if (command.Existing == null)
                    {
                        client.CreateDistribution(command.Config);
                    }
                    else
                    {
                        client.UpdateDistribution(command.Existing.Id, command.Config, command.Existing.ETag);
                    }
                    break;
                case CommandType.CreateDistribution:
                case CommandType.UpdateDistribution:
                    var web = (CommandOptions)options;
                    DistributionInfo existing = web.Distribution == null ? null : client.GetDistribution(web.Distribution.Id);
                    DistributionConfig2 config = existing == null ? new DistributionConfig2() : existing.GetConfig();
                    var origin = new Origin { Id = web.Origin, DomainName = web.Origin, CustomOrigin = web.CustomOrigin, HttpPort = web.HttpPort, HttpsPort = web.HttpsPort, ProtocolPolicy = web.ProtocolPolicy, OriginAccessIdentity = string.IsNullOrEmpty(web.OriginAccessIdentity) ? null : "origin-access-identity/cloudfront/" + web.OriginAccessIdentity };
                    config.Origins = new OriginCollection { Items = new List<Origin> { origin } };
                    config.Aliases = web.Cnames == null || web.Cnames.Length == 0 ? null : new CnameList { Items = web.Cnames.ToList() };
                    List<string> signers = (web.SelfSigner ? new[] { "self" } : new string[0]).Concat(web.TrustedSigners ?? new List<string>()).ToList();
                    config.DefaultCacheBehavior = new CacheBehavior2
                    {
                        TargetOriginId = origin.Id,
                        ForwardedValues = new ForwardedValues(),
                        MinTTL = web.MinTtl,
                        ViewerProtocolPolicy = web.OnlyHttps ? ViewerProtocolPolicy.HttpsOnly : ViewerProtocolPolicy.AllowAll,
                        TrustedSigners = signers.Count == 0 ? null : new TrustedSigners { Signers = signers }
                    };
                    config.CacheBehaviors = null;
                    config.Comment = web.Comment;
                    config.Enabled = web.Enabled;
                    config.DefaultRootObject = web.DefaultRoot;
                    config.Logging = string.IsNullOrEmpty(web.LogBucket) ? null : new LoggingConfig2 { Enabled = true, Bucket = web.LogBucket, Prefix = web.LogPrefix };
                    if (existing == null)
                    {
                        client.CreateDistribution(config);
                    }
                    else
                    {
                        client.UpdateDistribution(existing.Id, config, existing.ETag);
                    }
                    break;
                case CommandType.CreateCloudfront:
                case CommandType.UpdateCloudfront:
                    var streaming = (CommandOptions)options;
                    CustomDistribution current = streaming.Distribution == null ? null : client.GetStreamingDistribution(streaming.Distribution.Id);
                    StreamingConfig streamingConfig = current == null ? new StreamingConfig() : current.GetConfig();
                    streamingConfig.S3Origin = new Origin { DomainName = streaming.Origin };
                    streamingConfig.Cnames = (streaming.Cnames ?? new string[0]).ToList();
                    streamingConfig.Comment = streaming.Comment;
                    streamingConfig.Enabled = streaming.Enabled;
                    streamingConfig.Logging = string.IsNullOrEmpty(streaming.LogBucket) ? null : new LoggingConfig { Enabled = true, Bucket = streaming.LogBucket, Prefix = streaming.LogPrefix };
                    streamingConfig.OriginAccessIdentity = string.IsNullOrEmpty(streaming.OriginAccessIdentity) ? null : "origin-access-identity/cloudfront/" + streaming.OriginAccessIdentity;
                    streamingConfig.TrustedSigners = streaming.TrustedSigners;
                    streamingConfig.SelfSigner = streaming.SelfSigner;
                    if (current == null)
                    {
                        client.CreateStreamingDistribution(streamingConfig);
                    }
                    else
                    {
                        client.UpdateStreamingDistribution(current.Id, streamingConfig, current.ETag);
                    }
                    break;
                case CommandType.DisableDistribution:
                    DistributionInfo enabled = client.GetDistribution(options.DistributionId);
                    enabled.GetConfig().Enabled = false;
                    client.UpdateDistribution(enabled.Id, enabled.GetConfig(), enabled.ETag);
                    break;
                case CommandType.DeleteDistribution:
                    client.DeleteDistribution(options.DistributionId);
                    break;
                case CommandType.DeleteStreamingDistribution:
                    client.DeleteStreamingDistribution(options.DistributionId);
                    break;
                case CommandType.CreateInvalidation:
                    string[] paths = ((InvalidationParams)options).Paths ?? Args.GetSourceObjects().OfType<AWSFolder>().SelectMany(folder => folder.GetAllFiles()).Select(file => file.Key).ToArray();
                    client.CreateInvalidation(options.DistributionId, paths);
                    break;
                default:
                    throw new NotSupportedException(string.Format("{0} is not a CloudFront command.", CommandType));
            }
        }
    }
}
