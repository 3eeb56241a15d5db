using System.IO;

public class ConfigFileInfo
{
    public ConfigFileInfo(string path)
    {
        FullPath = Path.GetFullPath(path);
    }

    public string FullPath { get; private set; }

    public string Filename
    {
        get { return Path.GetFileName(FullPath); }
    }

    public ConfigFolder Folder
    {
        get { return new ConfigFolder(Path.GetDirectoryName(FullPath)); }
    }

    public bool Exists
    {
        get { return File.Exists(FullPath); }
    }

    public bool IsLocked
    {
        get
        {
            try
            {
                using (new FileStream(FullPath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
