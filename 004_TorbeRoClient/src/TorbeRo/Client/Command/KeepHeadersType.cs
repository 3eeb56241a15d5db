namespace TorbeRo.Client.Command
{
    public enum KeepHeadersType
    {
        kHeaderUserDefined
    }
}
