namespace TorbeRo.Client.Command
{
    public enum CommandType
    {
        Enumerate,
        Copy,
        Move,
        Rename,
        Delete,
        CreateFolder,
        SyncFolders,
        GlacierInventory,
        PropertiesSetCommand,
        SetStorageClass,
        ChangeServerSideEncryption,
        AmazonAddDescendantsPermissions
    }
}
