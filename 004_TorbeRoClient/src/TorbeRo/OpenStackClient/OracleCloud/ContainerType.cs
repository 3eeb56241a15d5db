namespace TorbeRo.OpenStackClient.OracleCloud
{
    public enum ContainerType
    {
        Standard,
        Archive
    }
}
