public class ActivationRequest2
{
    private string m_email;
    private string m_activationKey;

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
