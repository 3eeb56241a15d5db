/// <summary>
/// Void callback that gets a single FR argument and returns nothing.
/// </summary>
public delegate void FileActionHandler(FR action);
