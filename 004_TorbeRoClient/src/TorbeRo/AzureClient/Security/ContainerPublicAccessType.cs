namespace TorbeRo.AzureClient.Security
{
    public enum ContainerPublicAccessType
    {
        Off,
        Container,
        Blob
    }
}
