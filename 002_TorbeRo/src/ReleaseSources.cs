/// <summary>
/// Groups primary and secondary folder stores, cloud accounts and endpoint settings in public
/// fields; the two URL getters return the matching endpoint's URL, or null when that endpoint is
/// unset.
/// </summary>
public class ReleaseSources
{
    public FolderItem primaryStore;
    public FolderItem secondaryStore;

    public CloudAccount primaryPolicy;
    public CloudAccount secondaryPolicy;

    public EndpointSetting primaryEndpoint;
    public EndpointSetting secondaryEndpoint;

    public string GetPrimaryUrl()
    {
        if (this.primaryEndpoint != null)
        {
            return this.primaryEndpoint.GetUrl();
        }
        return null;
    }

    public string GetSecondaryUrl()
    {
        if (this.secondaryEndpoint != null)
        {
            return this.secondaryEndpoint.GetUrl();
        }
        return null;
    }
}
