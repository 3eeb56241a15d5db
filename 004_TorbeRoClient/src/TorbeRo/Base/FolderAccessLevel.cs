namespace TorbeRo.Base
{
    public enum FolderAccessLevel
    {
        Private,
        Shared
    }
}
