using System.IO;

public static class PathCombiner
{
    public static string Combine(string path1, string path2)
    {
        return Path.Combine(path1, path2);
    }
}
