/*
 * Pairs an optional CloudType with display text: the CloudType constructor looks the name up in
 * the provider registry, and the string constructor leaves the type null. ToString returns the
 * name.
 */
using TorbeRo.Base;

public class CloudTypeLabel
{
    private readonly CloudType? cloudType;

    private readonly string name;
    public CloudTypeLabel(CloudType cloudType)
    {
        this.cloudType = cloudType;
        name = ProviderRegistry.GetProviders()[cloudType].GetName();
    }

    public CloudTypeLabel(string name)
    {
        this.name = name;
    }

    public CloudType? GetCloudType()
    {
        return this.cloudType;
    }

    public override string ToString()
    {
        return this.name;
    }
}
