public enum LicenseResult
{
    Ok,
    InvalidLicense,
    ExceededLicenseCommandLimit
}
