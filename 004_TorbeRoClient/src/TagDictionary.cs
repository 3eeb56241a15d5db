using System;
using System.Collections.Generic;

public class TagDictionary : Dictionary<string, string>
{
    public TagDictionary(bool ignoreCase)
        : base(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal)
    {
    }
}
