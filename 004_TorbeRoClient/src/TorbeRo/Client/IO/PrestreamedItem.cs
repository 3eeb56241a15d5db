using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public interface PrestreamedItem
    {
        string GetHtmlViewer(string template, string cname, DateTime? expire, PolicySettings policy);
    }
}
