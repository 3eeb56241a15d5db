namespace TorbeRo.Client.IO
{
    public enum ObjectType
    {
        RootFolder,
        Bucket,
        Folder,
        File
    }
}
