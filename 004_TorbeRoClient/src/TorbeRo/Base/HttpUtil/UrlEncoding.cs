using System.Net;
using System.Net.Http;
using TorbeRo.Base.Options;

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

        public static HttpClientHandler CreateHandler()
        {
            var handler = new HttpClientHandler { AllowAutoRedirect = s_instance.EnableAutoRedirect };
            ProxyOptions proxy = ProxyOptions.Instance;
            handler.UseProxy = proxy.UseProxy;
            if (proxy.UseProxy && !proxy.UseIEProxy)
            {
                handler.Proxy = new WebProxy(proxy.ProxyAddress, proxy.ProxyPort)
                {
                    BypassProxyOnLocal = true,
                    Credentials = proxy.UseCredentials ? new NetworkCredential(proxy.UserName, proxy.Password) : null
                };
            }
            if (IgnoreSSLValidation)
            {
                handler.ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) => true;
            }
            return handler;
        }
    }
}
