using TorbeRo.Base.HttpUtil;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class CopyParameters
    {
        public HttpHeaders Headers { get; private set; }

        public S3SpecificRequestParameters RequestParameters { get; private set; }

        public void FillHeaders(HttpHeaders headers)
        {
            Headers = headers;
        }

        public void FillParameters(S3SpecificRequestParameters parameters)
        {
            RequestParameters = parameters;
        }
    }
}
