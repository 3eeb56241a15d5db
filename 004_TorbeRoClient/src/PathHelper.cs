public static class PathHelper
{
    public const string LeftSlash = "/";

    public static readonly char[] ProhibitedNameSymbols = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
}
