using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public abstract class Cloud
    {
        private readonly Settings m_settings;

        protected Cloud(Settings settings)
        {
            m_settings = settings;
        }

        public Settings GetSettings()
        {
            return m_settings;
        }

        public override string ToString()
        {
            return m_settings.Name;
        }

        public abstract StorageFolder GetRoot();

        public abstract StorageFolder GetFolder(string path, bool skipResolve);
    }
}
