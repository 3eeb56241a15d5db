using System;
using System.IO;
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

        public StorageFile GetFile(string path)
        {
            int slash = path.LastIndexOfAny(new[] { '/', '\\' });
            string name = path.Substring(slash + 1);
            StorageFile file = Array.Find(GetFolder(path.Substring(0, slash + 1), true).GetFiles(), item => item.GetName() == name);
            if (file == null)
            {
                throw new FileNotFoundException(string.Format("'{0}' does not exist.", path), path);
            }
            return file;
        }
    }
}
