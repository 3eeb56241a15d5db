/// <summary>
/// Void callback type that takes no arguments, for plain actions.
/// </summary>
public delegate void ActionCallback();
