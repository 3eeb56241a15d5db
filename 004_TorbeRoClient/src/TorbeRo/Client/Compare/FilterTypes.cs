namespace TorbeRo.Client.Compare
{
    public enum FilterTypes
    {
        None,
        IncludeItems,
        ExcludeItems
    }
}
