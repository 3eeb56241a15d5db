namespace TorbeRo.Base.Options
{
    public enum QueueMode
    {
        Detailed,
        SmoothProgress
    }
}
