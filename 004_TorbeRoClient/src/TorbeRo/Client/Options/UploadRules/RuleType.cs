namespace TorbeRo.Client.Options.UploadRules
{
    public enum RuleType
    {
        Compression,
        Encryption,
        HttpHeaders
    }
}
