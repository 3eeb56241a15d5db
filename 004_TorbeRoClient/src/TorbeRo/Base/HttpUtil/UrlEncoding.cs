namespace TorbeRo.Base.HttpUtil
{
    public class UrlEncoding
    {
        private static readonly UrlEncoding s_instance = new UrlEncoding();

        public static UrlEncoding Instance
        {
            get { return s_instance; }
        }

        public static bool IgnoreSSLValidation { get; set; }

        public bool EnableAutoRedirect { get; set; }
    }
}
