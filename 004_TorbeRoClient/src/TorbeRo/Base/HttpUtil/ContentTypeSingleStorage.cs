using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Base.Options;

namespace TorbeRo.Base.HttpUtil
{
    public class ContentTypeSingleStorage : IContentTypeRepository
    {
        private IDictionary<string, string> m_types;

        public void BeginTransaction()
        {
            m_types = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string file = UserFolder.GetFile("contenttypes.list");
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 2)
                {
                    m_types[parts[0]] = parts[1];
                }
            }
        }

        public IDictionary<string, string> List()
        {
            return m_types;
        }

        public void EndTransaction()
        {
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> type in m_types)
            {
                lines.Add(type.Key + "\t" + type.Value);
            }
            File.WriteAllLines(UserFolder.GetFile("contenttypes.list"), lines);
            m_types = null;
        }
    }
}
