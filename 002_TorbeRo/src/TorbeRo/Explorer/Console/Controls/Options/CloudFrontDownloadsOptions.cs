namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class CloudFrontDownloadsOptions : BaseOptions
    {
        private CloudItem m_item;

        public void InitControls(CloudItem item)
        {
            m_item = item;
        }
    }
}
