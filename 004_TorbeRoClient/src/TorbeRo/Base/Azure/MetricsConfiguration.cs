namespace TorbeRo.Base.Azure
{
    public class MetricsConfiguration
    {
        private readonly MetricsSettings m_settings;

        public MetricsConfiguration(MetricsSettings settings)
        {
            m_settings = settings;
        }

        public MetricsSettings GetSettings()
        {
            return m_settings;
        }
    }
}
