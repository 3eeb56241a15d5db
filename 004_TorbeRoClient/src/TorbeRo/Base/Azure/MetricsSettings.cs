namespace TorbeRo.Base.Azure
{
    public class MetricsSettings
    {
        private bool m_processStorageTracking;
        private bool m_byBucketsMetrics;
        private readonly RetentionSettings m_retention;

        public MetricsSettings(bool processStorageTracking, bool byBucketsMetrics, RetentionSettings retention)
        {
            m_processStorageTracking = processStorageTracking;
            m_byBucketsMetrics = byBucketsMetrics;
            m_retention = retention;
        }

        public bool GetProcessStorageTracking()
        {
            return m_processStorageTracking;
        }

        public void SetProcessStorageTracking(bool value)
        {
            m_processStorageTracking = value;
        }

        public bool GetByBucketsMetrics()
        {
            return m_byBucketsMetrics;
        }

        public void SetByBucketsMetrics(bool value)
        {
            m_byBucketsMetrics = value;
        }

        public RetentionSettings GetDataProtectionResolutionSettings()
        {
            return m_retention;
        }
    }
}
