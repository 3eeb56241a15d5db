using TorbeRo.S3Client.Options;

public class RestoreRule
{
    private GlacierRetrievalRateLimits m_limits;
    private long m_bytesPerHour;

    public GlacierRetrievalRateLimits GetLimits()
    {
        return m_limits;
    }

    public void SetLimits(GlacierRetrievalRateLimits limits)
    {
        m_limits = limits;
    }

    public long GetBytesPerHour()
    {
        return m_bytesPerHour;
    }

    public void SetBytesPerHour(long bytesPerHour)
    {
        m_bytesPerHour = bytesPerHour;
    }
}
