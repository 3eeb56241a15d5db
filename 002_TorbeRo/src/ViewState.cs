/// <summary>
/// Display states numbered zero to four; Hidden is zero, so it is the default.
/// </summary>
public enum ViewState
{
    Hidden = 0,
    Collapsed = 1,
    Visible = 2,
    Expanded = 3,
    Disabled = 4
}
