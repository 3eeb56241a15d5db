using TorbeRo.Base.Options;

namespace TorbeRo.Base
{
    public class AppConfig
    {
        public ProxyOptions Proxy
        {
            get { return ProxyOptions.Instance; }
        }

        public void SetPathToConfig(string path)
        {
            UserFolder.SetFolder(path);
        }
    }
}
