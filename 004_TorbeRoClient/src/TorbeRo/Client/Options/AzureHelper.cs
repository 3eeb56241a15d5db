namespace TorbeRo.Client.Options
{
    public static class AzureHelper
    {
        public static string GetServicePoint(AzureAccountType accountType)
        {
            switch (accountType)
            {
                case AzureAccountType.AzureGermany:
                    return "core.cloudapi.de";
                case AzureAccountType.AzureChina:
                    return "core.chinacloudapi.cn";
                case AzureAccountType.Government:
                    return "core.usgovcloudapi.net";
                case AzureAccountType.DevelopmentStorage:
                    return "127.0.0.1:10000";
                default:
                    return "core.windows.net";
            }
        }
    }
}
