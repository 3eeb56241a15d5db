/*
 * Holds a resource's name, display name and category. Each setter fills in the other field, so
 * neither stays empty when one is given. Two items match when either their names or their display
 * names are equal, ignoring case.
 */
using System;

public class ResourceItem
{
    public string Category;

    private string m_name = string.Empty;

    private string m_displayName = string.Empty;

    public ResourceItem(string name, string displayName, string category)
    {
        // SetName runs first so the explicit display name wins. For example, name "a" with display
        // "b" keeps display "b", while an empty name takes the display name.
        SetName(name);
        SetDisplayName(displayName);
        Category = category;
    }

    public ResourceItem(string name) : this(name, name, string.Empty)
    {
    }

    public ResourceItem(string name, string category) : this(name, name, category)
    {
    }

    public string GetName()
    {
        return m_name;
    }

    public void SetName(string name)
    {
        m_name = name;
        if (!string.IsNullOrEmpty(m_name))
        {
            m_displayName = m_name;
        }
    }

    public string GetDisplayName()
    {
        return m_displayName;
    }

    public void SetDisplayName(string displayName)
    {
        m_displayName = displayName;
        if (!string.IsNullOrEmpty(m_displayName) && string.IsNullOrEmpty(m_name))
        {
            m_name = m_displayName;
        }
    }

    public bool MatchesItem(ResourceItem other)
    {
        // other must be non-null.
        return GetName().Equals(other.GetName(), StringComparison.InvariantCultureIgnoreCase)
               || GetDisplayName().Equals(other.GetDisplayName(), StringComparison.InvariantCultureIgnoreCase);
    }
}
