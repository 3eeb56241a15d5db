using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public interface AmazonItem
    {
        StorageFolder GetBucket();

        string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten, PolicySettings policy);
    }
}
