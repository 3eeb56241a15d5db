using System.Collections.Generic;

public class CommandOption
{
    private readonly List<string> m_aliases = new List<string>();

    public CommandOption(string name, string description)
        : this(name, description, false)
    {
    }

    public CommandOption(string name, string description, bool isRequired)
    {
        Name = name;
        Description = description;
        IsRequired = isRequired;
    }

    public string Name { get; private set; }

    public string Description { get; private set; }

    public bool IsRequired { get; set; }

    public List<string> Aliases
    {
        get { return m_aliases; }
    }

    public bool IsDefined { get; internal set; }

    public string Value { get; internal set; }

    internal bool Matches(string name)
    {
        if (string.Equals(Name, name, System.StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }
        return m_aliases.Exists(alias => string.Equals(alias, name, System.StringComparison.OrdinalIgnoreCase));
    }
}
