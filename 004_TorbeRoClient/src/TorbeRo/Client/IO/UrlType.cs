namespace TorbeRo.Client.IO
{
    public enum UrlType
    {
        HTTP,
        HTTPS,
        RTMP
    }
}
