/// <summary>
/// Outcome codes from Ok, at zero and the default, through Warning and Error to Cancelled.
/// </summary>
public enum ResultCode
{
    Ok = 0,
    Warning = 1,
    Error = 2,
    Cancelled = 3
}
