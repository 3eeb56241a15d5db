/// <summary>
/// Holds an endpoint URL and a secure flag through get/set methods; the one-argument constructor
/// leaves the flag false, and the URL is stored exactly as given, null included.
/// </summary>
public class EndpointSetting
{
    private string url;
    private bool secure;

    public EndpointSetting(string url)
    {
        SetUrl(url);
    }

    public EndpointSetting(string url, bool secure)
    {
        SetUrl(url);
        SetSecure(secure);
    }

    public string GetUrl()
    {
        return url;
    }

    public void SetUrl(string value)
    {
        url = value;
    }

    public bool IsSecure()
    {
        return secure;
    }

    public void SetSecure(bool value)
    {
        secure = value;
    }
}
