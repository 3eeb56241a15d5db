using System;
using System.Collections.Generic;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SettingsCollection : List<Settings>
    {
        private static Type[] s_types;

        public static Type[] Types
        {
            get
            {
                if (s_types == null)
                {
                    var types = new List<Type>();
                    foreach (Type type in typeof(Settings).Assembly.GetTypes())
                    {
                        if (type.IsSubclassOf(typeof(Settings)) && !type.IsAbstract)
                        {
                            types.Add(type);
                        }
                    }
                    s_types = types.ToArray();
                }
                return s_types;
            }
        }
    }
}
