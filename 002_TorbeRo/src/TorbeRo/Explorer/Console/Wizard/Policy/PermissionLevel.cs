namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public enum PermissionLevel
    {
        ReadOnly,
        ReadWrite,
        FullControlOnBucket,
        FullControlOnS3,
        MBSUserActions
    }
}
