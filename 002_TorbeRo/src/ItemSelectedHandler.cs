/// <summary>
/// Event-pattern callback that takes a sender object and TaggedEventArgs.
/// </summary>
public delegate void ItemSelectedHandler(object sender, TaggedEventArgs e);
