using System;

namespace TorbeRo.Client.Options
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ImportExcludeAttribute : Attribute
    {
        public bool IsImportable()
        {
            return false;
        }
    }
}
