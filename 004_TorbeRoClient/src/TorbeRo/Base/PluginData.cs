namespace TorbeRo.Base
{
    public class PluginData
    {
        private readonly HttpHeadersSettings m_httpHeaders = new HttpHeadersSettings();

        public HttpHeadersSettings HttpHeaders
        {
            get { return m_httpHeaders; }
        }
    }
}
