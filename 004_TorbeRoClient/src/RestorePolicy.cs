using System.Collections.Generic;

public class RestorePolicy
{
    private readonly List<RestoreRule> m_rules = new List<RestoreRule>();

    public IList<RestoreRule> GetRules()
    {
        return m_rules;
    }
}
