using TorbeRo.Client.Log;

namespace TorbeRo.S3Client.Log
{
    public class StreamingDistributionLogRecord : BaseLogRecord
    {
        public StreamingDistributionLogRecord(string line)
            : base(line)
        {
        }

        public string Location
        {
            get { return m_fields[2]; }
        }

        public double Bytes
        {
            get { return double.Parse(m_fields[5], System.Globalization.CultureInfo.InvariantCulture); }
        }
    }
}
