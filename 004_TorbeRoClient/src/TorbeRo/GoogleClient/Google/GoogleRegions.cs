namespace TorbeRo.GoogleClient.Google
{
    public enum GoogleRegions
    {
        us,
        eu,
        asia
    }
}
