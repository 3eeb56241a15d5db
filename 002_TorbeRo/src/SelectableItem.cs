public class SelectableItem : ResourceItem
{
    private bool m_enabled;

    public SelectableItem(string name, string displayName, string category) : base(name, displayName, category)
    {
    }

    public bool IsEnabled()
    {
        return m_enabled;
    }

    public void SetEnabled(bool enabled)
    {
        m_enabled = enabled;
    }

    public string GetAction()
    {
        return GetDisplayName();
    }

    public override string ToString()
    {
        return GetDisplayName();
    }
}
