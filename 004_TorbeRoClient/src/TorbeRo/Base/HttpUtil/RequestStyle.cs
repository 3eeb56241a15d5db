namespace TorbeRo.Base.HttpUtil
{
    public enum RequestStyle
    {
        PathCompatible,
        path,
        vhost
    }
}
