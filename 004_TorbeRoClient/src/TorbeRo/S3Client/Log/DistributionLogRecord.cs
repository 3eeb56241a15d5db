using TorbeRo.Client.Log;

namespace TorbeRo.S3Client.Log
{
    public class DistributionLogRecord : BaseLogRecord
    {
        public DistributionLogRecord(string line)
            : base(line)
        {
        }

        public string Location
        {
            get { return m_fields[2]; }
        }

        public double Bytes
        {
            get { return double.Parse(m_fields[3], System.Globalization.CultureInfo.InvariantCulture); }
        }
    }
}
