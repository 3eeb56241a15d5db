namespace TorbeRo.Client.IO
{
    public class BucketRegion
    {
        private readonly string m_code;
        private readonly int m_position;

        public BucketRegion(string code)
            : this(code, -1)
        {
        }

        public BucketRegion(string code, int position)
        {
            m_code = code;
            m_position = position;
        }

        public string GetCode()
        {
            return m_code;
        }

        public int GetPosition()
        {
            return m_position;
        }
    }
}
