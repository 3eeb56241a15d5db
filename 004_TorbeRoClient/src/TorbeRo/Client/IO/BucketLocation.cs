namespace TorbeRo.Client.IO
{
    public enum BucketLocation
    {
        US,
        EU,
        EastUS
    }
}
