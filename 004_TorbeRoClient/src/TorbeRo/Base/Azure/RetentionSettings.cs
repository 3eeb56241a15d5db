namespace TorbeRo.Base.Azure
{
    public class RetentionSettings
    {
        private bool m_userConfiguredProtectionData;
        private int m_backupPeriod;

        public RetentionSettings(bool userConfiguredProtectionData, int backupPeriod)
        {
            m_userConfiguredProtectionData = userConfiguredProtectionData;
            m_backupPeriod = backupPeriod;
        }

        public bool GetUserConfiguredProtectionData()
        {
            return m_userConfiguredProtectionData;
        }

        public void SetUserConfiguredProtectionData(bool value)
        {
            m_userConfiguredProtectionData = value;
        }

        public int GetBackupPeriod()
        {
            return m_backupPeriod;
        }

        public void SetBackupPeriod(int value)
        {
            m_backupPeriod = value;
        }
    }
}
