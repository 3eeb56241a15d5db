public class ReportFileEntry
{
    public ReportFileEntry(string path, string name, bool isLocked)
        : this(path, name, isLocked, false)
    {
    }

    public ReportFileEntry(string path, string name, bool isLocked, bool isTemporary)
    {
        Path = path;
        Name = name ?? System.IO.Path.GetFileName(path);
        IsLocked = isLocked;
        IsTemporary = isTemporary;
    }

    public string Path { get; private set; }

    public string Name { get; private set; }

    public bool IsLocked { get; private set; }

    public bool IsTemporary { get; private set; }
}
