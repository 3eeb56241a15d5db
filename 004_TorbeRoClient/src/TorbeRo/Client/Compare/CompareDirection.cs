namespace TorbeRo.Client.Compare
{
    public enum CompareDirection
    {
        LeftToRight,
        Bidirectional
    }
}
