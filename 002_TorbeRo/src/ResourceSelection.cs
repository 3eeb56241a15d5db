/*
 * Tracks which items of a named resource path are enabled. Items are read as SelectableItem, so
 * the list must hold only that type or the casts throw. When every item is enabled,
 * GetSelectedOrDefault collapses the result into one item named from the path plus a fixed suffix,
 * and SelectItem recognises that name and enables all items again. Otherwise items are matched by
 * exact display name and can be added on request.
 */
using System.Collections.Generic;
using Localization;

public class ResourceSelection
{
    private string m_name;
    private string m_path;
    private List<ResourceItem> m_items;

    public ResourceSelection(string name, string path, List<ResourceItem> items)
    {
        SetName(name);
        SetItems(items);
        SetPath(path);
    }

    public string GetName()
    {
        return m_name;
    }

    private void SetName(string name)
    {
        m_name = name;
    }

    public string GetPath()
    {
        return m_path;
    }

    private void SetPath(string path)
    {
        m_path = path;
    }

    public List<ResourceItem> GetItems()
    {
        return m_items;
    }

    private void SetItems(List<ResourceItem> items)
    {
        m_items = items;
    }

    public List<ResourceItem> GetSelectedOrDefault()
    {
        var selectedStatements = new List<ResourceItem>();
        foreach (SelectableItem templateStatementModel in GetItems())
        {
            if (templateStatementModel.IsEnabled())
            {
                selectedStatements.Add(templateStatementModel);
            }
        }

        // An empty list also counts as all enabled here, since both counts are zero. The
        // unknown-path placeholder is never collapsed.
        if ((selectedStatements.Count == GetItems().Count) && !string.Equals(GetPath(), TorbeRo.Explorer.Console.Properties.Resources.strUnknown))
        {
            selectedStatements.Clear();
            selectedStatements.Add(new ResourceItem(GetPath() + StringTable.GetString391()));
        }

        return selectedStatements;
    }

    public List<ResourceItem> GetSelectedItems()
    {
        var selectedStatements = new List<ResourceItem>();
        foreach (SelectableItem templateStatementModel in GetItems())
        {
            if (templateStatementModel.IsEnabled())
            {
                selectedStatements.Add(templateStatementModel);
            }
        }

        return selectedStatements;
    }

    public bool IsRootPath()
    {
        return string.Equals(StringTable.GetRootPathText(), GetPath());
    }

    public bool AreAllSelected()
    {
        // Returns true for an empty list.
        foreach (var statement in GetItems())
        {
            if (!((SelectableItem)statement).IsEnabled())
            {
                return false;
            }
        }

        return true;
    }

    public void SelectAll()
    {
        foreach (var statement in GetItems())
        {
            ((SelectableItem)statement).SetEnabled(true);
        }
    }

    public bool SelectItem(ResourceItem stmt, bool add)
    {
        // This is the collapsed name that GetSelectedOrDefault builds, so passing that item back
        // enables everything.
        if (string.Equals(GetPath() + StringTable.GetString391(), stmt.GetDisplayName()))
        {
            foreach (var templateStatementModel in GetItems())
            {
                ((SelectableItem)templateStatementModel).SetEnabled(true);
            }

            return true;
        }

        foreach (SelectableItem templateStatementModel in GetItems())
        {
            // Comparison is ordinal and case-sensitive, unlike ResourceItem.MatchesItem, and only
            // the first match is enabled.
            if (string.Equals(templateStatementModel.GetDisplayName(), stmt.GetDisplayName()))
            {
                templateStatementModel.SetEnabled(true);
                return true;
            }
        }

        if (add)
        {
            AddItem(stmt);
            return true;
        }

        // With add false, an unmatched item leaves the list untouched and reports no match.
        return false;
    }

    public void AddItem(ResourceItem stmt)
    {
        // A new enabled SelectableItem copies the fields, so the caller's item is not itself
        // stored in the list.
        var templateStatementModel = new SelectableItem(stmt.GetName(), stmt.GetDisplayName(), stmt.Category);
        templateStatementModel.SetEnabled(true);
        GetItems().Add(templateStatementModel);
    }

    public override string ToString()
    {
        return GetName();
    }
}
