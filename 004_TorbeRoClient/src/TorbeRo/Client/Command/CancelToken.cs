namespace TorbeRo.Client.Command
{
    public class CancelToken
    {
        private volatile bool m_canceled;

        public void Cancel()
        {
            m_canceled = true;
        }

        public bool IsCanceled()
        {
            return m_canceled;
        }
    }
}
