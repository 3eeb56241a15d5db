/// <summary>
/// Ordering modes numbered zero to three; None, at zero, is the enum's default.
/// </summary>
public enum ListViewMode
{
    None = 0,
    Ascending = 1,
    Descending = 2,
    Random = 3
}
