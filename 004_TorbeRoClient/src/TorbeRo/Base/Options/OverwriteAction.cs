namespace TorbeRo.Base.Options
{
    public enum OverwriteAction
    {
        AskAlways,
        AlwaysOverwrite,
        AlwaysSkip
    }
}
