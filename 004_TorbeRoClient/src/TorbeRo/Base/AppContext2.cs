namespace TorbeRo.Base
{
    public class AppContext2
    {
        private static readonly AppContext2 s_instance = new AppContext2();

        private readonly AppConfig m_config = new AppConfig();
        private readonly PluginData m_pluginData = new PluginData();

        public PluginData PluginData
        {
            get { return m_pluginData; }
        }

        public static AppContext2 GetInstance()
        {
            return s_instance;
        }

        public AppConfig GetConfig()
        {
            return m_config;
        }
    }
}
