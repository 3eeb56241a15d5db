using TorbeRo.S3Client.Options;

public class RestoreRule
{
    private GlacierRetrievalRateLimits m_limits;
    private long m_bytesPerHour;

    public GlacierRetrievalRateLimits A()
    {
        return m_limits;
    }

    public void A(GlacierRetrievalRateLimits limits)
    {
        m_limits = limits;
    }

    public long a()
    {
        return m_bytesPerHour;
    }

    public void A(long bytesPerHour)
    {
        m_bytesPerHour = bytesPerHour;
    }
}
