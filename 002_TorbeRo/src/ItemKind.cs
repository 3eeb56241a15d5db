/// <summary>
/// Item categories numbered zero to nine; Folder, at zero, is the default value.
/// </summary>
public enum ItemKind
{
    Folder = 0,
    File = 1,
    Bucket = 2,
    Object = 3,
    Link = 4,
    Archive = 5,
    Image = 6,
    Video = 7,
    Document = 8,
    Other = 9
}
