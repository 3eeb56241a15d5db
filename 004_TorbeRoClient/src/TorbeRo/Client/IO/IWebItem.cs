using System;

namespace TorbeRo.Client.IO
{
    public interface IWebItem
    {
        string GetUrl(UrlType type, string cname, DateTime? expire, bool torrent, bool shorten);
    }
}
