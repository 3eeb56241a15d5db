using System;
using System.Globalization;

namespace TorbeRo.Client.Log
{
    public abstract class BaseLogRecord
    {
        protected readonly string[] m_fields;

        protected BaseLogRecord(string line)
        {
            m_fields = line.Split('\t');
            Time = DateTime.ParseExact(m_fields[0] + " " + m_fields[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        public DateTime Time { get; private set; }
    }
}
