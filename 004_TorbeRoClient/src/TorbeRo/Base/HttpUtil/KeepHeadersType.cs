namespace TorbeRo.Base.HttpUtil
{
    public enum KeepHeadersType
    {
        kHeaderUserDefined,
        Any,
        None
    }
}
