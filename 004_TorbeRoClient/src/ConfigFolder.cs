public class ConfigFolder
{
    public ConfigFolder(string fullPath)
    {
        FullPath = fullPath;
    }

    public string FullPath { get; private set; }
}
