using System.Collections.Generic;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class CopyParameters
    {
        public HttpHeaders Headers { get; private set; }

        public S3SpecificRequestParameters RequestParameters { get; private set; }

        public List<BaseRules> Rules { get; private set; }

        public void FillHeaders(HttpHeaders headers)
        {
            Headers = headers;
        }

        public void FillParameters(S3SpecificRequestParameters parameters)
        {
            RequestParameters = parameters;
        }

        public void FillRules(List<BaseRules> rules)
        {
            Rules = rules;
        }
    }
}
