public interface ILicenseData
{
    string UserEmail { get; set; }

    string ActivateKey { get; set; }

    bool ContinueWithFree { get; set; }

    void Save();
}
