namespace TorbeRo.Client.IO
{
    public enum FileLockMode
    {
        Compliance,
        Governance
    }
}
