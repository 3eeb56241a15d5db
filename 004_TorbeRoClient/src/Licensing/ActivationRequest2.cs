public class ActivationRequest2
{
    private string m_email;
    private string m_activationKey;

    public string Email
    {
        get { return m_email; }
        set { m_email = value; }
    }

    public string RegKey
    {
        get { return m_activationKey; }
        set { m_activationKey = value; }
    }

    public string Token { get; set; }

    public bool ContinueWithFree { get; set; }

    public string GetLicense()
    {
        return m_email;
    }

    public void SetLicense(string email)
    {
        m_email = email;
    }

    public string GetActivationKey()
    {
        return m_activationKey;
    }

    public void SetActivationKey(string activationKey)
    {
        m_activationKey = activationKey;
    }
}
