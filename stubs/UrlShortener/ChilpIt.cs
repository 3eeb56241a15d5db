// Stands in for the chilp.it URL-shortening web service, which Get-CloudUrl -ChilpIt asks for a short
// form of a URL. That service cannot be reached from here, so the URL is given back as it was.
public static class ChilpIt
{
    public static string Shorten(string url)
    {
        return url;
    }
}
