namespace TorbeRo.Client.IO
{
    public class BucketRegion
    {
        private readonly string m_code;

        public BucketRegion(string code)
        {
            m_code = code;
        }

        public string GetCode()
        {
            return m_code;
        }
    }
}
