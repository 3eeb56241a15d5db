/// <summary>
/// Error categories with explicit codes zero to six; None, at zero, is the default value.
/// </summary>
public enum ErrorKind
{
    None = 0,
    NotFound = 1,
    AccessDenied = 2,
    Timeout = 3,
    NetworkFailure = 4,
    InvalidInput = 5,
    Unknown = 6
}
