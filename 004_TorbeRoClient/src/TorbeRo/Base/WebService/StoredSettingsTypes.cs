namespace TorbeRo.Base.WebService
{
    public enum StoredSettingsTypes
    {
        Client
    }
}
