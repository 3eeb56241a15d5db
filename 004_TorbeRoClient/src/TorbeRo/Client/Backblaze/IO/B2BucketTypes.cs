namespace TorbeRo.Client.Backblaze.IO
{
    public enum B2BucketTypes
    {
        allPrivate,
        allPublic
    }
}
