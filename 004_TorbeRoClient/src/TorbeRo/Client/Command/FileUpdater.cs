using System.Collections.Generic;

namespace TorbeRo.Client.Command
{
    public abstract class FileUpdater
    {
        private readonly List<SseCopyCloudFileWithKeepHttpHeadersAdapter> m_adapters = new List<SseCopyCloudFileWithKeepHttpHeadersAdapter>();

        public IList<SseCopyCloudFileWithKeepHttpHeadersAdapter> Adapters
        {
            get { return m_adapters; }
        }

        public void Add(SseCopyCloudFileWithKeepHttpHeadersAdapter adapter)
        {
            m_adapters.Add(adapter);
        }
    }
}
