namespace TorbeRo.Base.Options
{
    public enum ShowInSystemTray
    {
        Never,
        OnlyWhenMinimized,
        Always
    }
}
