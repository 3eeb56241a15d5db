namespace TorbeRo.Client.IO
{
    public enum ObjectType
    {
        RootFolder,
        Bucket,
        Folder,
        File,
        VirtualFolder,
        Disk,
        ExternalBucket,
        AwsShare
    }
}
