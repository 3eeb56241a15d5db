using System;

public class LicenseRecord
{
    public string ActivateKey { get; set; }

    public string UserEmail { get; set; }

    public bool ContinueWithFree { get; set; }

    public bool IsTrial { get; set; }

    public bool Validated { get; set; }

    public bool Pending { get; set; }

    public DateTime? ValidTill { get; set; }

    public DateTime MaintenanceExpirationDate { get; set; }
}
