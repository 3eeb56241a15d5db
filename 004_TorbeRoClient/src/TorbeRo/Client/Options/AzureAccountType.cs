namespace TorbeRo.Client.Options
{
    public enum AzureAccountType
    {
        Normal,
        AzureGermany,
        AzureChina,
        AzureStack,
        Government,
        DevelopmentStorage
    }
}
