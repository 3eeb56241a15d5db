/// <summary>
/// Event-style callback that takes the sender object and an fn argument.
/// </summary>
public delegate void ConfigChangedHandler(object sender, fn e);
